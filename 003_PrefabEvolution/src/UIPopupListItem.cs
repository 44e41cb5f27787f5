/*
 * Entry of a navigable popup list: gaining focus highlights it in its list, confirming selects it,
 * and Confirm returns false when no list is assigned.
 */
using UnityEngine;


public class UIPopupListItem : UINavigableElement {
    public override void SetFocus(bool focus, bool playSound)
    {
        if (navigableList != null && focus)
        {
            navigableList.Highlight(this, false);
        }
        
    }

    public UINavigableList navigableList;
    public override bool Confirm()
    {
        if (navigableList != null)
        {
            navigableList.Select(this);
            return true;
        }
        return false;
    }
    
}
