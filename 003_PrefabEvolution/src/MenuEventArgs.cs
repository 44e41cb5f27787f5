/*
 * Event payloads for menu messages: each carries the item's path and key, plus a check state or a
 * slider value.
 */
using System.Collections.Generic;

public class MenuEventArgs
{
    public List<string> path = null;
    public string key = null;
}

public class ButtonClickEventArgs : MenuEventArgs
{
    public bool isChecked;
}

public class MenuClickEventArgs : MenuEventArgs
{
    public bool isChecked;
}

public class SliderChangeEventArgs : MenuEventArgs
{
    public float sliderValue;
}
