/*
 * Plays the post-fight victory screen as a Stateless state machine whose states run NGUI show-up
 * and tween effects one after another. The static Show loads the screen asynchronously,
 * ShowInternally hides every widget, and the Show trigger starts the chain. From there, completion
 * callbacks mostly fire the trigger for the next state: result mark, fight-result commit (which
 * waits for FightMgr's response event), victory mark move, XP, rank, credits, fight statistics,
 * sponsor components, then the continue button. Reward data is read from RewardMgr and
 * PlayerDataMgr only once the commit response arrives. A controller press during the calculation
 * states raises Time.timeScale, so scaled-time delays and tweens finish faster and effect sounds
 * are muted until AllDone restores normal speed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Stateless;

using com.belnera.smash.proto;

public class FightResultScreenWin : MonoBehaviour
{
	/// <summary>
	/// Declaration order is not run order; InitStateMachine wires Init, DisplayingResult,
	/// CommitFightResult, MoveVictoryMark, CaculatingXP, CaculatingRank, CaculatingCredit,
	/// DisplayingItems, DisplayingComponents, DisplayingContinue, AllDone. Fini is never
	/// configured.
	/// </summary>
	enum State
	{
		Init,
		
		  			DisplayingResult,
		  				MoveVictoryMark,
		  						CommitFightResult,
		  			CaculatingRank,
		CaculatingXP,
		  			CaculatingCredit,
		  				DisplayingItems,
		  						DisplayingComponents,
		  						DisplayingContinue,
		  				AllDone,
		
		Fini,
	}
	
	/// <summary>
	/// Most triggers are "done" signals fired from animation callbacks. CommitFightResult can come
	/// either from the victory mark callback or from the server response, and only the
	/// CommitFightResult state permits it.
	/// </summary>
	enum Trigger
	{
		Error,
		
		Skip,
		
		Show,
		DisplayingResultDone,
		CommitFightResult,
			MoveVictoryMark,
			MoveVictoryMarkDone,
			
			CaculatingRankDone,
				CaculatingXPDone,
					CaculatingCreditDone,
				
			DisplayingItemsDone,
				DisplayingComponentsDone,
					DisplayingContinueDone,
	}
	
	/// <summary>
	/// Built in Awake. Its current state also decides whether skipping is allowed, through CanSkip.
	/// </summary>
	StateMachine<State, Trigger> m_sm;
	
	float m_damageTakenRate;
	#region Rank
	/// <summary>
	/// The rank, XP and component values below are replaced by ResetValue when the commit response
	/// arrives; the animations read them only after that.
	/// </summary>
	FightRank m_rank = FightRank.B;
	#endregion
	
	#region XP
	int m_currentLevel = 12;
	int m_currentXP = 500;
	int m_currentXPMax = 1500;
	int m_targetLevel = 14;
	int m_targetXP = 1000;
	int m_targetXPMax = 2000;
	#endregion
	
	#region Component
	/// <summary>
	/// Set from RewardMgr.ItemCount in ResetItems. It picks the component anchors in
	/// OnCimmitFightFinished and decides between active and crossed items in ActiveNextItem.
	/// </summary>
	int m_rewardedItemCount = 3;
	/// <summary>
	/// Capped at 4 by ResetComponents, because that method stores components.Length back into it.
	/// </summary>
	int m_validComponentCount = 4;
	#endregion
	
	
	const float NORMAL_TIME_SCALE = 1.0f;
	/// <summary>
	/// Assigned to Time.timeScale as a float. ShouldPlaySound compares against exactly 1, so every
	/// sped-up effect runs silently.
	/// </summary>
	const int SPEED_UP_TIME_SCALE = 20;
	
	#region Cfgs
	public GameObject victoryMark;
	public Transform victoryMarkAppearAnchor;
	public Transform victoryMarkSettleAnchor;
	public float vectoryMarkScale = 1.5f;
	public CommonEffectCfg victoryMarkAppear;
	public CommonEffectCfg victoryMarkSettle;
	
	public GameObject victoryBadge;
	public Transform victoryBadgeAppearAnchor;
	public Transform victoryBadgeSettleAnchor;
	public CommonEffectCfg victoryBadgeAppear;
	
	public GameObject itemsObject;
	
	public GameObject panelBackground;
	public Transform panelBackgroundAppearAnchor;
	public Transform panelBackgroundSettleAnchor;
	public CommonEffectCfg panelBackgroundAppear;
	
	public UILabel labelWinMsg;
	public Transform labelComponent;
	public Transform labelComponentAppearAnchor;
	public Transform labelComponentNoneItemAppearAnchor;
	public CommonEffectCfg labelWinMsgAppear;

	public UISprite damageBlaskBackground;
	public UILabel labelDamageDealt;
	public CommonEffectCfg labelDamageDealtAppear;
	
	public UILabel labelDamageReceived;
	public UISprite FameIcon;
	public CommonEffectCfg labelDamageReceivedAppear;
	
	public GameObject labelDamages;
	public Transform labelDamagesAppearAnchor;
	public Transform labelDamagesSettleAnchor;
	public CommonEffectCfg labelDamagesMoveAway;
	
	GameObject splatterEffectObj;
	
	public UISprite fightRank;
	public UISprite fightRankSSLeft;
	public UISprite fightRankSSRight;
	public UISprite fightRankSSSLeft;
	public UISprite fightRankSSSMiddle;
	public UISprite fightRankSSSRight;
	public GameObject fightRankSplatter;
	public CommonEffectCfg fightRankAppear_1;
	public CommonEffectCfg fightRankAppear_2;
	
	public UISprite fightRankBackground;
	public CommonEffectCfg fightRankBackgroundAppear;
	public UILabel labelFightRank;
	public CommonEffectCfg labelFightRankAppear;
	
	public UILabel labelCaculating;
	public CommonEffectCfg labelCaculatingAppear;
	public float labelCaculatingChangeTime = 1.0f;
	public UILabel labelXP;
	public CommonEffectCfg labelXPAppear;	
		
	public UIPanel xpBar;
	public float xpCaculateDoneDelay = 0.5f;
	public UILabel labelLevel;
	public UISlider sliderXP;
	public UILabel labelLevelXP;
	public float xpBarFillTotalTime = 2.0f;
	public float xpBarFillTime = 1.0f;
	public iTween.EaseType xpBarFillMiddleMethod = iTween.EaseType.linear;
	public iTween.EaseType xpBarFillEndMethod = iTween.EaseType.easeOutExpo;
	public CommonEffectCfg xpBarAppear;
	
	public UIPanel panelCredit;
	public UILabel labelCreditValue;
	public CommonEffectCfg creditAppear;
	
	public GameObject[] FightCount;	
	public CommonEffectCfg fightCountAppear;
	public float fightCountAppearInterval = 0.1f;
	public float fightCountDelay = 0.5f;

	
	/// <summary>
	/// Reward item widgets built by ResetItems. If no item is rewarded, the array from the previous
	/// run is kept.
	/// </summary>
	GameObject[] items;
	public GameObject itemPrefab;
	public Transform itemsRoot;
	public string itemBGValid = "itemreward_frame_02";
	public string itemBGInvalid = "itemreward_frame_01";
	public CommonEffectCfg itemAppear;
	public float itemAppearInterval = 0.1f;
	public float itemDelay = 0.5f;
	public float itemActivateInterval = 0.1f;
	public GameObject itemActiveEffect;
	public CommonEffectCfg itemActiveEffectBiggerCfg;
	public CommonEffectCfg itemActiveEffectSmallCfg;
	public GameObject itemInactiveEffect;
	
	public UILabel labelComponents;
	public CommonEffectCfg labelComponentsAppear;
	
	GameObject[] components;
	public GameObject componentsPrefab;
	public Transform componentsRoot;
	public Transform componentAppearAnchor;
	public Transform noneItemComponentAppearAnchor;
	public CommonEffectCfg componentAppear;
	public float componentPositionRelativeInterval = 0.22f;
	public float componentAppearInterval = 0.1f;
	
	public GameObject continueButton;
	public CommonEffectCfg continueButtonAppear;
	
	public CommonEffectCfg labelScoreAppear;
	public GameObject labelScoresObj;
	public UILabel labelSore;
	public UIPanel labelScorePanel;
	#endregion
	
	UINavigableScreen m_navScreen;
	UIEffectUtil effectUtil;
	
	/// <summary>
	/// m_itemIndex and m_itemFinishedCount step through the FightCount panels in DisplayingItems.
	/// m_activatedItemCount walks the items array in ActiveNextItem. m_totalItemCount counts
	/// rewarded items whose prototype was found.
	/// </summary>
	int m_itemIndex = 0;
	int m_itemFinishedCount = 0;
	int m_totalItemCount = 0;
	int m_activatedItemCount = 0;
	
	int m_componentIndex = 0;
	int m_displayedComponentCount = 0;
	
	/// <summary>
	/// Units per second used by GetValueChangeTime; valueChangeMaxTime caps the resulting duration.
	/// </summary>
	public float valueChangeSpeed = 100;
	public float valueChangeMaxTime = 5;
	
	//Debug
	public float debugTimeScale = 1f;
	
	/// <summary>
	/// Navigation stays suppressed until OnEntryDisplayingContinue lifts it.
	/// </summary>
	void Awake()
	{
		m_navScreen = GetComponent<UINavigableScreen>();
		m_navScreen.suppress = true;
		InitStateMachine();
	}
	
	/// <summary>
	/// Undoes any speed-up and the OnEnable subscription. SpeedUping itself is left as it is.
	/// </summary>
	void OnDisable()
	{
		Time.timeScale = NORMAL_TIME_SCALE;
		m_navScreen.suppress = true;
		FightMgr.Instance.onCommitFightResponse -= OnCimmitFightFinished;
	}
	
	public float parameter = 40f;

	public Vector3 initWinMarkScale = new Vector3(160, 200, 1f);
	/// <summary>
	/// Static, so it is shared by every instance; each Show call replaces it, and
	/// OnCommitFightResult invokes it.
	/// </summary>
	static System.Action m_callBack = null;
	
	/// <summary>
	/// Releasing controller button 0 speeds the screen up, but only while CanSkip holds.
	/// </summary>
	void Update()
	{
		if (CanSkip && ControllerMgr.GetButtonUp(0))
		{
			SpeedUp();
		}
	}
	
	#region Callback
	void OnSkip()
	{
		if (CanSkip)
		{
			SpeedUp();
		}
	}
	
	/// <summary>
	/// True only in CaculatingXP, CaculatingRank, CaculatingCredit, DisplayingComponents and the
	/// unconfigured Fini; every other state refuses to speed up.
	/// </summary>
	bool CanSkip
	{
		get
		{
			State curr = m_sm.State;
			return curr != State.Init &&
				   	curr != State.DisplayingResult &&
				   	curr != State.AllDone &&
				   	curr != State.DisplayingContinue &&
				   	curr != State.DisplayingItems &&
					curr != State.CommitFightResult &&
					curr != State.MoveVictoryMark;
		}
	}
	
	/// <summary>
	/// Stays true until RestoreSpeed runs on entering AllDone. OnEntryDisplayingItems reads it to
	/// fill all statistics at once instead of animating them.
	/// </summary>
	public static bool SpeedUping = false;
	
	/// <summary>
	/// Invoke delays and the XP bar's iTween (ignoretimescale false) use scaled time, so a scale of
	/// 20 makes them run 20 times faster.
	/// </summary>
	public static void SpeedUp()
	{
		SpeedUping = true;
		Time.timeScale = SPEED_UP_TIME_SCALE;
	}
	
	public static void RestoreSpeed()
	{
		SpeedUping = false;
		Time.timeScale = NORMAL_TIME_SCALE;
	}
	
	/// <summary>
	/// Decides whether should play sound or not
	/// </summary>
	public static bool ShouldPlaySound
	{
		get
		{
			// Any time scale other than exactly 1 mutes effect sounds, including the speed-up.
			return Time.timeScale == NORMAL_TIME_SCALE;
		}
	}
	
	/// <summary>
	/// Does nothing if UIObjects is missing. The callback is not run on load; it runs when the
	/// machine enters CommitFightResult, after the victory mark has appeared.
	/// </summary>
	public static void Show(FightDetail detail, FightStatisticsMonitor statistics, System.Action callBack)
	{
		if (UIObjects.Instance == null)
		{
			return;
		}
		
		m_callBack = callBack;
		FightResultInfo info = new FightResultInfo();
		info.detail = detail;
		info.statistics = statistics;
		
		ScreenFactory.Instance.LoadElementAsync(UIObjects.UIScreen.FightVictory, OnScreenLoaded, info);
	}
	
	/// <summary>
	/// passby is the FightResultInfo built in Show. Returns quietly if the screen, the info or the
	/// component is missing.
	/// </summary>
	static void OnScreenLoaded(GameObject screenObj, object passby)
	{
		FightResultInfo info = passby as FightResultInfo;
		if (screenObj == null || info == null)
		{
			return;
		}
		
		FightResultScreenWin script = screenObj.GetComponent<FightResultScreenWin>();
		if (script == null)
		{
			return;
		}
		
		script.ShowInternally(info.detail, info.statistics);
	}
	
	/// <summary>
	/// Fills the win message and damage rate, switches to the screen, hides all widgets, then
	/// starts the state machine 0.2 s later.
	/// </summary>
	void ShowInternally(FightDetail detail, FightStatisticsMonitor statistics)
	{
		string monsterName = InitMonsterObject.FormatToName(detail.character.name);
		int level = detail.character.level;
		labelWinMsg.text = string.Format(Localization.Localize("FightResult_WinMessage"), monsterName, level);
		
		m_damageTakenRate = detail.DamageTakenRate;
		
		TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.FightVictory, false);
		ResetAllUI();
		
		// Invoke looks the method up by its name string, so renaming PlayShow breaks the start.
		Invoke("PlayShow", 0.2f);
	}

	/// <summary>
	/// The response subscription is paired with the unsubscription in OnDisable. A UIEffectUtil is
	/// added if absent, because every DoShowUp call goes through effectUtil.
	/// </summary>
	void OnEnable()
	{
		FightMgr.Instance.onCommitFightResponse += OnCimmitFightFinished;
		effectUtil = gameObject.GetComponent<UIEffectUtil>();
		if (effectUtil == null)
		{
			effectUtil = gameObject.AddComponent<UIEffectUtil>();
		}
		
		ButtonStartFight.isFigthLose = false;
		Time.timeScale = 1;
	}
	
	void PlayShow()
	{
		m_sm.Fire(Trigger.Show);
	}
	#endregion
	#region State Machine
	/// <summary>
	/// Show is permitted from Init, CommitFightResult, DisplayingContinue and AllDone, and each
	/// leads back to DisplayingResult, so a new result can replay on the same instance. The late
	/// states ignore a stray CaculatingRankDone.
	/// </summary>
	void InitStateMachine()
	{
		StateMachine<State, Trigger> sm = new StateMachine<State, Trigger>(State.Init);
		sm.Configure(State.Init).
			Ignore(Trigger.Skip).
			Permit(Trigger.Show, State.DisplayingResult);
		
		sm.Configure(State.DisplayingResult).
			OnEntry(OnEntryDisplayingResult).
			Ignore(Trigger.Skip).
			Permit(Trigger.DisplayingResultDone, State.CommitFightResult);
		
		// Its entry runs the static callback. The state is left only when the CommitFightResult
		// trigger fires, normally from OnCimmitFightFinished once FightMgr reports the response.
		sm.Configure(State.CommitFightResult).
			OnEntry(OnCommitFightResult).
			Permit(Trigger.CommitFightResult, State.MoveVictoryMark)
			.Permit(Trigger.Show, State.DisplayingResult);
		
		sm.Configure(State.MoveVictoryMark).
			OnEntry(OnEnterVictoryMarkMove).
			Ignore(Trigger.Skip).
			Permit(Trigger.MoveVictoryMarkDone, State.CaculatingXP);

		// Although declared first, rank runs after XP: MoveVictoryMarkDone leads to CaculatingXP,
		// and CaculatingXPDone leads here.
		sm.Configure(State.CaculatingRank).
			OnEntry(OnEntryCaculatingRank).
			Permit(Trigger.CaculatingRankDone, State.CaculatingCredit);
		
		sm.Configure(State.CaculatingXP).
			OnEntry(OnEntryCaculatingXP).
			Permit(Trigger.CaculatingXPDone, State.CaculatingRank);
		
		sm.Configure(State.CaculatingCredit).
			OnEntry(OnEntryCaculatingCredit).
			Permit(Trigger.CaculatingCreditDone, State.DisplayingItems);

		sm.Configure(State.DisplayingItems).
			OnEntry(OnEntryDisplayingItems).
			Ignore(Trigger.CaculatingRankDone).
			Permit(Trigger.DisplayingItemsDone, State.DisplayingComponents);
		
		sm.Configure(State.DisplayingComponents).
			OnEntry(OnEntryDisplayingComponents).
			Ignore(Trigger.CaculatingRankDone).
			Permit(Trigger.DisplayingComponentsDone, State.DisplayingContinue);
		
		sm.Configure(State.DisplayingContinue).
			OnEntry(OnEntryDisplayingContinue).
			Ignore(Trigger.CaculatingRankDone).
			Permit(Trigger.DisplayingContinueDone, State.AllDone)
			.Permit(Trigger.Show, State.DisplayingResult);
		
		sm.Configure(State.AllDone).
			OnEntry(OnEntryAllDone).
			Ignore(Trigger.CaculatingRankDone).
			Permit(Trigger.Show, State.DisplayingResult);
		
		m_sm = sm;
	}
	#endregion
	
	#region Reset
	/// <summary>
	/// Returns every widget to hidden. componentsRoot is cleared here, but itemsRoot is left for
	/// ResetItems to clear.
	/// </summary>
	void ResetAllUI()
	{
		victoryMark.transform.localScale = initWinMarkScale;
		
		// Cell width scales with aspect ratio and is capped at 170. For example, 1024x768 gives
		// 1.333 / 1.6 * 160 = 133.3, while 1920x1080 gives 177.8, which is cut to 170.
		float width = Screen.width * 1.0f / Screen.height / 1.6f * 160;
		if (width > 170)
		{
			width = 170;
		}
		
		itemsRoot.GetComponent<UIGridForBuff>().cellWidth = width;
		componentsRoot.GetComponent<UIGridForBuff>().cellWidth = width;

		UILabel winMark = victoryMark.GetComponent<UILabel>();
		winMark.alpha = 0;
		
		labelWinMsg.alpha = 0;
		labelDamageDealt.alpha = 0;
		labelDamageReceived.alpha = 0;
		FameIcon.alpha = 0;
		
		labelCaculating.alpha = 0;

		damageBlaskBackground.alpha = 0;
		fightRank.alpha = 0;
		fightRankSSLeft.alpha = 0;
		fightRankSSRight.alpha = 0;
		fightRankSSSLeft.alpha = 0;
		fightRankSSSMiddle.alpha = 0;
		fightRankSSSRight.alpha = 0;
		
		fightRankBackground.alpha = 0;
		labelFightRank.alpha = 0;

		labelXP.alpha = 0;
		xpBar.alpha = 0;
		
		panelCredit.alpha = 0;
		
		labelComponents.alpha = 0;
		Utility.ClearChildren(componentsRoot);
		
		foreach (GameObject num in FightCount)
		{
			num.GetComponent<UIPanel>().alpha = 0;
		}
		
		NGUITools.SetActive(continueButton, false);
		NGUITools.SetActive(victoryMark, false);
		NGUITools.SetActive(victoryBadge, false);
		NGUITools.SetActive(panelBackground, false);
		NGUITools.SetActive(labelDamages, false);
		NGUITools.SetActive(itemsObject, false);
		labelScorePanel.alpha = 0;
	}
		
	/// <summary>
	/// Old level and XP come from RewardMgr, targets from the current character. Both sides reflect
	/// the fight only after the commit response, which is why OnCimmitFightFinished calls this. It
	/// also rebuilds the item and component widgets.
	/// </summary>
	void ResetValue()
	{
		RewardMgr rewardMgr = RewardMgr.Instance;
		
		m_rank = rewardMgr.Rank;
		m_currentLevel = rewardMgr.OldLevel;
		m_currentXP = rewardMgr.OldExp;
		m_currentXPMax = rewardMgr.OldExpMax;
		
		CharacterDataWrapper data = PlayerDataMgr.Instance.CurrentCharacterWrapper;
		m_targetLevel = data.Level;
		m_targetXP = data.Exp;
		m_targetXPMax = data.ExpMax;
		
		ResetItems();
		ResetComponents();
	}
	#endregion
	
	#region Label animation
	/// <summary>
	/// Same as the overload below, with no delay.
	/// </summary>
	void LabelChangeTo(UILabel label, string format, int valueFrom, int valueTo, float time, System.Action onFinished)
	{
		LabelChangeTo(label, format, valueFrom, valueTo, time, 0, onFinished);
	}
	
	void LabelChangeTo(UILabel label, string format, int valueFrom, int valueTo, float time, float delay, System.Action onFinished)
	{
		LabelAnimation animation = LabelAnimation.Begin(label, format, valueFrom, valueTo, time);
		animation.delay = delay;
		animation.onFinished += onFinished;
	}
	
	void LabelNumberChangeTo(UILabel label, int valueFrom, int valueTo, float time, float delay, System.Action onFinished)
	{
		LabelAniformNumber animation = LabelAniformNumber.Begin(label, valueFrom, valueTo, time);
		animation.delay = delay;
		animation.onFinished += onFinished;
	}
	#endregion
	
	#region Xp Bar
	/// <summary>
	/// iTween calls OnUpdateLevelXP each step and finishCallback at the end, both looked up by
	/// method name on this gameObject. Renaming either breaks the bar.
	/// </summary>
	void XPBarChangeTo(float rateFrom, float rateTo, float time, iTween.EaseType easeType, string finishCallback)
	{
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
	#endregion
	
	#region Animation effect 
	/// <summary>
	/// Duration is the absolute difference divided by valueChangeSpeed, clamped to
	/// valueChangeMaxTime. For example, a change of 250 at speed 100 takes 2.5 s, and a change of
	/// 1000 would take 10 s but is capped at 5.
	/// </summary>
	float GetValueChangeTime(int valueFrom, int valueTo)
	{
		int dif = Mathf.Abs(valueTo - valueFrom);
		float time = dif / valueChangeSpeed;
		time = Mathf.Clamp(time, 0, valueChangeMaxTime);
		return time;
	}
	
	#region sound
	void StartNumRollingSound()
	{
		var sounds = UIObjects.Instance.soundsEffectCfg;
		if (sounds.ValueChangeSound == null)
		{
			return;
		}
		
		if (ShouldPlaySound)
		{
			SoundMgr.PlayLoopSound(sounds.ValueChangeSound, 0.0f);
		}
	}
	
	/// <summary>
	/// Stops the loop without checking ShouldPlaySound, so a loop started before a speed-up still
	/// ends.
	/// </summary>
	void StopNumRollingSound()
	{
		var sounds = UIObjects.Instance.soundsEffectCfg;
		if (sounds.ValueChangeSound == null)
		{
			return;
		}
		
		SoundMgr.StopLoopSound();
	}
	#endregion
	#endregion
	
	#region State
	/// <summary>
	/// Component anchors here follow itemsRoot.childCount, which is whatever ResetItems left from
	/// an earlier show. OnCimmitFightFinished picks them again once the new item count is known.
	/// </summary>
	void OnEntryDisplayingResult()
	{
		NGUITools.SetActive(victoryMark, true);
		NGUITools.SetActive(victoryBadge, true);
		NGUITools.SetActive(panelBackground, true);
		NGUITools.SetActive(itemsObject, true);
		NGUITools.SetActive(labelDamages, true);
		
		victoryMark.transform.localPosition = victoryMarkAppearAnchor.localPosition;
		victoryBadge.transform.localPosition = victoryBadgeAppearAnchor.localPosition;
		panelBackground.transform.localPosition = panelBackgroundAppearAnchor.localPosition;
		labelDamages.transform.localPosition = labelDamagesAppearAnchor.localPosition;
		
		UIAnchor anchor = (itemsRoot.childCount == 0) ?
						noneItemComponentAppearAnchor.GetComponent<UIAnchor>() : 
						componentAppearAnchor.GetComponent<UIAnchor>();
		SetTransformAnchor(componentsRoot, anchor);
		
		anchor = (itemsRoot.childCount == 0) ?
						labelComponentNoneItemAppearAnchor.GetComponent<UIAnchor>() : 
						labelComponentAppearAnchor.GetComponent<UIAnchor>();
		SetTransformAnchor(labelComponent, anchor);
						
		effectUtil.DoShowUp(victoryMark, victoryMarkAppear, OnVictoryMarkAppearFinished, ShouldPlaySound);
	}
	
	/// <summary>
	/// Copies offsets and the widget container from the template anchor, adding a UIAnchor to the
	/// target first if it has none.
	/// </summary>
	void SetTransformAnchor(Transform targetTransform, UIAnchor anchor)
	{
		UIAnchor targetAnchor = targetTransform.GetComponent<UIAnchor>();
		if (targetAnchor == null)
		{
			targetAnchor = targetTransform.gameObject.AddComponent<UIAnchor>();
		}
		
		targetAnchor.relativeOffset = anchor.relativeOffset;
		targetAnchor.pixelOffset = anchor.pixelOffset;
		targetAnchor.widgetContainer = anchor.widgetContainer;
	}

	/// <summary>
	/// On the first pass this fires DisplayingResultDone, which enters CommitFightResult. The other
	/// branch covers the callback arriving while already in CommitFightResult.
	/// </summary>
	void OnVictoryMarkAppearFinished(UITweener tween)
	{
		if (m_sm.State == State.CommitFightResult)
		{
			m_sm.Fire(Trigger.CommitFightResult);
		}
		else 
		{
			m_sm.Fire(Trigger.DisplayingResultDone);
		}
	}
	
	/// <summary>
	/// Loads reward data, rebuilds items and components, re-anchors the component block using the
	/// new rewarded item count, then lets the machine leave CommitFightResult.
	/// </summary>
	void OnCimmitFightFinished(GpCommitFightRsp rsp)
	{
		ResetValue();
		
		UIAnchor anchor = (m_rewardedItemCount <= 0) ?
						noneItemComponentAppearAnchor.GetComponent<UIAnchor>() : 
						componentAppearAnchor.GetComponent<UIAnchor>();
		SetTransformAnchor(componentsRoot, anchor);
		
		anchor = (m_rewardedItemCount <= 0) ?
						labelComponentNoneItemAppearAnchor.GetComponent<UIAnchor>() : 
						labelComponentAppearAnchor.GetComponent<UIAnchor>();
		SetTransformAnchor(labelComponent, anchor);
		
		m_sm.Fire(Trigger.CommitFightResult);
	}

	/// <summary>
	/// Only the victory mark's move carries a callback; it chains the win message, whose end fires
	/// MoveVictoryMarkDone. The badge, panel and items moves are not awaited.
	/// </summary>
	void OnEnterVictoryMarkMove()
	{
		UIEffectUtil.DoScaleTo(victoryMark, victoryMarkSettle, vectoryMarkScale, null);
		UIEffectUtil.DoMoveTo(victoryMark, victoryMarkSettle, victoryMarkSettleAnchor.localPosition, OnVictoryMarkSettleFinished);

		UIEffectUtil.DoMoveTo(victoryBadge, victoryBadgeAppear, victoryBadgeSettleAnchor.localPosition, null);
		UIEffectUtil.DoMoveTo(panelBackground, panelBackgroundAppear, panelBackgroundSettleAnchor.localPosition, null);

		effectUtil.DoShowUp(itemsObject, panelBackgroundAppear, null, ShouldPlaySound);
	}
	
	void OnVictoryMarkSettleFinished(UITweener tween)
	{
		effectUtil.DoShowUp(labelWinMsg.gameObject, labelWinMsgAppear, OnWinMsgAppearFinished, ShouldPlaySound);
	}
	
	void OnWinMsgAppearFinished(UITweener tween)
	{
		m_sm.Fire(Trigger.MoveVictoryMarkDone);
	}
	
	void OnCommitFightResult()
	{
		if (m_callBack != null)
		{
			m_callBack();
		}
	}

	/// <summary>
	/// The background and label appear together. The rank then chooses a sequence: SS shows left
	/// then right; SSS shows left, right, then middle; other ranks show one sprite. Every path ends
	/// in OnFightRankAppearFinished, then the score, then CaculatingRankDone.
	/// </summary>
	void OnEntryCaculatingRank()
	{
		effectUtil.DoShowUp(fightRankBackground.gameObject, fightRankBackgroundAppear, null, ShouldPlaySound);
		effectUtil.DoShowUp(labelFightRank.gameObject, labelFightRankAppear, null, ShouldPlaySound);
		
		if(m_rank == FightRank.SS)
		{			
			PlayRankSplatterEffect(fightRankSSLeft.gameObject, fightRankAppear_1.delay);
			effectUtil.DoShowUp(fightRankSSLeft.gameObject, fightRankAppear_1, OnFightRankSSLeftAppearFinished, ShouldPlaySound);
		}
		else if(m_rank == FightRank.SSS)
		{
			PlayRankSplatterEffect(fightRankSSSLeft.gameObject, fightRankAppear_1.delay);
			effectUtil.DoShowUp(fightRankSSSLeft.gameObject, fightRankAppear_1, OnFightRankSSSLeftAppearFinished, ShouldPlaySound);
		}
		else if(m_rank == FightRank.A)
		{
			PlayRankSplatterEffect(fightRank.gameObject, fightRankAppear_1.delay);
			// The sprite name is built from the rank name, for example rank A gives "rank_a" and
			// rank B gives "rank_b".
			fightRank.spriteName = "rank_" + m_rank.ToString().ToLower();
			effectUtil.DoShowUp(fightRank.gameObject, fightRankAppear_1, OnFightRankAppearFinished, ShouldPlaySound);
		}
		else
		{
			PlayRankSplatterEffect(fightRank.gameObject, fightRankAppear_2.delay);
			fightRank.spriteName = "rank_" + m_rank.ToString().ToLower();
			effectUtil.DoShowUp(fightRank.gameObject, fightRankAppear_2, OnFightRankAppearFinished, ShouldPlaySound);
		}
		
	}
		
	/// <summary>
	/// The target goes into the shared splatterEffectObj field, and the splatter spawns after the
	/// same delay the matching show-up config carries. A second call before the Invoke runs
	/// replaces the target.
	/// </summary>
	void PlayRankSplatterEffect(GameObject obj, float delay)
	{
		splatterEffectObj = obj;
		
		Invoke("SplatterEffect", delay);
	}
	
	void SplatterEffect()
	{
		// The splatter prefab is added under the target's parent, keeping the prefab's own scale.
		GameObject obj = NGUITools.AddChild(splatterEffectObj.transform.parent.gameObject, fightRankSplatter);
		obj.transform.localScale = fightRankSplatter.transform.localScale;
	}
	
	void OnFightRankSSLeftAppearFinished(UITweener tween)
	{
		PlayRankSplatterEffect(fightRankSSRight.gameObject, fightRankAppear_1.delay);
		effectUtil.DoShowUp(fightRankSSRight.gameObject, fightRankAppear_1, OnFightRankAppearFinished, ShouldPlaySound);
	}
	
	void OnFightRankSSSLeftAppearFinished(UITweener tween)
	{
		PlayRankSplatterEffect(fightRankSSSRight.gameObject, fightRankAppear_1.delay);
		effectUtil.DoShowUp(fightRankSSSRight.gameObject, fightRankAppear_1, OnFightRankSSSRightAppearFinished, ShouldPlaySound);
	}
	
	void OnFightRankSSSRightAppearFinished(UITweener tween)
	{
		PlayRankSplatterEffect(fightRankSSSMiddle.gameObject, fightRankAppear_1.delay);
		effectUtil.DoShowUp(fightRankSSSMiddle.gameObject, fightRankAppear_1, OnFightRankAppearFinished, ShouldPlaySound);
	}
	
	void OnFightRankAppearFinished(UITweener tween)
	{
		effectUtil.DoShowUp(labelScoresObj, labelScoreAppear, OnFightScoreAppearFinished, ShouldPlaySound);
	}
	
	void OnFightScoreAppearFinished(UITweener tween)
	{
		m_sm.Fire(Trigger.CaculatingRankDone);
	}

	/// <summary>
	/// Three show-ups start together. The state only advances through labelXP's callback chain and
	/// the XP bar fill. The damage and fame chain just fills labels along the way.
	/// </summary>
	void OnEntryCaculatingXP()
	{
		effectUtil.DoShowUp(damageBlaskBackground.gameObject, labelDamageDealtAppear, null, 1.0f,0.5f ,false);
		effectUtil.DoShowUp(FameIcon.gameObject, labelDamageDealtAppear, OnDamageDealtAppearFinished, 1.0f, 1.0f, false);
		labelXP.text = string.Format(Localization.Localize("FightResult_XP"), 0);
		effectUtil.DoShowUp(labelXP.gameObject, labelXPAppear, OnLabelBaseXPAppearFinished, ShouldPlaySound);
	}	
		
	void OnDamageDealtAppearFinished(UITweener tween)
	{
		int percent = Mathf.RoundToInt(m_damageTakenRate * 100);
		if (percent >= 100)
		{
			percent = 99;
		}
		
		// The damage-received label shows RewardMgr's fame points.
		labelDamageReceived.text = RewardMgr.Instance.FamePoint.ToString();
		effectUtil.DoShowUp(labelDamageReceived.gameObject, labelDamageReceivedAppear, OnDamageReceivedAppearFinished, ShouldPlaySound);
	}
	
	void OnDamageReceivedAppearFinished(UITweener tween)
	{
		labelLevel.text = string.Format(Localization.Localize("FightResult_Level"), m_currentLevel);
	}

	/// <summary>
	/// Starts the XP bar fill and the base-XP countdown in parallel; the countdown's callback chain
	/// does not control the state.
	/// </summary>
	void OnLabelBaseXPAppearFinished(UITweener tween)
	{
		effectUtil.DoShowUp(xpBar.gameObject, xpBarAppear, null, ShouldPlaySound);
		
		LabelChangeTo(labelCaculating, Localization.Localize("FightResult_BaseXP"), 
			RewardMgr.Instance.BaseXP, 0, labelCaculatingChangeTime, 0,OnBaseXPCaculatingFinished);
		
		labelLevelXP.alpha = 0;
		
		float dif = m_targetLevel - m_currentLevel;
		// Spreads xpBarFillTotalTime across the levels to fill. With levels 12 to 14, current XP
		// 500, target max 2000 and total 2.0 s: 2.0 / (2 + 0.25) = 0.889 s per full bar. With no
		// level gain, the whole total time is used.
		xpBarFillTime = dif == 0 ? xpBarFillTotalTime : 
										xpBarFillTotalTime / (dif + m_currentXP * 1f / m_targetXPMax);
		ContinueToAddExp();
			
		StartNumRollingSound();	
	}
	
	/// <summary>
	/// The label is hidden and shown again so that the bonus line appears with its own effect.
	/// </summary>
	void OnBaseXPCaculatingFinished()
	{
		StopNumRollingSound();
		labelCaculating.alpha = 0;
		effectUtil.DoShowUp(labelCaculating.gameObject, labelCaculatingAppear, OnBonusXPAppearFinished, ShouldPlaySound);
	}
	
	/// <summary>
	/// The bonus line counts down while the XP total counts up. With base 120 and bonus 30,
	/// labelCaculating goes 30 to 0 and labelXP goes 120 to 150, both over
	/// labelCaculatingChangeTime.
	/// </summary>
	void OnBonusXPAppearFinished(UITweener tween)
	{
		LabelChangeTo(labelCaculating, Localization.Localize("FightResult_BonusXP"), 
			RewardMgr.Instance.BonusXP, 0, labelCaculatingChangeTime, 0, null);
			
		LabelChangeTo(labelXP, Localization.Localize("FightResult_XP"), 
			RewardMgr.Instance.BaseXP, RewardMgr.Instance.BaseXP + RewardMgr.Instance.BonusXP, 
			labelCaculatingChangeTime, 0, OnBonusXPCaculatingFinished);
		
		StartNumRollingSound();
	}
	
	void OnBonusXPCaculatingFinished()
	{
		StopNumRollingSound();
	}

	/// <summary>
	/// Fills one bar segment per call. Below the target level it fills from the current ratio to
	/// full with the middle ease, and OnCompleteAddXPToLevel calls back here. At the target level
	/// it fills to targetXP / targetXPMax with the end ease. Every other case jumps straight to
	/// AddingXPFinished.
	/// </summary>
	void ContinueToAddExp()
	{
		float currentXPRate = 0;
		float lastXPRate = 0;
		iTween.EaseType type;
		CharacterDataWrapper data = PlayerDataMgr.Instance.CurrentCharacterWrapper;
		
		// An ExpMax of 0 on the current character is treated as max level: the bar is shown full
		// and no fill runs.
		if (data.ExpMax == 0)
		{
			sliderXP.sliderValue = 1;
			AddingXPFinished();
			return;
		}
		
		if (m_currentLevel < m_targetLevel)
		{
			currentXPRate = m_currentXP * 1f / m_currentXPMax;
			lastXPRate = 1;
			
			type = xpBarFillMiddleMethod;
		}
		else if (m_currentLevel == m_targetLevel)
		{
			if (m_currentXP >= m_targetXP)
			{
				sliderXP.sliderValue = m_currentXP * 1f / m_currentXPMax;
				AddingXPFinished();
				return;
			}
			
			currentXPRate = m_currentXP * 1f / m_targetXPMax;
			lastXPRate = m_targetXP * 1f / m_targetXPMax;
			
			type = xpBarFillEndMethod;
		}
		else
		{
			AddingXPFinished();
			return;
		}
		
		currentXPRate = Mathf.Clamp(currentXPRate, 0, 1);
		lastXPRate = Mathf.Clamp(lastXPRate, 0, 1);
		
		// After clamping both ratios to [0, 1], a start above the end is not animated backwards;
		// the fill simply ends.
		if (currentXPRate > lastXPRate)
		{
			AddingXPFinished();
			return;
		}
		
		// Duration scales with the end ratio, not the distance. For example, with 0.889 s per bar,
		// a fill ending at 1000 / 2000 takes 0.444 s.
		float time = lastXPRate * xpBarFillTime;
		XPBarChangeTo(currentXPRate, lastXPRate, time, type, "OnCompleteAddXPToLevel");
	}
	
	/// <summary>
	/// Called by iTween through its method name at the end of each fill segment.
	/// </summary>
	void OnCompleteAddXPToLevel()
	{
		if (m_currentLevel < m_targetLevel)
		{
			++m_currentLevel;
			labelLevel.text = string.Format(Localization.Localize("FightResult_Level"), m_currentLevel);
			// Zero XP makes the next level's fill start from an empty bar.
			m_currentXP = 0;
			
			ContinueToAddExp();	
		}
		else
		{
			AddingXPFinished();
		}
	}
	
	/// <summary>
	/// Every exit from the XP fill ends here. It writes the remaining-XP text, moves the damage
	/// labels away, and fires CaculatingXPDone after xpCaculateDoneDelay of scaled time.
	/// </summary>
	void AddingXPFinished()
	{
		CharacterDataWrapper data = PlayerDataMgr.Instance.CurrentCharacterWrapper;
		// For example, target max 2000 and target XP 1000 show 1000 XP to the next level; ExpMax 0
		// shows the max-level text instead.
		labelLevelXP.text = (data.ExpMax == 0) ? Localization.Localize("FightResult_MAXLevel") : string.Format(Localization.Localize("FightResult_XPToNext"), m_targetXPMax - m_targetXP);

		labelLevelXP.alpha = 1;
		
		UIEffectUtil.DoMoveTo(labelDamages, labelDamagesMoveAway, labelDamagesSettleAnchor.localPosition, null);
		labelCaculating.enabled = false;
		
		Invoke("DelayCaculatingXPEnd", xpCaculateDoneDelay);
	}

	void DelayCaculatingXPEnd()
	{
		m_sm.Fire(Trigger.CaculatingXPDone);
	}

	void OnEntryCaculatingCredit()
	{
		if (BackgroundMusicMgr.Instance != null)
		{
			(BackgroundMusicMgr.Instance as BackgroundMusicMgr).PlayScreenBackgroundMusic();
		}
		
		// Shows the base and bonus soft currency added together.
		labelCreditValue.text = (RewardMgr.Instance.BaseSoftCurrency + RewardMgr.Instance.BonusSoftCurrency).ToString();
			
		effectUtil.DoShowUp(panelCredit.gameObject, creditAppear, OnBonusCreditsAppearFinished, ShouldPlaySound);
	}
	
	void OnBonusCreditsAppearFinished(UITweener tween)
	{
		m_sm.Fire(Trigger.CaculatingCreditDone);
	}

	/// <summary>
	/// Builds at most 4 item widgets, hidden and drawn in the invalid style. Slots whose reward or
	/// prototype is missing still get a widget, with the unknown icon.
	/// </summary>
	void ResetItems()
	{
		Utility.ClearChildren(itemsRoot);
		
		m_itemIndex = 0;
		m_itemFinishedCount = 0;
		m_totalItemCount = 0;
		m_activatedItemCount = 0;
		
		m_rewardedItemCount = RewardMgr.Instance.ItemCount;
		
		List<GameObject> list = new List<GameObject>();
		for (int i = 0; i < 4 && i < m_rewardedItemCount; i++)
		{
			GameObject item = CreatItemObj(i, itemPrefab, itemsRoot);
			
			ItemPrototype itemProto = null;
			var rewardItem = RewardMgr.Instance.GetItem(i);
			if (rewardItem != null)
			{
				itemProto = ItemMgr.Instance.Get(rewardItem.value1);
			}
			
			if (itemProto != null)
			{
				++m_totalItemCount;
			}
			
			SetItem(item, itemProto, false);
			item.GetComponent<UIPanel>().alpha = 0;
			list.Add(item);
		}
		
		if (list.Count != 0)
		{
			items = list.ToArray();
		}
		itemsRoot.GetComponent<UIGridForBuff>().Reposition();
	}
	
	/// <summary>
	/// Reset scale and position make the prefab sit at the grid's origin; Reposition lays the grid
	/// out afterwards.
	/// </summary>
	GameObject CreatItemObj(int index, GameObject prefab, Transform parent)
	{
		GameObject item = Instantiate(prefab) as GameObject;
		item.name = "Item_" + index;
		item.SetActive(true);
		Transform itemTrans = item.transform;
		itemTrans.parent = parent;
		itemTrans.localScale = Vector3.one;
		itemTrans.localPosition = Vector3.zero;
		
		return item;
	}
	
	/// <summary>
	/// An invalid item gets the invalid frame and half alpha on its icon and label; the cross is
	/// hidden in both cases.
	/// </summary>
	void SetItem(GameObject item, ItemPrototype prototype, bool valid)
	{
		SetItemBackground(item, valid);
		SetItemOrComponentInfo(item, prototype);
		SetItemOrComponentAlpha(item, valid ? 1 : 0.5f);
		SetItemCross(item, false);
	}
	
	void SetItemBackground(GameObject item, bool valid)
	{
		UISprite bg = item.transform.FindChild("Background").GetComponent<UISprite>();
		bg.spriteName = valid ? itemBGValid : itemBGInvalid;
	}
	
	void SetItemCross(GameObject item, bool show)
	{
		Transform cross = item.transform.FindChild("Cross");
		if (cross == null)
		{
			return;
		}
		
		NGUITools.SetActive(cross.gameObject, show);
	}
	
	/// <summary>
	/// Each space in the localized name becomes a line break, so "A B C" is shown as three lines.
	/// </summary>
	void SetItemOrComponentInfo(GameObject item, ItemPrototype prototype)
	{
		if (item == null)
		{
			return;
		}
		
		UISprite icon = item.transform.FindChild("Icon").GetComponent<UISprite>();
		UILabel label = item.transform.FindChild("Label").GetComponent<UILabel>();
		
		if (prototype == null)
		{
			icon.spriteName = "item_unknown";
			label.text = string.Empty;
		}
		else
		{
			prototype.SetIcon(icon);
			string showString = prototype.LocalizedNameWithColor;
			string[] strs = showString.Split(' ');
            string strNew = string.Empty;
            if (strs != null && strs.Length > 0)
            {
                for (int i = 0; i < strs.Length; i++)
                {
                    strNew += strs[i];
                    strNew += (i == strs.Length - 1) ? string.Empty : "\n";
                }
            }
			label.text = strNew;
		}
	}
	
	void SetItemOrComponentAlpha(GameObject item, float alpha)
	{
		UISprite icon = item.transform.FindChild("Icon").GetComponent<UISprite>();
		icon.alpha = alpha;
		
		UILabel label = item.transform.FindChild("Label").GetComponent<UILabel>();
		label.alpha = alpha;
	}

	/// <summary>
	/// "Items" here are the FightCount statistic panels. When sped up, every count is written and
	/// shown at once, and the state advances immediately.
	/// </summary>
	void OnEntryDisplayingItems()
	{
		if(SpeedUping == true)
		{
			for(int i = 0; i < FightCount.Length; i++)
			{
				UILabel label = FightCount[i].transform.FindChild("LabelCount").GetComponent<UILabel>();
				label.text = GetFightCount(i).ToString();
			}
			
			foreach (GameObject num in FightCount)
			{
				num.GetComponent<UIPanel>().alpha = 1;
			}
			
			m_sm.Fire(Trigger.DisplayingItemsDone);

		}else{
			for(int i = 0; i < FightCount.Length; i++)
			{
				// Panel i appears at fightCountAppearInterval * (i + 1) + fightCountDelay; with
				// 0.1 and 0.5 that is 0.6 s, 0.7 s, 0.8 s, and so on.
				Invoke("DisplayNextItem", fightCountAppearInterval * (i + 1) + fightCountDelay);
			}
		}
	}
	
	/// <summary>
	/// Index 0 is remaining HP, 1 perfect defences, 2 successful defences, 3 combos, 4 bonus
	/// attacks; any other index yields 0.
	/// </summary>
	public static int GetFightCount(int number)
	{
		int value = 0;
		switch(number)
		{
		case 0:
			value = FightMgr.Instance.Context.detail.playerRemainingHP;
			break;
		case 1:
			value = FightMgr.Instance.FightStatisticsMonitor.PerfectDefenceCount;
			break;
		case 2:
			value = FightMgr.Instance.FightStatisticsMonitor.SuccessDefenceCount;
			break;
		case 3:
			value = FightMgr.Instance.FightStatisticsMonitor.ComboCount;
			break;
		case 4:
			value = FightMgr.Instance.FightStatisticsMonitor.BonusAttackCount;
			break;
		}
		
		return value;
	}
	
	/// <summary>
	/// Has no bounds check. OnEntryDisplayingItems schedules it exactly FightCount.Length times,
	/// and OnItemAppearFinished resets the index after the last one.
	/// </summary>
	void DisplayNextItem()
	{
		effectUtil.DoShowUp(FightCount[m_itemIndex], fightCountAppear, OnItemAppearFinished, ShouldPlaySound);
		++m_itemIndex;
	}
	
	/// <summary>
	/// Finds the panel by the tween's gameObject and rolls its count up from 0. When the last panel
	/// finishes, it schedules the state advance 0.5 s later and resets the counters for a replay.
	/// </summary>
	void OnItemAppearFinished(UITweener tween)
	{
		int index = Array.IndexOf(FightCount, tween.gameObject);
		CLog.Log("FightCount:" + index);
		if(index >= 0)
		{
			UILabel label = FightCount[index].transform.FindChild("LabelCount").GetComponent<UILabel>();
			LabelNumberChangeTo(label, 0, GetFightCount(index), labelCaculatingChangeTime, 0, null);
		}
		
		++m_itemFinishedCount;
		if (m_itemFinishedCount >= FightCount.Length)
		{
			Invoke("DisplayingItemsDone", 0.5f);
			m_itemIndex = 0;
			m_itemFinishedCount = 0;
			return;
		}
	}
	
	void DisplayingItemsDone()
	{
		m_sm.Fire(Trigger.DisplayingItemsDone);
	}
	
	/// <summary>
	/// Post-increment walks the items array one slot per call. Slots below m_rewardedItemCount get
	/// the valid look, an active effect and a grow-then-shrink scale; the rest get a cross and the
	/// inactive effect.
	/// </summary>
	void ActiveNextItem()
	{
		int i = m_activatedItemCount++;
		if (i < 0 || i >= items.Length)
		{
			return;
		}

		GameObject item = items[i];
		bool active = i < m_rewardedItemCount;
		
		if (active)
		{
			SetItemBackground(item, true);
			SetItemOrComponentAlpha(item, 1);
		}
		else
		{
			SetItemCross(item, true);
		}

		NGUITools.AddChild(item, active ? itemActiveEffect : itemInactiveEffect);
		if (active)
		{
			UIEffectUtil.DoScaleTo(item, itemActiveEffectBiggerCfg, OnScaleBiggerFinished);
		}
		
		if (ShouldPlaySound)
		{
			if (active)
			{
				SoundMgr.PlayHighLightSound();
			}
			else
			{
				SoundMgr.PlayDefaultMoveSound();
			}
		}
	}
	
	/// <summary>
	/// Second half of the pulse: scales the item back with the small config.
	/// </summary>
	void OnScaleBiggerFinished(UITweener tween)
	{
		UIEffectUtil.DoScaleTo(tween.gameObject, itemActiveEffectSmallCfg, null);
	}
	
	void OnItemActivateFinished()
	{
		m_sm.Fire(Trigger.DisplayingItemsDone);
	}
	
	/// <summary>
	/// The final count is capped at 4 by storing the number of widgets built; for example, 6
	/// sponsor prizes give 4 components.
	/// </summary>
	void ResetComponents()
	{
		m_componentIndex = 0;
		m_displayedComponentCount = 0;
		
		m_validComponentCount = RewardMgr.Instance.SponsorPrizesCount;
		
		List<GameObject> list = new List<GameObject>();
		for (int i = 0; i < 4 && i < m_validComponentCount; i++)
		{
			GameObject component = CreatItemObj(i, componentsPrefab, componentsRoot);
			if (i < m_validComponentCount)
			{
				var prize = RewardMgr.Instance.GetSponsorPrize(i);
				if (prize != null)
				{
					ItemPrototype proto = ItemMgr.Instance.Get(prize.tid);
					SetComponent(component, proto, false);
				}
			}
			
			list.Add(component);
			component.GetComponent<UIPanel>().alpha = 0;
		}
		
		components = list.ToArray();
		m_validComponentCount = components.Length;
		componentsRoot.GetComponent<UIGridForBuff>().Reposition();
	}
	
	/// <summary>
	/// num is fixed at 1, so the Count child is always hidden and its label is left untouched.
	/// </summary>
	void SetComponent(GameObject component, ItemPrototype prototype, bool valid)
	{
		SetItemOrComponentInfo(component, prototype);
		
		Transform count = component.transform.FindChild("Count");
		int num = 1;
		bool display = num > 1;
		NGUITools.SetActive(count.gameObject, display);
		if (display)
		{
			count.FindChild("Label").GetComponent<UILabel>().text = num.ToString();
		}
	}

	/// <summary>
	/// With no components, the label is skipped and the state advances at once.
	/// </summary>
	void OnEntryDisplayingComponents()
	{
		if (m_validComponentCount > 0)
		{
			effectUtil.DoShowUp(labelComponents.gameObject, labelComponentsAppear, OnLabelComponentsAppearFinished, 
				ShouldPlaySound);
		}
		else
		{
			m_sm.Fire(Trigger.DisplayingComponentsDone);
		}
	}
	
	void OnLabelComponentsAppearFinished(UITweener tween)
	{
		if (m_validComponentCount > 0)
		{
			for (int i = 0; i < m_validComponentCount; i++)
			{
				// Component i appears at componentAppearInterval * i, so the first one shows
				// immediately.
				Invoke("DisplayNextComponent", componentAppearInterval * i);
			}
		}
		else
		{
			m_sm.Fire(Trigger.DisplayingComponentsDone);
		}
	}
	
	void DisplayNextComponent()
	{
		if (m_componentIndex < 0 || m_componentIndex >= m_validComponentCount)
		{
			return;
		}
		
		effectUtil.DoShowUp(components[m_componentIndex], componentAppear, OnComponentAppearFinished, ShouldPlaySound);
		++m_componentIndex;
	}
	
	/// <summary>
	/// The state advances only when the count equals m_validComponentCount exactly, after the last
	/// scheduled component has finished.
	/// </summary>
	void OnComponentAppearFinished(UITweener tween)
	{
		++m_displayedComponentCount;
		if (m_displayedComponentCount != m_validComponentCount)
		{
			return;
		}
		
		m_sm.Fire(Trigger.DisplayingComponentsDone);
	}

	void OnEntryDisplayingContinue()
	{
		// Navigation is first enabled here, together with the continue button.
		m_navScreen.SetSuppress(false);
		NGUITools.SetActive(continueButton, true);
		effectUtil.DoShowUp(continueButton, continueButtonAppear, OnContinueButtonAppearFinished, ShouldPlaySound);
	}
	
	void OnContinueButtonAppearFinished(UITweener tween)
	{
		m_sm.Fire(Trigger.DisplayingContinueDone);
	}

	public System.Action onAllAppearFinished;
	/// <summary>
	/// Restores normal speed and clears SpeedUping before notifying onAllAppearFinished.
	/// </summary>
	void OnEntryAllDone()
	{
		RestoreSpeed();
		
		if (onAllAppearFinished != null)
		{
			onAllAppearFinished();
		}
	}
	#endregion
	
}
