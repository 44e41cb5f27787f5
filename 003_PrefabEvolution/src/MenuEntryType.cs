/*
 * Kinds of menu entry, from submenus to buttons, sliders, radios and checkboxes; None is the
 * default.
 */
using UnityEngine;

public enum MenuEntryType
{
	None,
	Menu,
    Button,
    Slider,
    Logic,
    Radio,
    Checkbox
}
