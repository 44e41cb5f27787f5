/*
 * Shows an exit confirmation unless the main menu reports playing, and exits the game once the
 * prompt is confirmed.
 */
using UnityEngine;

public class ButtonExitApp : MonoBehaviour
{
	void ShowExitPop ()
	{
		var isPlaying = MainMenuMgr.Instance.CheckIsPlaying ();
		if (isPlaying)
			return;
		
		// Stops any pending or repeating ShowExitPop calls once the prompt opens.
		CancelInvoke ("ShowExitPop");
		MessageBox.Show (Localization.Localize ("ExitMessage"), true, OnPromptResult);
		// Stays true while the prompt is open; OnPromptResult clears it.
		ButtonLoadScene.promptDialogOn = true;
	}
	
	/// <summary>
	/// Handles the confirmed exit prompt.
	/// </summary>
	void OnPromptResult ()
	{
		ButtonLoadScene.promptDialogOn = false;
		GameCore.Instance.Exit ();

		CLog.Log ("Exit Game");
		if (ControllerMgr.GetButtonDown (ControllerButtonCode.Menu)) {
			CLog.Log ("Disable the prompt");
		}
	}
}
