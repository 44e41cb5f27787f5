/*
 * Runs the division-one sponsor tutorials. On enable it records a first pit-fight win, hooks the
 * map-closing event and, once the Big_Overview_Introduction flag is set, lets Show pick at most
 * one pending step. A step is pending when its ScriptMarkMgr mark is not over and its
 * PlayerDataMgr event flag is set. Each step narrows the controller key filter and opens one or
 * more chained dialogs through ShowTutorialDialogMgr; its last callback lifts the filter and marks
 * the step over, so Show skips it afterwards. Static fields share tutorial state with other code,
 * and CheckUnfinishedTutorial reports whether any step is still pending.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClassDivsionOneTutorial : MonoBehaviour
{
    /// <summary>
    /// Invoked only at the end of the veteran tutorial, in VeteranCallBack; null means nothing
    /// extra runs.
    /// </summary>
    public Action callBack;

    /// <summary>
    /// Set to true when the professional pit-fight tutorial is chained from the first-boss-win
    /// step; this class never resets it.
    /// </summary>
    public static bool selectPitFight = false;
    /// <summary>
    /// True while the unlock-boss-fight tutorial runs: Show sets it before that dialog opens and
    /// UnlockBossFightCallBack clears it.
    /// </summary>
    public static bool selectBossFight = false;

    public static ScreenOpponentMgr.FightType fightType;

    /// <summary>
    /// Shared flag for a running step. Show sets it when it picks a step and most final callbacks
    /// clear it. After a first boss win it stays set until the chained professional dialog ends.
    /// </summary>
    public  static bool isShowTutorial=false;

    /// <summary>
    /// Static hook passed as the finish action of the beginner, professional, veteran, tournament
    /// and unlock-boss dialogs; it may be null.
    /// </summary>
    public static Action onTutorialFinished = null;
	
	/// <summary>
	/// Arrow targets handed to dialogs: index 0 for the beginner pit fight, 1 for the tournament
	/// and 2 for the boss-fight unlock. The array needs at least three entries before all of those
	/// steps can run.
	/// </summary>
	public GameObject[] arrowObjSize;

    void Start()
    {
	
    }

    void Update()
    {

    }

    private void OnEnable()
    {

        SetFlurryCompleteFirstPitFight();

        // Subscribed on every enable and removed in OnDisable, so the handler is attached once
        // while the component is active. PitFightBeginner then runs whenever the map screen
        // closes.
        ScreenMap.screenMapClose += PitFightBeginner;
        // Tutorial selection only starts after the big overview introduction has been flagged.
        if (PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Big_Overview_Introduction))
        {
			Show();
        }
    }
	
	private void SetFlurryCompleteFirstPitFight()
	{
		// The analytics event is logged once: the CompleteFirstPitFight flag is checked first and
		// set right after logging, so later enables return here.
		if (PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.CompleteFirstPitFight))
		{
			return;	
		}

		// Any win count of one or more qualifies. For example, a player who already won three pit
		// fights while the flag was unset gets the event logged now.
		if (PlayerDataMgr.Instance.GetPitFightWinCount() >=1)
		{
			EventLogger.logEvent("Complete First PitFight");
			PlayerDataMgr.Instance.SetEventFlag(TutorialEventFlag.CompleteFirstPitFight, true);
		}
	}
	
    private void OnlyUseButton_A()
    {
        // Restricts the controller to key index 0. Each step calls this before its dialog and
        // lifts it with ControllerMgr.CloseKeyFilter in its last callback.
        ControllerMgr.SetKeyFilter(new List<int> { 0 });
    }

    private void OnDisable()
    {
        ScreenMap.screenMapClose -= PitFightBeginner;
    }


    private void PitFightBeginner()
    {
        // The beginner pit-fight tutorial sits outside Show's chain: it starts on any map close as
        // long as its mark is not over.
        if (!ScriptMarkMgr.IsOver(ScriptMark.PitFightBeginner))
        {
            // Invoke finds the method by this name string, so renaming the target method without
            // updating the string silently stops it from running; the same holds for every Invoke
            // below.
            Invoke("PitFightBeginnerTutorial", 0f);
            return;
        }
    }

    private void LockAllKeys()
    {
        ControllerMgr.SetKeyFilterExcludeAll();
    }

    private void UnlockAllKeys()
    {
        ControllerMgr.CloseKeyFilter();
    }

    private void Show()
    {
		// All keys are locked while a step is chosen. If no step matches, UnlockAllKeys at the end
		// releases them; otherwise the chosen tutorial narrows the filter to key 0.
		LockAllKeys();

        // Steps are checked in fixed priority: tournament, boss-fight unlock, first boss loss,
        // first boss win, pit-fight veteran. Only the first pending one runs and the rest wait for
        // a later Show. For example, with both the tournament and veteran flags set and neither
        // mark over, only the tournament tutorial opens now.
        if (!ScriptMarkMgr.IsOver(ScriptMark.TournamentFight) && PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Tournament_Fight))
        {
            isShowTutorial = true;
            // The opponent-screen default changes with the step: tournament here, medium pit fight
            // for the first boss win and hard pit fight for the veteran step.
            ScreenOpponentMgr.SetDefaultOpponentType(ScreenOpponentMgr.FightType.TOURNAMENT);
            Invoke("TournamentFightTutorialPart1", 0f);
            return;
        }

        if (!ScriptMarkMgr.IsOver(ScriptMark.UnlockBossFight) && PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.UnlockBossFight))
        {
            isShowTutorial = true;
            selectBossFight = true;
            Invoke("UnlockBossFight", 0f);
            return;
        }
        if (!ScriptMarkMgr.IsOver(ScriptMark.FirstBossFightLose) && PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.FirstBossFightLose) )
        {
            isShowTutorial = true;
            Invoke("LoseFirstBossFight", 0f);
            return;
        }
        if (!ScriptMarkMgr.IsOver(ScriptMark.FirstBossFightWin) && PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.FirstBossFightWin))
        {
            ScreenOpponentMgr.SetDefaultOpponentType(ScreenOpponentMgr.FightType.PIT_FIGHT, PitFightDifficultyController.Difficulty.Medium);
            isShowTutorial = true;
            Invoke("WinFirstBossFight", 0f);
            return;
        }
        if (!ScriptMarkMgr.IsOver(ScriptMark.PitFightVeteran) && PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.PitFight_Veteran))
        {
            ScreenOpponentMgr.SetDefaultOpponentType(ScreenOpponentMgr.FightType.PIT_FIGHT, PitFightDifficultyController.Difficulty.Hard);
            isShowTutorial = true;
            Invoke("PitFightVeteranTutorial", 0f);
            return;
        }

        UnlockAllKeys();
    }

    /// <summary>
    /// First of two beginner dialogs. Its completion callback, BeginnerCallBack1, opens the second,
    /// which carries the arrowObjSize[0] arrow and the finish hook.
    /// </summary>
    private void PitFightBeginnerTutorial()
    {
        OnlyUseButton_A();
        List<string> ls = new List<string>();
        ls.Add(Localization.Localize("PitFight_Beginner_01"));
        ShowTutorialDialogMgr.CreateDialog(
                                        DialogTutorialIntroduce.TutorialDialogType.sponsor,
                                        ls,
                                        0f,
                                        -0.6f,
                                        true,
                                        false,
                                        270,
										0.5f,
										0.9f,
                                        BeginnerCallBack1,
										true
										);
    }

    private void BeginnerCallBack1()
    {
        List<string> ls = new List<string>();
        ls.Add(Localization.Localize("PitFight_Beginner_02"));
        ShowTutorialDialogMgr.CreateDialog(
                                        DialogTutorialIntroduce.TutorialDialogType.sponsor,
                                        ls,
                                        0f,
                                        -0.6f,
                                        true,
                                        true,
                                        270,
										0.5f,
                                        0.9f,
                                        BeginnerCallBack,
                                        OnTutorialFinished,
                                        true,
										arrowObjSize[0]
      );
    }

    /// <summary>
    /// Ends the beginner tutorial. Marking PitFightBeginner over stops later map closes from
    /// starting it again.
    /// </summary>
    private void BeginnerCallBack()
    {
        isShowTutorial = false;
		ControllerMgr.CloseKeyFilter();
        SetScriptMarkOver(ScriptMark.PitFightBeginner);
    }

    /// <summary>
    /// Reached only from WinFirstBossFightCallBack, not from Show; it shows two localized lines in
    /// one dialog.
    /// </summary>
    private void PitFightProfessionalTutorial()
    {
        OnlyUseButton_A();

        List<string> ls = new List<string>();
        ls.Add(Localization.Localize("PitFight_Professional_01"));
        ls.Add(Localization.Localize("PitFight_Professional_02"));
        ShowTutorialDialogMgr.CreateDialog(
                                        DialogTutorialIntroduce.TutorialDialogType.sponsor,
                                        ls,
                                        0f,
                                        -0.3f,
                                        true,
                                        true,180,
										0.95f,
                                        -0.23f,
                                        ProfessionalCallBack,
                                        OnTutorialFinished
  );
    }

    private void ProfessionalCallBack()
    {
        isShowTutorial = false;
		ControllerMgr.CloseKeyFilter();
        SetScriptMarkOver(ScriptMark.PitFightProfessional);
    }

    private void PitFightVeteranTutorial()
    {
        OnlyUseButton_A();

        List<string> ls = new List<string>();
        ls.Add(Localization.Localize("PitFight_Veteran_01"));
        ls.Add(Localization.Localize("PitFight_Veteran_02"));
        ShowTutorialDialogMgr.CreateDialog(
                                        DialogTutorialIntroduce.TutorialDialogType.sponsor,
                                        ls,
                                        0f,
                                        -0.3f,
                                        true,
                                        true,
                                        180,
										0.95f,
                                        -0.3f,
                                        VeteranCallBack,
                                        OnTutorialFinished
  );
    }

    /// <summary>
    /// Besides the usual clean-up, the veteran step is the only one that notifies the instance
    /// callBack.
    /// </summary>
    private void VeteranCallBack()
    {
        isShowTutorial = false;
        ControllerMgr.CloseKeyFilter();
        SetScriptMarkOver(ScriptMark.PitFightVeteran);
        if(callBack != null)
        {
            callBack();
        }
    }

    /// <summary>
    /// The tournament tutorial is two dialogs in sequence. Part 1 points the arrowObjSize[1] arrow,
    /// and its callback opens part 2, whose callback ends the step.
    /// </summary>
    private void TournamentFightTutorialPart1()
    {
        OnlyUseButton_A();

        List<string> ls = new List<string>();
        ls.Add(Localization.Localize("TournamentFight_01"));
        ShowTutorialDialogMgr.CreateDialog(
                                        DialogTutorialIntroduce.TutorialDialogType.sponsor,
                                        ls,
                                        0f,
                                        -0.65f,
                                        true,
                                        true,
                                        270,
										0.5f,
                                        0.9f,
                                        TournamentFightTutorialPart1CallBack,
                                        true,
										arrowObjSize[1]
        );
    }

    private void TournamentFightTutorialPart1CallBack()
    {
        TournamentFightTutorialPart2();
    }

    private void TournamentFightTutorialPart2()
    {
        List<string> ls = new List<string>();
        ls.Add(Localization.Localize("TournamentFight_02"));
        ShowTutorialDialogMgr.CreateDialog(
                                        DialogTutorialIntroduce.TutorialDialogType.sponsor,
                                        ls,
                                        0f,
                                        -0.6f,
                                        true,
                                        true,
                                        270,
										0.95f,
                                        0f,
                                        TournamentFightTutorialPart2CallBack,
                                        OnTutorialFinished
        );
    }


    private void TournamentFightTutorialPart2CallBack()
    {
        isShowTutorial = false;
		ControllerMgr.CloseKeyFilter();
        SetScriptMarkOver(ScriptMark.TournamentFight);
    }

    private void UnlockBossFight()
    {
        OnlyUseButton_A();

        List<string> ls = new List<string>();
        ls.Add(Localization.Localize("BossFight_01"));
        ShowTutorialDialogMgr.CreateDialog(
                                        DialogTutorialIntroduce.TutorialDialogType.sponsor,
                                        ls,
                                        0f,
                                        -0.26f,
                                        true,
                                        true,
                                        90,
										0.5f,
                                        -0.9f,
                                        UnlockBossFightCallBack,
                                        OnTutorialFinished,
                                        true,
										arrowObjSize[2]
        );
    }

    private void UnlockBossFightCallBack()
    {
        isShowTutorial = false;
		ControllerMgr.CloseKeyFilter();
        SetScriptMarkOver(ScriptMark.UnlockBossFight);
        // Cleared after the mark is set, so selectBossFight is false again once the unlock dialog
        // finishes.
        selectBossFight = false;
    }

    /// <summary>
    /// No finish hook is passed here; WinFirstBossFightCallBack decides how to continue.
    /// </summary>
    private void WinFirstBossFight()
    {
        OnlyUseButton_A();

        List<string> ls = new List<string>();
        ls.Add(Localization.Localize("WinFirstBossFight_01"));
        ShowTutorialDialogMgr.CreateDialog(
                                        DialogTutorialIntroduce.TutorialDialogType.sponsor,
                                        ls,
                                        0f,
                                        -0.6f,
                                        true,
                                        false,
                                        90,
										0.95f,
                                        -0.24f,
                                        WinFirstBossFightCallBack
        );
    }

    private void WinFirstBossFightCallBack()
    {
		// The key filter is released and the mark set before any chaining.
		// PitFightProfessionalTutorial then narrows the filter to key 0 again, and isShowTutorial
		// stays true until ProfessionalCallBack clears it.
		ControllerMgr.CloseKeyFilter();

        SetScriptMarkOver(ScriptMark.FirstBossFightWin);

		// Chains straight into the professional pit-fight tutorial if its mark is not over. The
		// flag test repeats the condition Show used to get here.
		if (!ScriptMarkMgr.IsOver(ScriptMark.PitFightProfessional) && PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.FirstBossFightWin))
        {
            selectPitFight = true;
            PitFightProfessionalTutorial();
        }
    }

    /// <summary>
    /// Shown after losing the first boss fight: a single dialog with no finish hook, ended by
    /// LoseFirstBossFightCallBack.
    /// </summary>
    private void LoseFirstBossFight()
    {
        OnlyUseButton_A();

        List<string> ls = new List<string>();
        ls.Add(Localization.Localize("LoseFirstBossFight_01"));
        ShowTutorialDialogMgr.CreateDialog(
                                        DialogTutorialIntroduce.TutorialDialogType.sponsor,
                                        ls,
                                        0f,
                                        -0.6f,
                                        true,
                                        false,
                                        90,
										0.95f,
                                        -0.24f,
                                        LoseFirstBossFightCallBack
        );
    }

    private void LoseFirstBossFightCallBack()
    {
        isShowTutorial = false;
        ControllerMgr.CloseKeyFilter();
        SetScriptMarkOver(ScriptMark.FirstBossFightLose);
    }


    void SetScriptMarkOver(ScriptMark mark)
    {
        ScriptMarkMgr.SetOver(mark);
    }

    /// <summary>
    /// Forwards to the static onTutorialFinished hook. Null is checked at call time, so subscribers
    /// can be set or removed between dialogs.
    /// </summary>
    private void OnTutorialFinished()
    {
        if (onTutorialFinished != null)
        {
            onTutorialFinished();
        }
    }

    /// <summary>
    /// Static check that needs no instance. It mirrors Show's conditions plus the professional step
    /// that a first boss win chains into, and leaves out the beginner pit fight. Order does not
    /// change the result because any match returns true. For example, with the FirstBossFightWin
    /// flag set, its mark over and the PitFightProfessional mark not over, only the last check
    /// matches and the result is true.
    /// </summary>
    public static bool CheckUnfinishedTutorial()
    {
        PlayerDataMgr dataMgr = PlayerDataMgr.Instance;

        if (!ScriptMarkMgr.IsOver(ScriptMark.FirstBossFightLose) && dataMgr.GetEventFlag(TutorialEventFlag.FirstBossFightLose))
        {
            return true;
        }

        if (!ScriptMarkMgr.IsOver(ScriptMark.FirstBossFightWin) && dataMgr.GetEventFlag(TutorialEventFlag.FirstBossFightWin))
        {
            return true;
        }

        if (!ScriptMarkMgr.IsOver(ScriptMark.UnlockBossFight) && dataMgr.GetEventFlag(TutorialEventFlag.UnlockBossFight))
        {
            return true;
        }

        if (!ScriptMarkMgr.IsOver(ScriptMark.TournamentFight) && dataMgr.GetEventFlag(TutorialEventFlag.Tournament_Fight))
        {
            return true;
        }

        if (!ScriptMarkMgr.IsOver(ScriptMark.PitFightVeteran) && dataMgr.GetEventFlag(TutorialEventFlag.PitFight_Veteran))
        {
            return true;
        }
		
		if (!ScriptMarkMgr.IsOver(ScriptMark.PitFightProfessional) && dataMgr.GetEventFlag(TutorialEventFlag.FirstBossFightWin))
        {
            return true; 
        }
		
        return false;
    }
}
