using UnityEngine;
using UIObjects;

public class ButtonShowHelpImg : MonoBehaviour {
	private void ShowControlLabelImg()
	{
		TUIScreenMgr.Instance.SwitchScreen(UIScreen.ControlLabel, false);
	}
}
