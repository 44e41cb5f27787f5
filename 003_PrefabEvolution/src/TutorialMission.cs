/*
 * Runs a short mission tutorial for players whose ClassDivision is below 1, while
 * MissionTutorialStart is set and the TutorialMission mark is not over. On enable it sets an empty
 * key filter list and branches on the current screen. On the opponent selection screen it waits
 * half a second, shows the second text and, from that dialog's callback, greys out around the
 * Background child and sets the static s_step to 1. On the main screen it requests missions, shows
 * the first text and greys out the same child. The static CheckTutorialMission repeats the gating
 * test for other callers.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutorialMission : MonoBehaviour
{
	public System.Action destoryCallback;
	
	/// <summary>
	/// Static, so every instance shares it; once it reaches 3, JudgeTutorial only closes the key
	/// filter.
	/// </summary>
	public static int s_step = 0;
	void OnEnable()
	{
		if(PlayerDataMgr.Instance.ClassDivision >= 1)
		{
			return;
		}
		if(PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.MissionTutorialStart) && !ScriptMarkMgr.IsOver(ScriptMark.TutorialMission))
		{
			List<int> filter = new List<int>();
			ControllerMgr.SetKeyFilter(filter);
			JudgeTutorial();
		}
	}
	void JudgeTutorial()
	{
		if(s_step >= 3)
		{
			ControllerMgr.CloseKeyFilter();
			return;
		}
		if(TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.OpponentSelection)
		{
            // Invoke finds the method by its name string, so renaming TutorialOpponentScreen would
            // silently stop this call.
            Invoke("TutorialOpponentScreen", 0.5f);
		}
		else if(TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.Main)
		{
			StartTutorialMission();
		}
	}
	void StartTutorialMission()
	{
		List<int> filter = new List<int>();
		filter.Add(0);
		ControllerMgr.SetKeyFilter(filter);

        MissionReqRsp.SendMissionRequestReq();
		List<string> messages = new List<string>();
		messages.Add(Localization.Localize("Tutorial_MissionText1"));
		ShowTutorialDialogMgr.CreateNoPicturesDialog(messages, false, 270, 0.05f, 0.08f, TutorialMissionDialogCallBack);
	}
	void TutorialMissionDialogCallBack()
	{
		UIGreyOut.Show(transform.FindChild("Background").gameObject,0f,0f,new Vector3(4000f, 1800f, 1f),true,UIObjects.UIScreen.DialogMission);
		UIGreyOut.SetArrow(0,0.07f, 270);
	}
	/// <summary>
	/// Ends the tutorial by marking it over, so later OnEnable and CheckTutorialMission calls skip
	/// it, then disables and removes this component.
	/// </summary>
	void ScreenSelection()
	{
		UIGreyOut.Hide();
		
		ControllerMgr.CloseKeyFilter();
		TutorialMission tutorialMission = gameObject.GetComponent<TutorialMission>();
		ScriptMarkMgr.SetOver(ScriptMark.TutorialMission, true, true);
		if (tutorialMission != null)
		{
			tutorialMission.enabled = false;
			DestroyObject(tutorialMission);
		}
	}
	public static bool CheckTutorialMission()
	{
		if(PlayerDataMgr.Instance.ClassDivision >= 1)
		{
			return false;
		}
		if(PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.MissionTutorialStart) && !ScriptMarkMgr.IsOver(ScriptMark.TutorialMission))
		{
			MainMenuMgr.SetElementFocuse(0, 1);
			return true;
		}
		return false;
	}
    void TutorialOpponentScreen()
    {
        // Needs boss fight progress of at least 4 in class division 0; otherwise the filter is
        // closed and no dialog appears.
        if (!ScriptMarkMgr.IsOver(ScriptMark.TutorialMission)
            && PlayerDataMgr.Instance.GetBossFightProgress(0) >= 4)
        {
			List<int> filter = new List<int>();
			filter.Add(0);
			ControllerMgr.SetKeyFilter(filter);
			
			List<string> messages = new List<string>();
			messages.Add(Localization.Localize("Tutorial_MissionText2"));
			ShowTutorialDialogMgr.CreateNoPicturesDialog(messages, false, 90, 0.05f, 0.3f, MissionDialogCallBack);
			
        }
        else
        {
			ControllerMgr.CloseKeyFilter();
        }
    }
    void MissionDialogCallBack()
    {
		// Runs the owner's hook before the new filter and grey-out are applied; a null hook is
		// skipped.
		if(destoryCallback != null)
		{
			destoryCallback();
		}
		List<int> filter = new List<int>();
		filter.Add(1);
		ControllerMgr.SetKeyFilter(filter);
		
		UIGreyOut.Show(transform.FindChild("Background").gameObject,0f,0f,new Vector3(3000f, 1800f, 1f),true,UIObjects.UIScreen.Main);
		UIGreyOut.SetArrow(0,-0.07f, 90);
		s_step = 1;
    }
}
