/*
 * An asset that maps each controller button type to icon names for several platforms. GetButton
 * finds the button's entry, and the entry's getIconName picks the field that matches
 * Devices.DeviceType.
 */
using UnityEngine;

/// <summary>
///  Controller configuration
/// </summary>
public class ControllerConfiguration : ScriptableObject
{   
	
	[System.Serializable]
	public class ButtonsCfgEntry
	{
		public ControllerButtonType name;
		public string iconOuya;
		public string iconGT;
		public string iconNibiru;
		public string iconIOS;

		// Deviation of the iconName
		public string getIconName()
		{
			// iconGT is the fallback for every device type not listed below. Generic devices share
			// the Nibiru icon.
			string iconName = iconGT;
			
			switch (Devices.DeviceType)
			{
			case Devices.Type.Generic:
				iconName = iconNibiru;
				break;
			case Devices.Type.Ouya:
				iconName = iconOuya;
				break;
			case Devices.Type.Nibiru:
			case Devices.Type.NibiruUnknow:
				iconName = iconNibiru;
				break;
			default:
			break;
			}
			
			return iconName;
		}
	}


	/// <summary>
	/// Gets the button.
	/// </summary>
	/// <returns>The button.</returns>
	/// <param name="btn">Button name</param>
	public ButtonsCfgEntry GetButton(ControllerButtonType btn)
	{
		// Linear search where the first matching entry wins. It returns null when no entry has
		// that button type.
		foreach (ButtonsCfgEntry entry in buttons)
		{
			if (entry.name == btn)
			{
				return entry;
			}
		}
		
		return null;
	}

	
	public ButtonsCfgEntry[] buttons;
	public GameObject controlLabelTemplate;
    public GameObject newControlLabel;


	// Get icon name
	public string getIconName(ControllerButtonType key)
	{
		// The key must have an entry, because a null from GetButton makes the next line throw
		// NullReferenceException.
		ButtonsCfgEntry entry = GetButton(key);
		return entry.getIconName();
	}
}
