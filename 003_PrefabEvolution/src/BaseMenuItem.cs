/*
 * On click, reports this item's path, key and check state to handlers on this object or its
 * parents.
 */
using UnityEngine;
using System.Collections.Generic;

public class BaseMenuItem : MonoBehaviour
{
    public List<string> path = null;
    public string key = null;

    void OnClick()
    {
        MenuClickEventArgs eventArgs = new MenuClickEventArgs();
        eventArgs.path = path;
        eventArgs.key = key;
        UICheckbox checkbox = GetComponent<UICheckbox>();
        // Items without a checkbox count as checked.
        eventArgs.isChecked = (checkbox != null) ? checkbox.isChecked : true;
        this.SendMessageUpwards("OnMenuClick", eventArgs);
    }
}
