/*
 * Toggles the special selection, hiding it when visible and otherwise asking the fight manager to
 * show it.
 */
using UnityEngine;


public class ButtonSpecialNotification : MonoBehaviour
{
    void OnClick()
    {
        if(SpecialSelection.Instance.IsVisible)
        {
            SpecialSelection.Instance.HideSelection();
        }
        else
        {
	        FightMgr.Instance.ShowSpecialSelection();
        }
    }
}
