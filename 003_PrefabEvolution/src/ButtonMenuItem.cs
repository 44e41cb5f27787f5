/*
 * Reports a click like the base menu item, but sends ButtonClickEventArgs upwards as
 * OnButtonClick; items without a checkbox count as checked.
 */
using UnityEngine;

public class ButtonMenuItem : BaseMenuItem
{
    void OnClick()
    {
        ButtonClickEventArgs eventArgs = new ButtonClickEventArgs();
        eventArgs.path = path;
        eventArgs.key = key;
        UICheckbox checkbox = GetComponent<UICheckbox>();
        eventArgs.isChecked = (checkbox != null) ? checkbox.isChecked : true;
        this.SendMessageUpwards("OnButtonClick", eventArgs);
    }
}
