/*
 * Decides which skill tutorial, if any, to show on the opponent screen, and then shows it as a
 * two-part dialog. StartOpponentSkillTutorial runs only while TutorialConller reports tutorial
 * mode. CheckForTutorial checks the player's event flags and script marks, picks a message key
 * into the static m_messagesPrefix, and points the lab switch button at the matching screen.
 * StartTutorial then shows the dialog at once, or, while ClassDivsionOneTutorial still has
 * unfinished work, subscribes to its finish event and shows the dialog later with the same stored
 * key. While the dialog runs, the lab background is greyed out and the controller keys are
 * limited, first to A and then, on the last message, to B.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class SkillOpponentTutorial : MonoBehaviour {

	/// <summary>
	/// Localization key prefixes. GetMessageList expands a prefix into a list of messages, and when
	/// that list is empty the key itself is localized as the single message.
	/// </summary>
	const string GENE_OPPONENT_MESSAGE = "Tutorial_GeneOpponentMessage";
	const string COMBO_OPPONENT_MESSAGE = "Tutorial_ComboOpponentMessage";
	const string SPECIAL_OPPONENT_MESSAGE = "Tutorial_SpecialOpponentMessage";

	/// <summary>
	/// Set by CheckForTutorial and read later by StartTutorial or DelayShowMessageDialog. Because
	/// it is static, the deferred path shows whatever key the most recent check stored.
	/// </summary>
	static string m_messagesPrefix;
	/// <summary>
	/// Run by CallBack when the dialog sequence ends, but only when it has been set.
	/// </summary>
	static Action m_callBack = null;

	/// <summary>
	/// Assigned in Awake, so Instance stays null until some instance has awakened, and the last one
	/// to awake replaces any earlier one.
	/// </summary>
	static SkillOpponentTutorial m_instance;

	public static SkillOpponentTutorial Instance {
		get
		{
			return m_instance;
		}
	}

	public void Awake()
	{
		m_instance = this;
	}


	/// <summary>
	/// 开始对手界面的技能教学
	/// </summary>
	public void StartOpponentSkillTutorial() {
		// Outside tutorial mode nothing is reset and nothing is shown.
		if (!TutorialConller.Instance.tutorial)
			return;

		// Cleared first so that a failed check does not leave a stale key from an earlier call.
		m_messagesPrefix = string.Empty;
		if (!CheckForTutorial()) {
			return;
		}

		StartTutorial();
	}

	/// <summary>
	/// Returns true only when a skill tutorial should start, and in that case it has already set
	/// m_messagesPrefix and the lab switch. Any other tutorial that has begun but whose script mark
	/// is not over blocks the check. After that, Special, Combo and Gene are checked in that order,
	/// so a higher tier wins.
	/// </summary>
	private bool CheckForTutorial() {
        // Removes any subscription left by an earlier call; StartTutorial adds at most one back,
        // so repeated calls never stack handlers.
        ClassDivsionOneTutorial.onTutorialFinished -= OnClassDivisionTutorialFinished;
        var playerData = PlayerDataMgr.Instance;
		//如果挑战AI的tip教学没开始/没结束
        if (playerData.GetEventFlag(TutorialEventFlag.ChallengeFightTutorial) && !ScriptMarkMgr.IsOver(ScriptMark.ClassDivsionTwoTutorial)) {
			return false;
		}
		//如果选手排行榜教学没开始/没结束
		if (playerData.GetEventFlag(TutorialEventFlag.LeaderBoardToturial) && !ScriptMarkMgr.IsOver(ScriptMark.TutorialLeaderBoardOpponentScreen)) {
			return false;
		}
		//如果任务的教学没开始/没结束
		if (playerData.GetEventFlag(TutorialEventFlag.MissionTutorialStart) && !ScriptMarkMgr.IsOver(ScriptMark.TutorialMission)) {
			return false;
		}

        if (playerData.GetEventFlag(TutorialEventFlag.SocialToturial) && !ScriptMarkMgr.IsOver(ScriptMark.TutorialSocialSettingScreen))
        {
            return false;
        }

        if (playerData.GetEventFlag(TutorialEventFlag.FirstBeatAlphaBoss) && !ScriptMarkMgr.IsOver(ScriptMark.BetaFirstOverView))
        {
            return false;
        }

        CharacterDataWrapper characterDataWrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        SkillTree skillTree = characterDataWrapper.skillTree;

        //如果Special技能树已装备，或Special已激活，则不继续 
        SkillNode specialSkillNode = skillTree.GetNodeByIndex(2);
        // This return comes before the Combo and Gene checks, so once Special is equipped or
        // active, no skill tutorial of any tier is shown.
        if (playerData.GetEventFlag(TutorialEventFlag.SkillTree_Special_Equipped) ||
			(specialSkillNode != null && specialSkillNode.IsActive()))
		{
			return false;
		}

        //开启Special教学
        if (playerData.GetEventFlag(TutorialEventFlag.SkillSpecial))
		{

            //Combo是否已激活
            SkillNode comboSkillNode = skillTree.GetNodeByIndex(1);
            //如果Combo未激活， 或者 Combo可激活节点数小于1
            if (comboSkillNode == null || !comboSkillNode.IsActive() || skillTree.SkillPoint <= 0) {
				// Reached when the Combo node is missing or inactive, or when there are no skill
				// points (for example SkillPoint 0). Because the Special flag is set, the method
				// stops here instead of falling through to Combo or Gene.
				return false;
			}

            m_messagesPrefix = SPECIAL_OPPONENT_MESSAGE;

            // Special and Combo both send the lab button to the skill tree screen, while Gene
            // sends it to the character view.
            SetLabParameter(ResearchType.SPECIALS);

			return true;
		}

        //如果Combo技能树已装备，或Combo已激活，则不继续
        SkillNode comboSkillNodetwo = skillTree.GetNodeByIndex(1);
        // Only reached when the Special flag is not set. Combo uses the same equipped-or-active
        // gate as Special above.
        if (playerData.GetEventFlag(TutorialEventFlag.SkillTree_Combo_Equipped) ||
            (comboSkillNodetwo != null && comboSkillNodetwo.IsActive()))
        {
			return false;
		}

        //开启Combo教学
        if (playerData.GetEventFlag(TutorialEventFlag.SkillCombo))
		{
            //Gene是否已激活
            SkillNode geneSkillNode = skillTree.GetNodeByIndex(0);
            //如果Gene未激活， 或者 可激活节点数小于1
            if (geneSkillNode == null || !geneSkillNode.IsActive()|| skillTree.SkillPoint <= 0) {
				// The Combo tutorial needs Gene active and at least one spare skill point.
				// Otherwise the Combo flag ends the check here, without trying Gene.
				return false;
			}

			m_messagesPrefix = COMBO_OPPONENT_MESSAGE;

			SetLabParameter(ResearchType.COMBOS);

			return true;
		}

        //如果Gene技能树已装备，或Gene已激活，则不继续
        SkillNode geneSkillNodetwo = skillTree.GetNodeByIndex(0);
        // Gene is the lowest tier. Beyond this gate and its flag, it needs no earlier node and no
        // skill point.
        if (playerData.GetEventFlag(TutorialEventFlag.SkillTree_Gene_Equipped) ||
        (geneSkillNodetwo != null && geneSkillNodetwo.IsActive()))
		{
			return false;
		}

        //开启Gene教学
        if (playerData.GetEventFlag(TutorialEventFlag.SkillGene))
		{
			m_messagesPrefix = GENE_OPPONENT_MESSAGE;

			SetLabParameter(ResearchType.ATTACK_SEQUENCES);

			return true;
		}

		// No tier flag is set, so nothing is shown and m_messagesPrefix stays empty.
		return false;
	}

	private void StartTutorial() {
        // While ClassDivsionOneTutorial still has unfinished work, the dialog is deferred until
        // that tutorial's finish event fires.
        if (ClassDivsionOneTutorial.CheckUnfinishedTutorial()) {
            ClassDivsionOneTutorial.onTutorialFinished += OnClassDivisionTutorialFinished;
            return;
        }

        ShowMessageDialog(m_messagesPrefix);
    }

    /// <summary>
    /// Handler for ClassDivsionOneTutorial.onTutorialFinished. It stays subscribed while work
    /// remains and unsubscribes only once CheckUnfinishedTutorial reports none. After that, the
    /// dialog is shown after a 0.005-second Invoke delay.
    /// </summary>
    public void OnClassDivisionTutorialFinished() {
        if (ClassDivsionOneTutorial.CheckUnfinishedTutorial())
            return;

        ClassDivsionOneTutorial.onTutorialFinished -= OnClassDivisionTutorialFinished;

        //限制时间，以避免UI Touch事件冲突
        Invoke("DelayShowMessageDialog", 0.005f);
    }

    /// <summary>
    /// Called by name through MonoBehaviour.Invoke, so renaming this method silently breaks the
    /// delayed dialog.
    /// </summary>
    private void DelayShowMessageDialog() {
        ShowMessageDialog(m_messagesPrefix);
    }

    private void ShowMessageDialog(string messagesPrefix)
    {
        // If the tutorial dialog object is already active, this call is dropped and no second
        // sequence starts.
        if (DialogTutorialIntroduce.Instance != null && DialogTutorialIntroduce.Instance.gameObject.activeSelf)
            return;

        // Example: three strings from GetMessageList make the first two the opening entry and the
        // third the last entry. No strings at all make the localized key the only message, so only
        // the last entry is built.
        List<string> messages = TutorialOpponentDivision.GetMessageList(messagesPrefix);

        int length = messages.Count;

        if (length == 0)
        {
            messages.Add(Localization.Localize(messagesPrefix));
            length = messages.Count;
        }

        List<string> lastMessage = new List<string>();
        // After the fallback, messages holds at least one string here, so lastMessage always
        // receives exactly one string.
        if (messages.Count >= 1)
        {
            lastMessage.Add(messages[length - 1]);
            messages.RemoveAt(length - 1);
        }

        List<DialogTutorialIntroduce.TutorialDialogMessage> dialogIntroduceMessages = new List<DialogTutorialIntroduce.TutorialDialogMessage>();

        // The main dialog and the arrow on the lab background form one position list, and both
        // dialog entries share it.
        DialogTutorialIntroduce.TutorialDialogElementPosition dialogMainPosition = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0f, -0.6f, true, 0f);

        DialogTutorialIntroduce.TutorialDialogElementPosition arrowPosition = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.Arrow, ScreenOpponentMgr.Instance.toLabBackground.gameObject, UIAnchor.Side.Top, 0.3f, -2.5f, true, 90f);

        List<DialogTutorialIntroduce.TutorialDialogElementPosition> firstMessagePositions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
        firstMessagePositions.Add(dialogMainPosition);
        firstMessagePositions.Add(arrowPosition);

        // The grey-out and the A-only key filter are applied before the dialog opens, even when
        // only the last message will be shown.
        FirstSceneViewCallBack();

        // Skipped when the key expanded to a single message, because that message was moved into
        // lastMessage.
        if (messages.Count != 0)
        {
            DialogTutorialIntroduce.TutorialDialogMessage firstDialogMessage = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.sponsor, messages, true, true, false, null);
            firstDialogMessage.positions = firstMessagePositions;
            dialogIntroduceMessages.Add(firstDialogMessage);
        }

        // The last entry carries OnLastMessageShow, which resizes the grey-out and switches the
        // key filter to B.
        DialogTutorialIntroduce.TutorialDialogMessage dialogIntroduceMessage = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.sponsor, lastMessage, false, false, true, OnLastMessageShow);
        dialogIntroduceMessage.positions = firstMessagePositions;
        dialogIntroduceMessages.Add(dialogIntroduceMessage);

        // CallBack is passed to MessageBox as the callback for the whole sequence.
        MessageBox.TutorialIntroduce(dialogIntroduceMessages, CallBack, true);
    }

    private void FirstSceneViewCallBack() {
        // Highlights the lab background and lets only the A key through while the earlier messages
        // are read.
        UIGreyOut.Show(ScreenOpponentMgr.Instance.toLabBackground.gameObject, 0.3f, 10f, new Vector3(4300, 6000, 1), true, UIObjects.UIScreen.Root);

        ControllerMgr.SetKeyFilter(new List<int> { (int)KeyName.A });
    }

    private void OnLastMessageShow() {
        // Highlights the same target as FirstSceneViewCallBack, with a different progress, offset
        // and height, and allows only B.
        UIGreyOut.Show(ScreenOpponentMgr.Instance.toLabBackground.gameObject, 0.3f, -0.8f, new Vector3(4300, 2500, 1), true, UIObjects.UIScreen.Root);

        ControllerMgr.SetKeyFilter(new List<int> { (int)KeyName.B });
    }

    private void CallBack() {
        if (m_callBack != null)
            m_callBack();
    }


    /// <summary>
    /// 设置技能教学的事件
    /// </summary>
    public static void SetSkillTutorialEvent(int aniformLevel) {

        //查看对等级事件是否已存在
        List<int> entryList = SkillPointsLevel.Instance.entryList;
        // The level's position in SkillPointsLevel.entryList selects the tier: the first entry
        // sets SkillGene, the second SkillCombo and the third SkillSpecial. Later entries set
        // nothing. Example: with entryList {5, 10, 20}, level 10 gives index 1 and the Combo flag,
        // and level 7 returns here.
        if (!entryList.Contains(aniformLevel))
            return;

        //设置对事件
        var index = entryList.IndexOf(aniformLevel);

        TutorialEventFlag flag = TutorialEventFlag.None;

        switch (index)
        {
            case 0:
                flag = TutorialEventFlag.SkillGene;
                break;
            case 1:
                flag = TutorialEventFlag.SkillCombo;
                break;
            case 2:
                flag = TutorialEventFlag.SkillSpecial;
                break;
            default:
                break;
        }

        // The flag is written only when it is not already set, so repeated calls for the same
        // level change nothing.
        if (flag != TutorialEventFlag.None && !PlayerDataMgr.Instance.GetEventFlag(flag))
        {
            PlayerDataMgr.Instance.SetEventFlag(flag, true, true);
        }
    }

    /// <summary>
    /// Points the opponent screen's lab switch at the screen for the given tier and sets force. If
    /// the switch is null, nothing changes. A type other than the three listed keeps the current
    /// screen but still gets force set.
    /// </summary>
    void SetLabParameter(ResearchType type)
    {
        ButtonSwitchToNavigationScreen screenLabSwitch = ScreenOpponentMgr.Instance.screenLabSwitch;

        if (screenLabSwitch == null)
            return;

        switch (type)
        {
            case ResearchType.ATTACK_SEQUENCES:
                screenLabSwitch.screen = UIObjects.UIScreen.ViewCharacter;
                break;
            case ResearchType.SPECIALS:
            case ResearchType.COMBOS:
                screenLabSwitch.screen = UIObjects.UIScreen.SkillTrees;
                break;
        }

        screenLabSwitch.force = true;
    }
}
