/*
 * Plays the defeat result screen as a chain of animations driven by a Stateless state machine. The
 * static Show stores the callback, loads the screen asynchronously and passes detail and
 * statistics to the loaded instance. That instance resets the UI and fires Show after 0.2 s. From
 * then on, each state's entry starts a tween, and the tween's completion fires the next trigger.
 * The chain runs: defeat mark, the stored callback, the commit response, mark/badge/panel
 * settling, base XP count, level-by-level XP bar, fight counts, and the continue button. Speed-up
 * is shared with FightResultScreenWin through its static members.
 */
using Stateless;
using UnityEngine;
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class FightResultScreenLose : MonoBehaviour
{
    //==========Actor===========
    public GameObject defeatedMark;
    public Transform defeatedMarkAppearAnchor;
    public Transform defeatedMarkSettleAnchor;
    public CommonEffectCfg defeatedMarkAppear;
    public CommonEffectCfg defeatedMarkSettle;

    public GameObject defeatedBadge;
    public Transform defeatedBadgeAppearAnchor;
    public Transform defeatedBadgeSettleAnchor;
    public CommonEffectCfg defeatedBadgeAppear;

    public GameObject panelBackground;
    public Transform panelBackgroundAppearAnchor;
    public Transform panelBackgroundSettleAnchor;
    public CommonEffectCfg panelBackgroundAppear;

    public UILabel labelDefeatedMsg;
    public CommonEffectCfg labelDefeatedMsgAppear;

    public UILabel labelDamageDealt;
    public CommonEffectCfg labelDamageDealtAppear;

    public GameObject[] FightCount;
    public CommonEffectCfg fightCountAppear;

    public UILabel labelXP;
    public CommonEffectCfg labelXPAppear;

    public UIPanel xpBar;
    public UILabel labelLevel;
    public UISlider sliderXP;
    public UILabel labelLevelXP;
    public CommonEffectCfg xpBarAppear;

    public GameObject continueButton;
    public CommonEffectCfg continueButtonAppear;

    public GameObject slidButton;
    public CommonEffectCfg slidButtonAppear;

    /// <summary>
    /// Static because Show runs before any instance exists; OnCommitFightResult invokes whatever
    /// callback the latest Show stored.
    /// </summary>
    private static Action m_callBack;

    private UIEffectUtil effectUtil;

    #region State Machine
    enum State
    {
        Init,
        DisplayingResult,
        MoveDefeatMark,
        CommitFightResult,
        CaculatingXP,
        AddingXP,
        DisplayingContinue,
        AllDone,
        /// <summary>
        /// No configured transition leads to Fini, so the sequence ends in AllDone.
        /// </summary>
        Fini,
    }

    private enum Trigger
    {
        Error,
        Skip,

        Show,
        DisplayingResultDone,
        CaculatingXPDone,
        AddingXPDone,
        DisplayingContinueDone,
        CommitFightResult,
        MoveDefeatMark,
        MoveDefeatMarkDone,
    }

    private StateMachine<State, Trigger> m_sm;
    #endregion


    public float defeatMarkScale = 1.5f;
    public float defeatMarkMoveDelay = 2f;

    public float fightCountAppearInterval = 0.1f;
    public float fightCountDelay = 0.5f;

    public float labelCaculatingChangeTime = 1f;

    public float xpBarFillTime = 1f;
    public iTween.EaseType xpBarFillMiddleMethod = iTween.EaseType.linear;
    public iTween.EaseType xpBarFillEndMethod = iTween.EaseType.easeOutExpo;
    

    public float valueChangeSpeed = 100f;
    public float valueChangeMaxTime = 5f;

    /// <summary>
    /// These defaults are overwritten by ResetValue when the commit response arrives. The XP bar
    /// animation reads only these fields and never the managers directly.
    /// </summary>
    int m_currentLevel = 12;
    int m_currentXP = 500;
    int m_currentXPMax = 1500;
    int m_targetLevel = 14;
    int m_targetXP = 1000;
    int m_targetXPMax = 2000;
    /// <summary>
    /// m_itemIndex picks the next fight-count item to reveal and m_itemFinishedCount counts
    /// finished reveals. Both return to 0 once every item is done, so a replay starts from the
    /// first item.
    /// </summary>
    int m_itemIndex = 0;
    int m_itemFinishedCount = 0;
    UINavigableScreen m_navScreen;
    
    void Awake()
    {
        m_navScreen = GetComponent<UINavigableScreen>();
        // Navigation input stays suppressed until DisplayingContinue lifts it, and OnDisable
        // suppresses it again.
        m_navScreen.suppress = true;
        InitStateMachine();
    }

    void OnEnable()
    {
        FightMgr.Instance.onCommitFightResponse += OnCimmitFightFinished;
        effectUtil = gameObject.GetComponent<UIEffectUtil>();
        if (effectUtil == null)
        {
            effectUtil = gameObject.AddComponent<UIEffectUtil>();
        }

        ButtonStartFight.isFigthLose = true;
    }

    void OnDisable()
    {
        FightMgr.Instance.onCommitFightResponse -= OnCimmitFightFinished;
        m_navScreen.suppress = true;
    }


    public float debugTimeScale = 1f;
    void Update()
    {
        // A skip only speeds up shared playback through FightResultScreenWin; it never fires a
        // trigger on this state machine.
        if (CanSkip && ControllerMgr.GetButtonUp(AbstractController.BUTTON_X))
        {
            FightResultScreenWin.SpeedUp();
        }
    }

    void OnSkip()
    {
        if (CanSkip)
        {
            FightResultScreenWin.SpeedUp();
        }
    }

    bool CanSkip
    {
        get
        {
            State state = m_sm.State;
            // By elimination, skipping is honoured only in CaculatingXP, while the base XP label
            // is counting, because no configured transition reaches Fini.
            return state != State.Init && 
                state != State.AllDone && 
                state != State.DisplayingContinue && 
                state != State.AddingXP && 
                state != State.MoveDefeatMark &&
                state != State.CommitFightResult &&
                state != State.DisplayingResult;
        }
    }
    public static void Show(FightDetail detail, FightStatisticsMonitor statistics, Action callBack)
    {
        // With no UIObjects there is nothing to load into, so even the callback is left unchanged.
        if (UIObjects.Instance == null)
        {
            return;
        }

        m_callBack = callBack;

        FightResultInfo fri = new FightResultInfo();
        fri.detail = detail;
        fri.statistics = statistics;

        // The FightResultInfo travels as the passby object and comes back in OnScreenLoaded.
        ScreenFactory.Instance.LoadElementAsync(UIObjects.UIScreen.FightDefeated, OnScreenLoaded, fri);
    }

    static void OnScreenLoaded(GameObject screenObj, object passby)
    {
        FightResultInfo fri = passby as FightResultInfo;
        // A missing screen, or a passby of another type, ends the flow silently and the state
        // machine is never started.
        if (screenObj == null || fri == null)
        {
            return;
        }

        FightResultScreenLose instance = screenObj.GetComponent<FightResultScreenLose>();
        if (instance == null)
        {
            return;
        }

        instance.ShowInternally(fri.detail, fri.statistics);
    }

    void ShowInternally(FightDetail detail, FightStatisticsMonitor statistics)
    {

        string charName = InitMonsterObject.FormatToName(detail.character.name);
        int charLevel = detail.character.level;
        labelDefeatedMsg.text = string.Format(Localization.Localize("FightResult_LoseMessage"), charName, charLevel);

        TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.FightDefeated, false);

        ResetAllUI();

        // The message text set above stays invisible, since ResetAllUI sets its alpha to 0, until
        // OnBadgeSettleFinished shows it.
        Invoke("PlayShow", 0.2f);
    }

    void PlayShow()
    {
        m_sm.Fire(Trigger.Show);    
    }


    void InitStateMachine()
    {
        var sm = new StateMachine<State, Trigger>(State.Init);
        // Show is permitted from most later states so that a reused screen can restart at
        // DisplayingResult. Stateless rejects, by throwing, any trigger that the current state
        // does not permit or ignore.
        sm.Configure(State.Init).Ignore(Trigger.Skip).Permit(Trigger.Show, State.DisplayingResult);

        sm.Configure(State.DisplayingResult)
            .OnEntry(OnEntryDisplayingResult)
            .Ignore(Trigger.Skip)
            .Permit(Trigger.DisplayingResultDone, State.CommitFightResult);

        // Entering this state runs the stored callback. The CommitFightResult trigger is fired
        // only from the commit response handler, so that response must arrive while the machine is
        // in this state.
        sm.Configure(State.CommitFightResult)
            .OnEntry(OnCommitFightResult)
            .Permit(Trigger.CommitFightResult, State.MoveDefeatMark)
            .Permit(Trigger.Show, State.DisplayingResult);

        sm.Configure(State.MoveDefeatMark)
            .OnEntry(OnDefeatMarkMoveStart)
            .Ignore(Trigger.Skip)
            .Permit(Trigger.MoveDefeatMarkDone, State.CaculatingXP)
            .Permit(Trigger.Show, State.DisplayingResult);

        sm.Configure(State.CaculatingXP)
            .OnEntry(OnEntryCaculatingXP)
            .Permit(Trigger.CaculatingXPDone, State.AddingXP);

        sm.Configure(State.AddingXP)
            .OnEntry(OnEntryAddingXP)
            .Permit(Trigger.AddingXPDone, State.DisplayingContinue);

        sm.Configure(State.DisplayingContinue).OnEntry(OnEntryDisplayingContinue)
            .Permit(Trigger.DisplayingContinueDone, State.AllDone)
            .Permit(Trigger.Show, State.DisplayingResult);

        sm.Configure(State.AllDone).OnEntry(OnEntryAllDone)
            .Permit(Trigger.Show, State.DisplayingResult);

        m_sm = sm;
    }

    void ResetAllUI()
    {
        // Scale is put back before each showing because MoveDefeatMark rescales the mark.
        defeatedMark.transform.localScale = new Vector3(150, 180, 1);
        UILabel labelLogo = defeatedMark.GetComponent<UILabel>();
        labelLogo.alpha = 0;

        labelDefeatedMsg.alpha = 0;
        labelDamageDealt.alpha = 0;
        labelXP.alpha = 0;
        xpBar.alpha = 0;

        // Every FightCount entry must carry a UIPanel, and later a child named LabelCount with a
        // UILabel.
        foreach (GameObject fightCountItem in FightCount)
        {
            UIPanel fightCountPanel = fightCountItem.GetComponent<UIPanel>();
            fightCountPanel.alpha = 0;
        }

        NGUITools.SetActive(continueButton, false);
        NGUITools.SetActive(slidButton, false);
        NGUITools.SetActive(defeatedMark, false);
        NGUITools.SetActive(defeatedBadge, false);
        NGUITools.SetActive(panelBackground, false);
    }

    void ResetValue()
    {
        RewardMgr rmgr = RewardMgr.Instance;

        // Starting values come from RewardMgr's old level and XP, and targets come from the
        // current character; ContinueToAddExp animates from the first to the second.
        m_currentLevel = rmgr.OldLevel;
        m_currentXP = rmgr.OldExp;
        m_currentXPMax = rmgr.OldExpMax;

        CharacterDataWrapper target = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        m_targetLevel = target.Level;
        m_targetXP = target.Exp;
        m_targetXPMax = target.ExpMax;
    }

    void LabelChangeTo(UILabel label, string format, int valueFrom, int valueTo, float delay, Action onFinished)
    {
        float time = GetValueChangeTime(valueFrom, valueTo);
        LabelAnimation anim = LabelAnimation.Begin(label, format, valueFrom, valueTo, time);
        anim.delay = delay;
        anim.onFinished += onFinished;
    }

    /// <summary>
    /// Same as the overload above, but with a fixed duration instead of one from
    /// GetValueChangeTime.
    /// </summary>
    void LabelChangeTo(UILabel label, string format, int valueFrom, int valueTo, float time, float delay, Action onFinished)
    {
        LabelAnimation anim = LabelAnimation.Begin(label, format, valueFrom, valueTo, time);
        anim.delay = delay;
        anim.onFinished += onFinished;
    }


    void LabelNumberChangeTo(UILabel label, int valueFrom, int valueTo, float time, float delay, Action onFinished)
    {
        LabelAniformNumber anim = LabelAniformNumber.Begin(label, valueFrom, valueTo, time);
        anim.delay = delay;
        anim.onFinished += onFinished;
    }

    void XPBarChangeTo(float rateFrom, float rateTo, float time, iTween.EaseType easeType, string finishCallback)
    {
        // iTween calls OnUpdateLevelXP by name on every update and finishCallback by name on
        // completion, both on this GameObject.
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", rateFrom,
            "to", rateTo,
            "time", time,
            "ignoretimescale", false,
            "easetype", easeType,
            "onupdate", "OnUpdateLevelXP",
            "oncomplete", finishCallback));
    }

    void OnUpdateLevelXP(float xpRate)
    {
        sliderXP.sliderValue = xpRate;
    }

    /// <summary>
    /// Duration grows with the distance at valueChangeSpeed units per second and is capped at
    /// valueChangeMaxTime. Example: 0→250 at 100/s takes 2.5 s, while 0→800 would take 8 s and is
    /// clamped to 5 s.
    /// </summary>
    float GetValueChangeTime(int valueFrom, int valueTo)
    {
        int diff = Mathf.Abs(valueTo - valueFrom);
        float time = diff / valueChangeSpeed;
        time = Mathf.Clamp(time, 0, valueChangeMaxTime);
        return time;
    }

    void StartNumRollingSound()
    {
        SoundEffectConfiguration cfg = UIObjects.Instance.soundsEffectCfg;
        if (cfg.ValueChangeSound == null)
        {
            return;
        }

        // Nothing plays when the config has no value-change sound or when
        // FightResultScreenWin.ShouldPlaySound is false.
        if (FightResultScreenWin.ShouldPlaySound)
        {
            SoundMgr.PlayLoopSound(cfg.ValueChangeSound);
        }
    }

    void StopNumRollingSound()
    {
        SoundEffectConfiguration cfg = UIObjects.Instance.soundsEffectCfg;
        if (cfg.ValueChangeSound == null)
        {
            return;
        }
        SoundMgr.StopLoopSound();
    }

    void OnEntryDisplayingResult()
    {
        // Only the mark is activated now; the badge and background are placed at their appear
        // anchors but stay inactive until MoveDefeatMark.
        NGUITools.SetActive(defeatedMark, true);
        defeatedMark.transform.localPosition = defeatedMarkAppearAnchor.localPosition;
        defeatedBadge.transform.localPosition = defeatedBadgeAppearAnchor.localPosition;
        panelBackground.transform.localPosition = panelBackgroundAppearAnchor.localPosition;

        effectUtil.DoShowUp(defeatedMark, defeatedMarkAppear, OnDefeatAppearFinished, FightResultScreenWin.ShouldPlaySound);

        
    }

    void OnDefeatAppearFinished(UITweener tween)
    {
        m_sm.Fire(Trigger.DisplayingResultDone);
    }

    void OnCimmitFightFinished(GpCommitFightRsp rsp)
    {
        // Targets are read here, on the commit response, and the CommitFightResult trigger follows
        // 0.3 s later.
        ResetValue();
        Invoke("DelayTriggleFightResult", 0.3f);
    }

    void DelayTriggleFightResult()
    {
        m_sm.Fire(Trigger.CommitFightResult);
    }

    void OnDefeatMarkMoveStart()
    {
        NGUITools.SetActive(defeatedBadge, true);
        NGUITools.SetActive(panelBackground, true);

        // The mark's scale and move and the panel move run alongside the badge move. Only the
        // badge move has a completion callback, so it alone advances the sequence.
        UIEffectUtil.DoScaleTo(defeatedMark, defeatedMarkSettle,
            defeatMarkScale, null);

        UIEffectUtil.DoMoveTo(defeatedMark, defeatedMarkSettle,
            defeatedMarkSettleAnchor.localPosition, null);

        UIEffectUtil.DoMoveTo(defeatedBadge, defeatedBadgeAppear,
            defeatedBadgeSettleAnchor.localPosition, OnBadgeSettleFinished);

        UIEffectUtil.DoMoveTo(panelBackground, panelBackgroundAppear,
            panelBackgroundSettleAnchor.localPosition, null);
    }

    void OnBadgeSettleFinished(UITweener tween)
    {
        // The defeat message appears only after the badge has settled, and its completion ends
        // MoveDefeatMark.
        effectUtil.DoShowUp(labelDefeatedMsg.gameObject, labelDefeatedMsgAppear, OnWinMsgAppearFinished, FightResultScreenWin.ShouldPlaySound);
    }

    void OnWinMsgAppearFinished(UITweener tween)
    {
        m_sm.Fire(Trigger.MoveDefeatMarkDone);
    }

    
    void OnEntryDisplayingItems()
    {
        // SpeedUping can still be set by a skip made during CaculatingXP, because RestoreSpeed
        // runs only in AllDone; in that case all counts are written and shown at once. Both paths
        // end by firing AddingXPDone, which moves AddingXP on to DisplayingContinue.
        if (FightResultScreenWin.SpeedUping)
        {
            for (int i = 0; i < FightCount.Length; i++)
            {
                UILabel fightCountString = FightCount[i].transform.FindChild("LabelCount").GetComponent<UILabel>();
                fightCountString.text = FightResultScreenWin.GetFightCount(i) + "";
            }

            foreach (GameObject fightCountItem in FightCount)
            {
                UIPanel fightCountPanel = fightCountItem.GetComponent<UIPanel>();
                fightCountPanel.alpha = 1;
            }


            m_sm.Fire(Trigger.AddingXPDone);
        }
        else
        {
            for (int i = 0; i < FightCount.Length; i++)
            {
                // Item i is scheduled at fightCountDelay + fightCountAppearInterval * (i + 1),
                // which with the defaults gives 0.6 s, 0.7 s, 0.8 s and so on. Each
                // DisplayNextItem call takes the next index in order.
                Invoke("DisplayNextItem", fightCountAppearInterval * (i + 1) + fightCountDelay);
            }
        }
    }

    void DisplayNextItem()
    {
        effectUtil.DoShowUp(FightCount[m_itemIndex], fightCountAppear, OnItemAppearFinished, true);
        m_itemIndex++;
    }

    void OnItemAppearFinished(UITweener tween)
    {
        // The tween's GameObject identifies which item finished, and that item's count then rolls
        // up from 0 over labelCaculatingChangeTime.
        int index = Array.IndexOf(FightCount, tween.gameObject);

        if (index >= 0)
        {
            UILabel fightCountString = FightCount[index].transform.FindChild("LabelCount").GetComponent<UILabel>();
            LabelNumberChangeTo(fightCountString, 0, FightResultScreenWin.GetFightCount(index), labelCaculatingChangeTime, 0f, null);
        }

        m_itemFinishedCount++;
        // The last finished reveal fires the trigger and resets both counters, while its own count
        // may still be rolling.
        if(m_itemFinishedCount >= FightCount.Length)
        {
            m_sm.Fire(Trigger.AddingXPDone);
            m_itemIndex = 0;
            m_itemFinishedCount = 0;
            return;
        }        
    }

    void OnCommitFightResult()
    {
        if (m_callBack != null)
        {
            m_callBack();
        }
    }

    void OnEntryCaculatingXP()
    {
        labelXP.text = string.Format(Localization.Localize("FightResult_XP"), 0);
        effectUtil.DoShowUp(labelXP.gameObject, labelXPAppear, OnLabelXPAppearFinished, FightResultScreenWin.ShouldPlaySound);
    }

    void OnDamageDealtAppearFinished(UITweener tween)
    {
        labelXP.text = string.Format(Localization.Localize("FightResult_XP"), 0);
        effectUtil.DoShowUp(labelXP.gameObject, labelXPAppear, OnLabelXPAppearFinished, FightResultScreenWin.ShouldPlaySound);
    }

    void OnLabelXPAppearFinished(UITweener tween)
    {

        // With no base XP the count is skipped and the state advances at once. Otherwise the label
        // counts from 0 over a speed-derived time, with the rolling sound looping until the count
        // finishes.
        if (RewardMgr.Instance.BaseXP > 0)
        {
            LabelChangeTo(labelXP, Localization.Localize("FightResult_XP"), 0, RewardMgr.Instance.BaseXP, 0f, OnXPCaculatingFinished);
            StartNumRollingSound();
        }
        else
        {
            m_sm.Fire(Trigger.CaculatingXPDone);
        }
    }

    void OnXPCaculatingFinished()
    {
        StopNumRollingSound();
        m_sm.Fire(Trigger.CaculatingXPDone);
    }

    

    void OnEntryAddingXP()
    {
        CharacterDataWrapper current = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        
        labelLevel.text = string.Format(Localization.Localize("FightResult_Level"), m_currentLevel);
        // An ExpMax of 0 on the current character means max level; otherwise the label shows the
        // XP left to the next level, for example 1500 − 500 = 1000.
        labelLevelXP.text = current.ExpMax == 0 ? Localization.Localize("FightResult_MAXLevel") : string.Format(Localization.Localize("FightResult_XPToNext"), m_currentXPMax - m_currentXP);

        effectUtil.DoShowUp(xpBar.gameObject, xpBarAppear, OnXPBarAppearFinished, FightResultScreenWin.ShouldPlaySound);
    }

    void OnXPBarAppearFinished(UITweener tween)
    {
        // The remaining-XP label is hidden while the bar fills, and AddingXPFinished shows it
        // again with the target values.
        labelLevelXP.alpha = 0;
        ContinueToAddExp();
    }

    void ContinueToAddExp()
    {
        float xpRateBegin = 0f;
        float xpRateEnd = 0f;
        iTween.EaseType easeType;

        CharacterDataWrapper current = PlayerDataMgr.Instance.CurrentCharacterWrapper;        
        if (current.ExpMax == 0)
        {
            sliderXP.sliderValue = 1;
            AddingXPFinished();
            return;
        }

        // Example: current level 12 at 500/1500 and target level 14 at 1000/2000. The bar fills
        // 0.33→1 in about 0.67 s, then OnCompleteAddXPToLevel moves to 13 at 0 XP and fills 0→1.
        // At 14 it fills 0→0.5 with the end ease.
        if (m_currentLevel < m_targetLevel)
        {
            xpRateBegin = (float)m_currentXP / (float)m_currentXPMax;
            xpRateEnd = 1;
            easeType = xpBarFillMiddleMethod;
        }
        else if (m_currentLevel == m_targetLevel)
        {
            // At the same level with no XP gained, the bar is set directly and nothing animates.
            if (m_currentXP >= m_targetXP)
            {
                sliderXP.sliderValue = (float)m_currentXP / (float)m_currentXPMax;
                AddingXPFinished();
                return;
            }

            // On the final level both ends are divided by the target max, because that level's bar
            // belongs to the target.
            xpRateBegin = (float)m_currentXP / (float)m_targetXPMax;
            xpRateEnd = (float)m_targetXP / (float)m_targetXPMax;
            easeType = xpBarFillEndMethod;
        }
        else
        {
            AddingXPFinished();
            return;
        }

        xpRateBegin = Mathf.Clamp(xpRateBegin, 0f, 1f);
        xpRateEnd = Mathf.Clamp(xpRateEnd, 0f, 1f);

        // After clamping, a start above the end is not animated at all.
        if (xpRateBegin > xpRateEnd)
        {
            AddingXPFinished();
            return;
        }

        // Fill time is proportional to the share of the bar covered, so a full bar takes
        // xpBarFillTime.
        XPBarChangeTo(xpRateBegin, xpRateEnd, (xpRateEnd - xpRateBegin) * xpBarFillTime, easeType, "OnCompleteAddXPToLevel");
    }

    void OnCompleteAddXPToLevel()
    {
        if (m_currentLevel < m_targetLevel)
        {
            m_currentLevel++;
            labelLevel.text = string.Format(Localization.Localize("FightResult_Level"), m_currentLevel);
            // Each new level starts from an empty bar.
            m_currentXP = 0;
            ContinueToAddExp();
        }
        else
        {
            AddingXPFinished();
        }
    }

    void AddingXPFinished()
    {
        CharacterDataWrapper current = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        labelLevelXP.text = current.ExpMax == 0 ? Localization.Localize("FightResult_MAXLevel") : string.Format(Localization.Localize("FightResult_XPToNext"), m_targetXPMax - m_targetXP);
        labelLevelXP.alpha = 1;

        // Fight counts are revealed only after XP is finished, still within the AddingXP state.
        OnEntryDisplayingItems();
    }

    void OnEntryDisplayingContinue()
    {
        // Input is unsuppressed only now, once the continue button is about to appear.
        m_navScreen.SetSuppress(false);

        ShowDialogBossFightLose();

        NGUITools.SetActive(continueButton, true);
        effectUtil.DoShowUp(continueButton, continueButtonAppear, OnContinueButtonAppearFinished, FightResultScreenWin.ShouldPlaySound);
    }

    void OnContinueButtonAppearFinished(UITweener tween)
    {
        m_sm.Fire(Trigger.DisplayingContinueDone);
    }

    public static void ShowDialogBossFightLose()
    {

        // The dialog shows only for a boss opponent and only when the dialog-tag check passes. It
        // receives the last entry of that class division's boss list together with the opponent
        // that was fought.
        OpponentInfo target = FightMgr.Instance.OpponentInfo;
        if (!target.isBoss)
        {
            return;
        }

        // 是否是第一次进入
        if (!BossFightDialogTagMgr.CheckDefeatBossDialogTag(target.classDivision))
        {
            return;
        }

        List<OpponentInfo> bossOpponents = OpponentMgr.Instance.GetBossOpponentList(target.classDivision);
        if (bossOpponents == null || bossOpponents.Count == 0)
        {
            return;
        }
        OpponentInfo boss = bossOpponents[bossOpponents.Count - 1];

        TUIScreenMgr.Instance.PopUpScreen(UIObjects.UIScreen.DialogBossFightLose, true);
        GameObject screenObj = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.DialogBossFightLose, true);
        if (screenObj == null)
        {
            return;
        }

        FightBossLose uiScreen = screenObj.GetComponent<FightBossLose>();
        if (uiScreen == null)
        {
            return;
        }

        uiScreen.SetInfo(boss, target);
    }

    void OnEntryAllDone()
    {
       
        // Ends any shared speed-up started by a skip and, when a music manager exists, switches
        // back to the screen's background music.
        FightResultScreenWin.RestoreSpeed();
        if (BackgroundMusicMgr.Instance != null)
        {
            BackgroundMusicMgr.Instance.PlayScreenBackgroundMusic();
        }
    }
}
