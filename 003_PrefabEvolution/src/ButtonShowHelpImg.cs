/*
 * Opens the controls help screen, keeping the navigation bar shown.
 */
using UnityEngine;
using static UIObjects;

public class ButtonShowHelpImg : MonoBehaviour {
	private void ShowControlLabelImg()
	{
		TUIScreenMgr.Instance.SwitchScreen(UIScreen.ControlLabel, false);
	}
}
