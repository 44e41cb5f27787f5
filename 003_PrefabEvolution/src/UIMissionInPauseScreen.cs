/*
 * Opens the mission pop-up on click, or on a left move unless the mission dialog is already the
 * current screen.
 */
using UnityEngine;

public class UIMissionInPauseScreen : MonoBehaviour {

	private void OnClick () {
		GetComponent<UIMissionPopUp>().ScreenSelection();
	}

	private void MoveRight()
	{
	}

	private void MoveLeft()
	{
        if (TUIScreenMgr.Instance.GetCurrentScreen() != UIObjects.UIScreen.DialogMission)
        {
            GetComponent<UIMissionPopUp>().ScreenSelection();
        }
	}
}
