/*
 * Decides, for a division scene, whether to show one of three per-division tutorial dialog
 * sequences: a first-view message, a first boss fight message when the current boss is the
 * division's last, or a defeated-boss message that ends by pointing at the map button. Every
 * public entry stores its callback in the shared static m_callBack, so a later entry replaces a
 * pending one. A shown sequence adds its script mark to tutorialScriptMarkList. CallBack sets
 * every listed mark over, empties the list and then runs m_callBack, and each path that shows
 * nothing calls CallBack at once. Message text comes from GetMessageList.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TutorialOpponentDivision
{
	/// <summary>
	/// Localization prefixes; GetMessageList looks up each one on its own and with the suffixes 0
	/// to 9 appended.
	/// </summary>
	const string ALPHA_DIVISION_FIRST_BOSS_FIGHT_KEY = "Tutorial_AlphaFirstFinalBossFight";
	const string BETA_DIVISION_FIRST_BOSS_FIGHT_KEY = "Tutorial_BateFirstFinalBossFight";
	const string GAMMA_DIVISION_FIRST_BOSS_FIGHT_KEY = "Tutorial_GammaFirstFinalBossFight";
	const string DELTA_DIVISION_FIRST_BOSS_FIGHT_KEY = "Tutorial_DeltaFirstFinalBossFight";
	const string CHAMPIONS_DIVISION_FIRST_BOSS_FIGHT_SPONSOR_KEY = "Tutorial_ChampionsFirstFinalBossFightSponsor";
	const string CHAMPIONS_DIVISION_FIRST_BOSS_FIGHT_TRAINER_KEY = "Tutorial_ChampionsFirstFinalBossFightTrainer";
	const string CHAMPIONS_DIVISION_FIRST_BOSS_FIGHT_RESEARCHER_KEY = "Tutorial_ChampionsFirstFinalBossFightResearcher";
	const string ALPHA_DIVISION_DEFEAT_BOSS_FIGHT_KEY = "Tutorial_AlphaDefeatFinalBossFight";
	const string BETA_DIVISION_DEFEAT_BOSS_FIGHT_KEY = "Tutorial_BetaDefeatFinalBossFight";
	const string GAMMA_DIVISION_DEFEAT_BOSS_FIGHT_KEY = "Tutorial_GammaDefeatFinalBossFight";
	const string DELTA_DIVISION_DEFEAT_BOSS_FIGHT_KEY = "Tutorial_DeltaDefeatFinalBossFight";
	const string BETA_DIVISION_FIRST_KEY = "Tutorial_BetaDivisionFirstView";
	const string GAMMA_DIVISION_FIRST_KEY = "Tutorial_GammaDivisionFirstView";
	const string DELTA_DIVISION_FIRST_KEY = "Tutorial_DeltaDivisionFirstView";
	const string CHAMPIONS_DIVISION_FIRST_KEY = "Tutorial_ChampionsDivisionFirstView";
	/// <summary>
	/// Continuation of the latest public entry; CallBack runs it after the collected marks are set
	/// over.
	/// </summary>
	static System.Action m_callBack;
	/// <summary>
	/// Marks of the sequence now on screen; they are set over and removed in CallBack or
	/// BeatBossMessageCallBack, not when the dialog opens.
	/// </summary>
	static List<ScriptMark> tutorialScriptMarkList = new List<ScriptMark>();
	/// <summary>
	/// Returns true only when a defeated-boss dialog was opened, and the callback then comes when
	/// it closes. Needs the tutorial on, the scene unlocked and the beat-boss event flag of
	/// scene.relatedClassDivision set; any failed check runs the callback at once and returns
	/// false.
	/// </summary>
	public static bool BeatBossFightTutorial(SceneItem scene, System.Action callBack)
	{
        m_callBack = callBack;
		if(!TutorialConller.Instance.tutorial)
		{
			CallBack();
			return false;
		}
		if(!scene.unLocked)
		{
			CallBack();
			return false;
		}
		if(CheckBeatBossEventFlagClassDivision(scene.relatedClassDivision))
		{
			return TutorialBeatBossFight(scene.division);
		}
		else
		{
			CallBack();
		}
		return false;
	}
	/// <summary>
	/// Alpha has no first-view message, so Alpha and locked scenes go straight to the callback.
	/// Otherwise the view flag of the related class division must be set, and true means a dialog
	/// is open and the callback comes when it closes.
	/// </summary>
	public static bool DivisionViewTutorial(SceneItem scene, System.Action callBack)
	{
		m_callBack = callBack;
		if(!TutorialConller.Instance.tutorial)
		{
			CallBack();
			return false;
		}
		if(scene.division == SceneDivision.ALpha || !scene.unLocked)
		{
			CallBack();
			return false;
		}
		PlayerDataMgr playerDataMgr = PlayerDataMgr.Instance;
		TutorialEventFlag eventFlag = GetDivisionViewFlag(scene.relatedClassDivision);
		if(playerDataMgr.GetEventFlag(eventFlag))
		{
			return TutorialFirstSceneView(scene.division);
		}
		else
		{
			CallBack();
		}
		return false;
	}
	/// <summary>
	/// Compares the boss at the current fight progress with the last entry of the division's boss
	/// list by characterId; a match shows the first boss fight sequence. The boss list must hold at
	/// least one entry.
	/// </summary>
	public static void BossFightTutorial(SceneItem scene, System.Action callBack)
	{
		m_callBack = callBack;
		if(!TutorialConller.Instance.tutorial)
		{
			CallBack();
			return;
		}

		int classDivision = scene.relatedClassDivision;
		List <OpponentInfo>  bossList = OpponentMgr.Instance.GetBossOpponentList(classDivision);
		int fightProgress = PlayerDataMgr.Instance.GetBossFightProgress(classDivision);
		OpponentInfo finalBossInfo = bossList[bossList.Count - 1];
		OpponentInfo bossInfo = OpponentMgr.Instance.GetOpponentByClassDivision(classDivision, ScreenOpponentMgr.FightType.BOSS_FIGHT, fightProgress);
		if(bossInfo.characterId == finalBossInfo.characterId)
		{
			TutorialFinalBossFight(scene.division);
		}
		else
		{
			CallBack();
		}
	}
	/// <summary>
	/// Shows the sequence only when its mark exists and is not over; the mark goes into the list so
	/// CallBack sets it over after the dialog closes.
	/// </summary>
	static void TutorialFinalBossFight(SceneDivision division)
	{
		ScriptMark scriptMark = CheckFirstBossFight(division);
		if(ScriptMarkMgr.IsOver(scriptMark) || scriptMark == ScriptMark.None)
		{
			CallBack();
		}
		else
		{
			tutorialScriptMarkList.Add(scriptMark);
			ShowFirstBossFightMessage(division);
		}
	}
	/// <summary>
	/// Same pattern with the defeated-boss mark; Champions has none, so it reaches CallBack and
	/// returns false.
	/// </summary>
	static bool TutorialBeatBossFight(SceneDivision division)
	{
		ScriptMark scriptMark = CheckFinalBossFight(division);
		if(ScriptMarkMgr.IsOver(scriptMark) || scriptMark == ScriptMark.None)
		{
			CallBack();
		}
		else
		{
			tutorialScriptMarkList.Add(scriptMark);
			return ShowFinalBossFightMessage(division);
		}
		return false;
	}
	/// <summary>
	/// Same pattern with the first-view mark; the result of the dialog helper is passed through.
	/// </summary>
	static bool TutorialFirstSceneView(SceneDivision division)
	{
		ScriptMark scriptMark = CheckFirstSceneView(division);
		if(ScriptMarkMgr.IsOver(scriptMark) || scriptMark == ScriptMark.None)
		{
			CallBack();
		}
		else
		{
			tutorialScriptMarkList.Add(scriptMark);
			return ShowFirstSceneView(division);
		}
		return false;
	}
	/// <summary>
	/// Divisions outside these five cases give ScriptMark.None, which callers treat as nothing to
	/// show.
	/// </summary>
	static ScriptMark CheckFirstBossFight(SceneDivision division)
	{
		ScriptMark scriptMark = ScriptMark.None;
		switch(division)
		{
		case SceneDivision.ALpha:
			scriptMark = ScriptMark.AlphaFirstBossFight;
			break;
		case SceneDivision.Beta:
			scriptMark = ScriptMark.BetaFirstBossFight;
			break;
		case SceneDivision.Gamma:
			scriptMark = ScriptMark.GameFirstBossFight;
			break;
		case SceneDivision.Delta:
			scriptMark = ScriptMark.DeltaFirstBossFight;
			break;
		case SceneDivision.Champions:
			scriptMark = ScriptMark.ChampionsFirstBossFight;
			break;
		}
		return scriptMark;
	}
	/// <summary>
	/// Unlike CheckFirstBossFight, Champions has no case here and yields None.
	/// </summary>
	static ScriptMark CheckFinalBossFight(SceneDivision division)
	{
		ScriptMark scriptMark = ScriptMark.None;
		switch(division)
		{
		case SceneDivision.ALpha:
			scriptMark = ScriptMark.AlphaFinalBossFight;
			break;
		case SceneDivision.Beta:
			scriptMark = ScriptMark.BetaFinalBossFight;
			break;
		case SceneDivision.Gamma:
			scriptMark = ScriptMark.GameFinalBossFight;
			break;
		case SceneDivision.Delta:
			scriptMark = ScriptMark.DeltaFinalBossFight;
			break;
		}
		return scriptMark;
	}
	/// <summary>
	/// Alpha leaves the mark at None, matching the Alpha check in DivisionViewTutorial.
	/// </summary>
	static ScriptMark CheckFirstSceneView(SceneDivision division)
	{
		ScriptMark scriptMark = ScriptMark.None;
		switch(division)
		{
		case SceneDivision.ALpha:
			break;
		case SceneDivision.Beta:
			scriptMark = ScriptMark.BetaFirstOverView;
			break;
		case SceneDivision.Gamma:
			scriptMark = ScriptMark.GameFirstOverView;
			break;
		case SceneDivision.Delta:
			scriptMark = ScriptMark.DeltaFirstOverView;
			break;
		case SceneDivision.Champions:
			scriptMark = ScriptMark.ChampionsFirstOverView;
			break;
		}
		return scriptMark;
	}
	/// <summary>
	/// Champions gets a chain of three dialogs (sponsor, trainer, researcher), where closing each
	/// opens the next and the last runs CallBack; the other four divisions show one dialog of the
	/// default sponsor type.
	/// </summary>
	static void ShowFirstBossFightMessage(SceneDivision division)
	{
		if(division == SceneDivision.Champions)
		{
			ShowChampionsFirstBossFightSponsor();
			return;
		}

		string messagesPrefix = string.Empty;
		switch(division)
		{
		case SceneDivision.ALpha:
			messagesPrefix = ALPHA_DIVISION_FIRST_BOSS_FIGHT_KEY;
			break;
		case SceneDivision.Beta:
			messagesPrefix = BETA_DIVISION_FIRST_BOSS_FIGHT_KEY;
			break;
		case SceneDivision.Gamma:
			messagesPrefix = GAMMA_DIVISION_FIRST_BOSS_FIGHT_KEY;
			break;
		case SceneDivision.Delta:
			messagesPrefix = DELTA_DIVISION_FIRST_BOSS_FIGHT_KEY;
			break;
		}
		if(!string.IsNullOrEmpty(messagesPrefix))
		{
			ShowMessageDialog(messagesPrefix, CallBack);
		}
	}
	static void ShowChampionsFirstBossFightSponsor()
	{
		ShowMessageDialog(CHAMPIONS_DIVISION_FIRST_BOSS_FIGHT_SPONSOR_KEY, ShowChampionsFirstBossFightTrainer);
	}
	static void ShowChampionsFirstBossFightTrainer()
	{
		ShowMessageDialog(DialogTutorialIntroduce.TutorialDialogType.Trainer, CHAMPIONS_DIVISION_FIRST_BOSS_FIGHT_TRAINER_KEY, ShowChampionsFirstBossFightResearcher);
	}
	static void ShowChampionsFirstBossFightResearcher()
	{
		ShowMessageDialog(DialogTutorialIntroduce.TutorialDialogType.Researcher, CHAMPIONS_DIVISION_FIRST_BOSS_FIGHT_RESEARCHER_KEY, CallBack);
	}
	/// <summary>
	/// Returns the dialog helper's result, or false when the division has no defeated-boss key.
	/// </summary>
	static bool ShowFinalBossFightMessage(SceneDivision division)
	{
		string messagesPrefix = string.Empty;
		switch(division)
		{
		case SceneDivision.ALpha:
			messagesPrefix = ALPHA_DIVISION_DEFEAT_BOSS_FIGHT_KEY;
			break;
		case SceneDivision.Beta:
			messagesPrefix = BETA_DIVISION_DEFEAT_BOSS_FIGHT_KEY;
			break;
		case SceneDivision.Gamma:
			messagesPrefix = GAMMA_DIVISION_DEFEAT_BOSS_FIGHT_KEY;
			break;
		case SceneDivision.Delta:
			messagesPrefix = DELTA_DIVISION_DEFEAT_BOSS_FIGHT_KEY;
			break;
		}
		if(!string.IsNullOrEmpty(messagesPrefix))
		{
			return ShowFinalBossFightMessageDialog(messagesPrefix);
		}
		return false;
	}
	static bool ShowFirstSceneView(SceneDivision division)
	{
		string messagesPrefix = string.Empty;
		switch(division)
		{
		case SceneDivision.Beta:
			messagesPrefix = BETA_DIVISION_FIRST_KEY;
			break;
		case SceneDivision.Gamma:
			messagesPrefix = GAMMA_DIVISION_FIRST_KEY;
			break;
		case SceneDivision.Delta:
			messagesPrefix = DELTA_DIVISION_FIRST_KEY;
			break;
		case SceneDivision.Champions:
			messagesPrefix = CHAMPIONS_DIVISION_FIRST_KEY;
			break;
		}
		if(!string.IsNullOrEmpty(messagesPrefix))
		{
			return ShowFirstSceneViewMessageDialog(messagesPrefix, CallBack);
		}
		return false;
	}
	/// <summary>
	/// Completes a sequence: sets every collected mark over, clears the list so no mark is applied
	/// twice, then runs the stored continuation if there is one.
	/// </summary>
	static void CallBack()
	{
		foreach(ScriptMark mark in tutorialScriptMarkList)
		{
			ScriptMarkMgr.SetOver(mark, true, true);
		}
		tutorialScriptMarkList.Clear();
		if(m_callBack != null)
		{
			m_callBack();
		}
	}
	static void ShowMessageDialog(string messagesPrefix)
	{
		ShowMessageDialog(messagesPrefix, null);
	}
	static void ShowMessageDialog(string messagesPrefix, System.Action callback)
	{
		ShowMessageDialog(DialogTutorialIntroduce.TutorialDialogType.sponsor, messagesPrefix, callback);
	}
	/// <summary>
	/// Builds one dialog message of the given type holding all localized lines, anchored to the top
	/// with vertical offset -0.6, and hands callback to MessageBox as its close action.
	/// </summary>
	static void ShowMessageDialog(DialogTutorialIntroduce.TutorialDialogType type, string messagesPrefix, System.Action callback)
	{
		List<string> messages = GetMessageList(messagesPrefix);
		if(messages.Count == 0)
		{
			if(callback != null)
			{
				callback();
			}
			return;
		}
		List<DialogTutorialIntroduce.TutorialDialogMessage> tutorialDialogMessages = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
		DialogTutorialIntroduce.TutorialDialogElementPosition dialogMain = DialogTutorialIntroduce.GetElementPosition(
			DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0, -0.6f, true, 0f);
		DialogTutorialIntroduce.TutorialDialogMessage	message = DialogTutorialIntroduce.GetMessage(type, messages, false, true, false, null);
		List<DialogTutorialIntroduce.TutorialDialogElementPosition> elements = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
		elements.Add(dialogMain);
		message.positions = elements;
		tutorialDialogMessages.Add(message);
		MessageBox.TutorialIntroduce(tutorialDialogMessages, callback, true);	
	}
	static bool ShowFirstSceneViewMessageDialog(string messagesPrefix, System.Action callback)
	{
		return ShowFirstSceneViewMessageDialog(DialogTutorialIntroduce.TutorialDialogType.sponsor, messagesPrefix, callback);
	}
	/// <summary>
	/// Same layout as ShowMessageDialog, but passes true as the first GetMessage flag and returns
	/// true once MessageBox.TutorialIntroduce has been called.
	/// </summary>
	static bool ShowFirstSceneViewMessageDialog(DialogTutorialIntroduce.TutorialDialogType type, string messagesPrefix, System.Action callback)
	{
		List<string> messages = GetMessageList(messagesPrefix);
		if(messages.Count == 0)
		{
			if(callback != null)
			{
				callback();
			}
			return false;
		}
		List<DialogTutorialIntroduce.TutorialDialogMessage> tutorialDialogMessages = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
		DialogTutorialIntroduce.TutorialDialogElementPosition dialogMain = DialogTutorialIntroduce.GetElementPosition(
			DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0, -0.6f, true, 0f);
		List<DialogTutorialIntroduce.TutorialDialogElementPosition> dialogs = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
		dialogs.Add(dialogMain);
		DialogTutorialIntroduce.TutorialDialogMessage	message = DialogTutorialIntroduce.GetMessage(type, messages, true, true, false, null);
		message.positions = dialogs;
		tutorialDialogMessages.Add(message);
		MessageBox.TutorialIntroduce(tutorialDialogMessages, callback, true);
		return true;
	}
	static bool ShowFinalBossFightMessageDialog(string messagesPrefix)
	{
		return ShowFinalBossFightMessageDialog(DialogTutorialIntroduce.TutorialDialogType.sponsor, messagesPrefix);
	}
	/// <summary>
	/// Splits the lines into two dialog messages that share one layout: the main box at -0.45 and
	/// an arrow on the right of the map button, rotated 180. Example: lines [a, b, c] give a first
	/// message [a, b] and a second message [c], whose own callback is BeatBossMessageCallBack; a
	/// single line gives only the second. OnBeatBossMessageFinished runs when the whole sequence
	/// closes.
	/// </summary>
	static bool ShowFinalBossFightMessageDialog(DialogTutorialIntroduce.TutorialDialogType type, string messagesPrefix)
	{
		List<string> messages = GetMessageList(messagesPrefix);
		int count = messages.Count;
		if(count == 0)
		{
			CallBack();
			return false;
		}
		List<string> lastMessage = new List<string>();
		if(messages.Count >= 1)
		{
			lastMessage.Add(messages[count - 1]);
			messages.RemoveAt(count - 1);
		}
		List<DialogTutorialIntroduce.TutorialDialogMessage> tutorialDialogMessages = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
		DialogTutorialIntroduce.TutorialDialogElementPosition dialogMain = DialogTutorialIntroduce.GetElementPosition(
			DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0, -0.45f, true, 0f);
		DialogTutorialIntroduce.TutorialDialogElementPosition arrow = DialogTutorialIntroduce.GetElementPosition(
			DialogTutorialIntroduce.TutorialElementType.Arrow, ScreenOpponentMgr.Instance.mapButtonBackground.gameObject, UIAnchor.Side.Right, 0.6f, 0f, true, 180f);
		List<DialogTutorialIntroduce.TutorialDialogElementPosition> elements = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
		elements.Add(dialogMain);
		elements.Add(arrow);
		if(messages.Count != 0)
		{
			DialogTutorialIntroduce.TutorialDialogMessage	message = DialogTutorialIntroduce.GetMessage(type, messages, true, true, true, null);
			message.positions = elements;
			tutorialDialogMessages.Add(message);
		}
		DialogTutorialIntroduce.TutorialDialogMessage message2 = DialogTutorialIntroduce.GetMessage(type, lastMessage, false, false, true, BeatBossMessageCallBack);
		message2.positions = elements;
		tutorialDialogMessages.Add(message2);
		MessageBox.TutorialIntroduce(tutorialDialogMessages, OnBeatBossMessageFinished, true);
		return true;
	}
	/// <summary>
	/// Runs with the last line: forces the lab switch to ViewCharacter, greys out around the map
	/// button, sets a key filter holding 3 and sets the collected marks over. The list is emptied
	/// here, so the later CallBack from OnBeatBossMessageFinished only runs m_callBack.
	/// </summary>
	static void BeatBossMessageCallBack()
	{
		ScreenOpponentMgr.Instance.screenLabSwitch.screen = UIObjects.UIScreen.ViewCharacter;
		ScreenOpponentMgr.Instance.screenLabSwitch.force = true;
		UIGreyOut.Show(ScreenOpponentMgr.Instance.mapButtonBackground.gameObject,0f,0f,new Vector3(2700f, 2500f, 1f),true,UIObjects.UIScreen.Root);
		List<int> filter = new List<int>();
		filter.Add(3);
		ControllerMgr.SetKeyFilter(filter);
		foreach(ScriptMark mark in tutorialScriptMarkList)
		{
			ScriptMarkMgr.SetOver(mark, true, true);
		}
		tutorialScriptMarkList.Clear();
	}
	/// <summary>
	/// Undoes the filter and grey-out set by BeatBossMessageCallBack before the continuation runs.
	/// </summary>
	static void OnBeatBossMessageFinished()
	{
		ControllerMgr.CloseKeyFilter();
		UIGreyOut.Hide();
		CallBack();
	}
	/// <summary>
	/// A Localize result equal to its own key is read as a missing entry. The bare prefix comes
	/// first, then prefix0 to prefix9 in order, stopping at the first gap, so there are at most 11
	/// lines. Example: if only X0 and X1 exist, the result is their two texts. When nothing is
	/// found, the prefix itself becomes the single line, so the list is never empty.
	/// </summary>
	public static List<string> GetMessageList(string messagesPrefix)
	{
		List<string> messageList = new List<string>();
		string key = Localization.Localize(messagesPrefix);
		if(!key.Equals(messagesPrefix))
		{
			messageList.Add(key);
		}
		for(int i = 0 ; i < 10; ++i)
		{
			string currentKey = messagesPrefix + i;
			key = Localization.Localize(currentKey);
			if(key.Equals(currentKey))
			{
				break;
			}
			messageList.Add(Localization.Localize(currentKey));
		}
		if(messageList.Count == 0)
		{
			messageList.Add(messagesPrefix);
		}
		return messageList;
	}
	/// <summary>
	/// Sets the beat flag of the previous division and the view flag of this one. Example: 2 sets
	/// FirstBeatBetaBoss and FirstViewGammaDivision; 0 asks for division -1, which falls to the
	/// FirstBeatAlphaBoss default.
	/// </summary>
	public static void SetOpponentTutorialFlag(int classDivision)
	{
		TutorialEventFlag beatFlag = GetBeatBossFlag(classDivision-1);
		TutorialEventFlag viewFlag = GetDivisionViewFlag(classDivision);
		PlayerDataMgr.Instance.SetEventFlag(beatFlag, true, true);
		PlayerDataMgr.Instance.SetEventFlag(viewFlag, true, true);
	}
	public static bool CheckBeatBossEventFlagClassDivision(int classdivision)
	{
		TutorialEventFlag eventFlag = GetBeatBossFlag(classdivision);
		return PlayerDataMgr.Instance.GetEventFlag(eventFlag);
	}
	/// <summary>
	/// Values outside 0 to 3 keep the FirstBeatAlphaBoss default.
	/// </summary>
	public static TutorialEventFlag GetBeatBossFlag(int classDivision)
	{
		TutorialEventFlag eventFlag = TutorialEventFlag.FirstBeatAlphaBoss;
		switch(classDivision)
		{
		case 0:
			eventFlag = TutorialEventFlag.FirstBeatAlphaBoss;
			break;
		case 1:
			eventFlag = TutorialEventFlag.FirstBeatBetaBoss;
			break;
		case 2:
			eventFlag = TutorialEventFlag.FirstBeatGammaBoss;
			break;
		case 3:
			eventFlag = TutorialEventFlag.FirstBeatDeltaBoss;
			break;
		}
		return eventFlag;
	}
	/// <summary>
	/// 0 and values above 4 keep the FirstBeatAlphaBoss default rather than a view flag.
	/// </summary>
	static TutorialEventFlag GetDivisionViewFlag(int classDivision)
	{
		TutorialEventFlag eventFlag = TutorialEventFlag.FirstBeatAlphaBoss;
		switch(classDivision)
		{
		case 1:
			eventFlag = TutorialEventFlag.FirstViewBetaDivision;
			break;
		case 2:
			eventFlag = TutorialEventFlag.FirstViewGammaDivision;
			break;
		case 3:
			eventFlag = TutorialEventFlag.FirstViewDeltaDivision;
			break;
		case 4:
			eventFlag = TutorialEventFlag.FirstViewChampionsDivision;
			break;
		}
		return eventFlag;
	}
	/// <summary>
	/// OMEGA maps to the Champions mark, and other tags return at once. When
	/// ScreenTutorial.CheckContinue is true for the mark nothing happens. Otherwise a key filter
	/// holding 0 is set, and the locked icon's first child is greyed out at the map's offset,
	/// scaled to the Sprite child's local scale times ten. Nothing here sets the mark over;
	/// CloseKeyFilter undoes the filter and the grey-out.
	/// </summary>
	public static void TutorialMapDivision(SceneMap map)
	{
		ScriptMark scriptMark = ScriptMark.None;
		switch(map.sceneTag)
		{
		case SceneTag.ALPHA:
			scriptMark = ScriptMark.AlphaInMapScreen;
			break;
		case SceneTag.BETA:
			scriptMark = ScriptMark.BetaInMapScreen;
			break;
		case SceneTag.GAMMA:
			scriptMark = ScriptMark.GameInMapScreen;
			break;
		case SceneTag.DELTA:
			scriptMark = ScriptMark.DeltaInMapScreen;
			break;
		case SceneTag.OMEGA:
			scriptMark = ScriptMark.ChampionsInMapScreen;
			break;
		}
		if(scriptMark == ScriptMark.None)
		{
			return;
		}
		if(ScreenTutorial.CheckContinue(scriptMark))
		{
			return;
		}
		List<int> list = new List<int>();
		list.Add(0);
		ControllerMgr.SetKeyFilter(list);
		Transform sprite = map.iconLocked.transform.FindChild("Sprite");
		UIGreyOut.Show(map.iconLocked.transform.GetChild(0).gameObject, map.tutorialBlackPositionOffset.x, map.tutorialBlackPositionOffset.y, sprite.localScale*10, false, UIObjects.UIScreen.Root);
	}
	public static void CloseKeyFilter()
	{
		UIGreyOut.Hide();
		ControllerMgr.CloseKeyFilter();
	}
}
