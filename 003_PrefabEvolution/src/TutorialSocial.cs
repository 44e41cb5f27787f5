/*
 * Steps a social tutorial across three screens, with each instance choosing its part by type while
 * all share the static s_step. JudgeTutorial polls once a second until inited is true, then
 * dispatches. The opponent screen shows a dialog after half a second, and its callback sets step
 * 1. At step 1 the main screen greys out around SettingBackground and sets step 2. At step 2 the
 * setting screen shows a final dialog whose callback sets step 3 and sets all three social marks
 * over. A screen reached at any other step closes the key filter.
 */
using UnityEngine;
using System.Collections.Generic;
public class TutorialSocial : MonoBehaviour 
{
	public TutorialSocialType type;
	public System.Action destoryCallback;
	public bool inited = false;
	public enum TutorialSocialType
	{
		ScreenOpponentSelect,
		ScreenMain,
		ScreenSetting,
	}
	/// <summary>
	/// Static, so progress carries over between the per-screen instances; 3 or more stops the
	/// tutorial.
	/// </summary>
	public static int s_step = 0;
	void OnEnable()
	{
	}
	void JudgeTutorial()
	{
		if(s_step >= 3)
		{
			ControllerMgr.CloseKeyFilter();
			return;
		}
		if(!inited)
		{
			// Invoke finds the method by name, so this repeats every second until inited is true
			// or s_step reaches 3.
			Invoke("JudgeTutorial", 1.0f);
			return;
		}
		switch(type)
		{
		case TutorialSocialType.ScreenOpponentSelect:
            Invoke("TutorialOpponentScreen", 0.5f);
			break;
		case TutorialSocialType.ScreenMain:
			TutorialMainScreen();
			break;
		case TutorialSocialType.ScreenSetting:
			TutorialSettingScreen();
			break;
		}
	}
	void TutorialOpponentScreen()
	{
		// Needs boss fight progress of at least 2 in class division 0, and the opponent-screen
		// mark not yet over.
		if(!ScriptMarkMgr.IsOver(ScriptMark.TutorialSocialOpponentScreen)
            && PlayerDataMgr.Instance.GetBossFightProgress(0) >= 2)
		{
			List<int> filter = new List<int>();
			filter.Add(0);
			ControllerMgr.SetKeyFilter(filter);
			
			List<string> messages = new List<string>();
			messages.Add(Localization.Localize("Tutorial_SocialText1"));
			ShowTutorialDialogMgr.CreateNoPicturesDialog(messages, true, 90, 0.05f, 0.3f, SocialDialogCallBack);
		}
		else
		{
			ControllerMgr.CloseKeyFilter();
		}
	}
	void SocialDialogCallBack()
	{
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
	void TutorialMainScreen()
	{
		if(s_step == 1)
		{
			List<int> filter = new List<int>();
			filter.Add(3);
			ControllerMgr.SetKeyFilter(filter);
			
			UIGreyOut.Show(transform.FindChild("SettingBackground").gameObject,0f,0f,new Vector3(3000f, 1800f, 1f),true,UIObjects.UIScreen.SettingQuality);
			UIGreyOut.SetArrow(0,-0.07f, 90);
			s_step = 2;
		}
		else
		{
			ControllerMgr.CloseKeyFilter();
		}
	}
	void TutorialSettingScreen()
	{
		if(s_step == 2)
		{
			List<string> messages = new List<string>();
			messages.Add(Localization.Localize("Tutorial_SocialText2"));
			List<int> filter = new List<int>();
			filter.Add(0);
			ControllerMgr.SetKeyFilter(filter);
			
			ShowTutorialDialogMgr.CreateNoPicturesDialog(messages, false, 0f, 0f, 0f, TutorialSettingCallBack);
			// Forced while the dialog is open; TutorialSettingCallBack clears force again.
			ButtonSwitchToNavigationScreen buttonSwitch = GetComponent<ButtonSwitchToNavigationScreen>();
			if(buttonSwitch != null)
			{
				buttonSwitch.force = true;
			}
		}
		else
		{
			ControllerMgr.CloseKeyFilter();
		}
	}
	void TutorialSettingCallBack()
	{
		ControllerMgr.CloseKeyFilter();
		s_step = 3;
		ScriptMarkMgr.SetOver(ScriptMark.TutorialSocialOpponentScreen, true, true);
		ScriptMarkMgr.SetOver(ScriptMark.TutorialSocialMainScreen, true, true);
		ScriptMarkMgr.SetOver(ScriptMark.TutorialSocialSettingScreen, true, true);
		ButtonSwitchToNavigationScreen buttonSwitch = GetComponent<ButtonSwitchToNavigationScreen>();
		if(buttonSwitch != null)
		{
			buttonSwitch.force = false;
		}
	}
}
