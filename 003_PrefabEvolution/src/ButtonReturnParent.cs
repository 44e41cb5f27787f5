/*
 * On click, has the menu manager, when one exists, return to the parent menu.
 */
using UnityEngine;

public class ButtonReturnParent : MonoBehaviour
{
    void OnClick()
    {
        if (MenuMgr.Instance)
        {
            MenuMgr.Instance.ReturnToParent();
        }
    }
}
