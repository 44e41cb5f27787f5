/*
 * Calls OnConfirm on the main menu item when Circle is released while Main is the current screen.
 */
using UnityEngine;

public class ScreenMainItemConfirm : MonoBehaviour {

	public MainMenuItem menuItem;

	void Update ()
	{
		if (ControllerMgr.GetButtonUp(ButtonCode.Circle) && TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.Main) {
			menuItem.OnConfirm();
		}
	}
}
