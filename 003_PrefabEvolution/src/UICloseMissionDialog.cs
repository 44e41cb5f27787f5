/*
 * Closes the mission dialog on click through the UIMissionAnimMgr singleton, unless triggleClick
 * is off or no manager instance exists.
 */
using UnityEngine;

public class UICloseMissionDialog : MonoBehaviour
{
  
    public bool triggleClick = true;

    private void OnClick()
    {
        if (!triggleClick)
        {
            return;
        }
        CloseMissionDialog();
    }

    private void CloseMissionDialog()
    {
        if (null != UIMissionAnimMgr.Instance)
        {

            UIMissionAnimMgr.Instance.Close();
        }
    }
}
