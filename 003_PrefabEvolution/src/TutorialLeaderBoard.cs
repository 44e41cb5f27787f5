/*
 * Drives a three-step leaderboard tutorial across the opponent select, main and leaderboard
 * screens, with one component per screen chosen by type. The static s_step carries progress
 * between them: the opponent screen's dialog sets it to 1, the main screen step to 2, and the
 * leaderboard dialog's callback to 3. Step 3 also closes the three leaderboard script marks and
 * starts the mission tutorial. Each OnEnable blocks all keys first, and a screen reached out of
 * order just clears the key filter.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class TutorialLeaderBoard : MonoBehaviour {

    public enum TutorialLeaderBoardType
    {
        ScreenOpponentSelect,
		ScreenMain,
        ScreenLeaderBoard
    }

    public TutorialLeaderBoardType type;
    public Action destoryCallback;   //销毁回调
    public GameObject screenMainSection;
    public bool inited;

	/// <summary>
	/// Static, so progress carries across screens and component instances; 3 means the tutorial is
	/// finished.
	/// </summary>
	public static int s_step = 0;

	void OnEnable() {
		//关闭按键
		List<int> filterList = new List<int>();
		ControllerMgr.SetKeyFilter(filterList);

		JudgeTutorial();
	}

	void JudgeTutorial() {
		// From step 3 on, every screen just restores the keys.
		if (s_step >= 3) {
			ControllerMgr.CloseKeyFilter();
			return;
		}
		if (!inited){
			// Retries every 0.1 seconds until inited is set; all keys stay blocked until then.
			Invoke("JudgeTutorial", 0.1f);
			return;
		}

		switch (type)
		{
		case TutorialLeaderBoardType.ScreenOpponentSelect:
			Invoke("TutorialOpponentScreen", 0.5f);
			break;
		case TutorialLeaderBoardType.ScreenMain:
			TutorialMainScreen();
			break;
		case TutorialLeaderBoardType.ScreenLeaderBoard:
			TutorialLeaderBoardScreen();
			break;
		default:
			break;
		}
	}

    private void TutorialOpponentScreen() {
		// Starts only when the opponent-screen mark is not over and boss fight progress at index 0
		// is at least 4. For example, progress 3 just clears the key filter.
		if ( !ScriptMarkMgr.IsOver( ScriptMark.TutorialLeaderBoardOpponentScreen ) && PlayerDataMgr.Instance.GetBossFightProgress(0) >= 4)
		{
			ControllerMgr.SetKeyFilter(new List<int>{(int)KeyName.A});
			ShowTutorialDialogMgr.CreateNoPicturesDialog(new List<string>{Localization.Localize("LeaderBoardTutorial_01")}, true, 90, 0.05f, 0.3f, LeaderBoardDialogCallBack);
		}
		else {
			ControllerMgr.CloseKeyFilter();
		}
	}

    private void LeaderBoardDialogCallBack() {
        if (destoryCallback != null)
            destoryCallback();

        // Passes control to the main screen step: only the left shoulder key works, and the
        // grey-out targets the Background child.
        ControllerMgr.SetKeyFilter(new List<int>{(int)KeyName.LEFT_SHOULDER});
        MainMenuMgr.SetElementFocuse(1, 5);

        UIGreyOut.Show(transform.FindChild("Background").gameObject, 0, 0, new Vector3(3000, 1800, 1), true, UIObjects.UIScreen.Main);

		UIGreyOut.SetArrow(0f, -0.07f, 90f);

		s_step = 1;
    }

	private void TutorialMainScreen() {
		// Runs only at step 1, allowing A and the left shoulder key, with the grey-out shown on
		// the leaderboards screen.
		if (s_step == 1)
		{
			ControllerMgr.SetKeyFilter(new List<int>{(int)KeyName.A,(int)KeyName.LEFT_SHOULDER});
			
			UIGreyOut.Show(transform.FindChild("Background").gameObject, 0, 0, new Vector3(3000, 1800, 1), true, UIObjects.UIScreen.ScreenLeaderboards);
			
			UIGreyOut.SetArrow(0f, -0.08f, 90f);
			
			s_step = 2;
		}
		else
		{
			ControllerMgr.CloseKeyFilter();
		}
	}

	private void TutorialLeaderBoardScreen() {
		if (s_step == 2) {
			List<string> messageList = new List<string>();
			messageList.Add(Localization.Localize("LeaderBoardTutorial_02"));
			ControllerMgr.SetKeyFilter(new List<int>{(int)KeyName.A});
			
			
			ShowTutorialDialogMgr.CreateNoPicturesDialog(messageList, false, 0, 0, 0, TutorialLeaderBoardCallBack);
		}
		else
		{
			ControllerMgr.CloseKeyFilter();
		}
	}

	private void TutorialLeaderBoardCallBack()
	{
		ControllerMgr.CloseKeyFilter();

		// Setting step 3 before the marks are closed means any later OnEnable just clears the key
		// filter.
		s_step = 3;

		ScriptMarkMgr.SetOver(ScriptMark.TutorialLeaderBoardOpponentScreen, true, true);
		ScriptMarkMgr.SetOver(ScriptMark.TutorialLeaderBoardMainScreen, true, true);
		ScriptMarkMgr.SetOver(ScriptMark.TutorialLeaderBoardScreen, true, true);
		
		PlayerDataMgr.Instance.SetEventFlag(TutorialEventFlag.MissionTutorialStart, true, true);

		TutorialMissionActiviter.ActiveMission();

		MainMenuMgr.SetElementFocuse(0, 1);
	}
}
