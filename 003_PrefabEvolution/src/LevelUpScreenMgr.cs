/*
 * Plays the level-up screen as a chain of tween callbacks. When the object is enabled, every
 * element is placed at its start anchor and made transparent. The elements then appear one after
 * another: level-up mark, monster prototype, level label, money, attributes and their fill,
 * unlocked items, and finally the continue button. Each step is started from the previous tween's
 * onFinished. Skipping raises Time.timeScale so the same chain plays faster, and the end of the
 * chain restores normal speed, disables the skip collider and raises
 * onLevelUpScreenAppearFinished. Whether anything was unlocked is read from unlockedRoot's child
 * count, which picks the attributes anchor and whether the unlocked step runs or jumps straight to
 * the continue button.
 */
using UnityEngine;

public class LevelUpScreenMgr : MonoBehaviour
{
	public enum UnlockedItemType
	{
		Gene,
		Special,
		Combo,
		Slot
	}
	public enum SlotType
	{
		Gene,
		Special,
		Combo
	}

	/// <summary>
	/// Time scales for normal play and for skipping; at 20x a 0.5 second tween that follows the
	/// time scale finishes in 0.025 seconds of real time.
	/// </summary>
	public const int NORMAL_TIME_SCALE = 1;
	public const float SPEED_UP_TIME_SCALE = 20f;
	
	/// <summary>
	/// Raised by OnFinished once the continue button has finished appearing.
	/// </summary>
	public System.Action onLevelUpScreenAppearFinished;

	public float delayEnterTime = 0.5f;
	public UILabel labelHardCurrency;

	public CurrentCharacterInfo characterInfo;
	public MonsterAttributeAnim attributeAnim;

	public UnlockedItemAppearEffect unlockedAppearEffect;
	public UnlockedItem unlockedItem;

	public GameObject levelBackground;
	public BoxCollider skipCollider;
	public Transform unlockedRoot;
	public Transform hideBackground;
	public Transform lockedAnchor;
	public Transform unlockedAnchor;

	public Transform levelUpMarkBackground;
	public GameObject levelUpMark;
	public Transform levelUpMarkAppearAnchor;
	public Transform levelUpMarkUpMoveAnchor;
	public CommonEffectCfg levelUpMarkAppear;
	public CommonEffectCfg levelUpMarkUpMove;

	public GameObject monsterPrototypeObject;
	public Transform unlockedMonsterPrototypeAppearAnchor;
	public Transform lockedMonsterPrototypeAppearAnchor;
	public Transform monsterPrototypeMoveAnchor;
	public CommonEffectCfg monsterPrototypeAppear;
	public CommonEffectCfg monsterPrototypeMove;

	public GameObject levelLabelObject;
	public Transform levelLabelObjectAppearAnchor;
	public CommonEffectCfg levelLabelObjAppear;

	public GameObject monsterAttributes;
	public Transform unlockedMonsterAttributesAppearAnchor;
	public Transform noneLockedMonsterAttributesMoveAnchor;
	public CommonEffectCfg monsterAttributesAppear;
	public CommonEffectCfg monsterAttributesMove;
	public float attributesFillTime = 0.5f;
	public iTween.EaseType attributesFillMiddleMethod = iTween.EaseType.linear;

	public GameObject moneyObject;
	public Transform lockedMoneyAppearAnchor;
	public Transform unlockedMoneyAppearAnchor;
	public Transform moneyUpMoveAnchor;
	public CommonEffectCfg moneyAppear;
	public CommonEffectCfg moneyMove;

	public GameObject unlockedMark;
	public CommonEffectCfg unlockedMarkAppear;

	public GameObject unlockedItems;
	public CommonEffectCfg unlockedItemAppear;

	public GameObject unlockedObject;
	public Transform unlockedAppearAnchor;
	public CommonEffectCfg unlockedAppear;
	public CommonEffectCfg unlockedItemAppearEffect;

	public GameObject continueButton;
	public Transform lockedContinueButtonAnchor;
	public Transform unlockedContinueButtonAnchor;
	public CommonEffectCfg continueButtonAppear;

	private UIEffectUtil effectUtil;
	/// <summary>
	/// Both flags are reset by InitScreen on every enable; isFinished blocks further skipping and
	/// is read by LevelUpScreenUnlockedMove before it scrolls.
	/// </summary>
	public bool existUnlocked = false;
	public bool isFinished = false;

	/// <summary>
	/// True only while running at normal speed, so effect sounds passed this flag are muted while
	/// the screen is sped up by a skip.
	/// </summary>
	public static bool ShouldPlaySound { get { return (Time.timeScale == NORMAL_TIME_SCALE); } }

	/// <summary>
	/// Assigned in Awake and exposed through Instance so other scripts can read isFinished.
	/// </summary>
	private static LevelUpScreenMgr instance;
	public static LevelUpScreenMgr Instance
	{
		get
		{
			return instance;
		}
	}

	/// <summary>
	/// Evaluated on every read, so it reflects unlockedRoot's children at that moment.
	/// </summary>
	private bool noneUnclocked { get { return unlockedRoot.childCount == 0; } }
	
	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Order matters: effectUtil must exist before any DoShowUp call, and the screen state, money
	/// text and unlocked items are reset before OnEnterLevelUpScreen positions everything and
	/// schedules the first step. An existing UIEffectUtil on the GameObject is reused instead of
	/// adding another.
	/// </summary>
	void OnEnable()
	{
		effectUtil = gameObject.GetComponent<UIEffectUtil>();
		if (effectUtil == null)
		{
			effectUtil = gameObject.AddComponent<UIEffectUtil>();
		}
		SoundMgr.PlayLevelUpSound();
		InitScreen();
		SetMoney();
		CreatUnlockedItem();
		OnEnterLevelUpScreen();
	}

	void InitScreen()
	{
		existUnlocked = false;
		isFinished = false;
		attributeAnim.InitMonsterProperties();

		// The skip collider stays enabled for the whole animation and is turned off in OnFinished.
		SetSkipCollider(true);
	}

	void SetMoney()
    {
        if (labelHardCurrency != null)
        {
            // The hard currency value is read once per enable and is not refreshed while the
            // screen stays open.
            labelHardCurrency.text = RewardMgr.Instance.HardCurrency.ToString();
        }
	}

	void CreatUnlockedItem()
	{
		unlockedItem.Clear();
		unlockedItem.UnLockedItemIndex = 0;
		NewFlag.Instance.Save();
		unlockedItem.PositionItems();
	}

	public void OnSkip()
	{
		// Skipping only speeds up time, so the same callback chain still runs; once isFinished is
		// set, skipping does nothing.
		if (!isFinished)
		{
			SpeedUp();
		}
	}

	public static void SpeedUp()
	{
		Time.timeScale = SPEED_UP_TIME_SCALE;
	}

	public static void RestoreSpeed()
	{
		Time.timeScale = NORMAL_TIME_SCALE;
	}

	/// <summary>
	/// Returns without playing when no ValueChangeSound is configured or while sped up; delay is
	/// passed through to the loop sound.
	/// </summary>
	public static void StartNumRollingSound(float delay)
	{
		SoundEffectConfiguration soundCfg = UIObjects.Instance.soundsEffectCfg;
		if (soundCfg.ValueChangeSound == null)
			return;

		if (ShouldPlaySound)
		{
			SoundMgr.PlayLoopSound(soundCfg.ValueChangeSound, delay);
		}
	}

	/// <summary>
	/// Does not check ShouldPlaySound, so a loop started at normal speed is still stopped after a
	/// skip.
	/// </summary>
	public static void StopNumRollingSound()
	{
		SoundEffectConfiguration soundCfg = UIObjects.Instance.soundsEffectCfg;
		if (soundCfg.ValueChangeSound == null)
			return;

		SoundMgr.StopLoopSound();
	}

	/// <summary>
	/// Scales from the base vector times param1 to the base vector times param2 over cfg.time,
	/// after cfg.delay. For example, param1 of 1 and param2 of 0.5 shrinks the object from
	/// (450,158,1) to (225,79,0.5). Because ignoreTimeScale is false, a skip speeds this tween up;
	/// onFinished is optional.
	/// </summary>
	void DoScaleTo(GameObject obj, CommonEffectCfg cfg, UITweener.OnFinished onFinished)
	{
		Vector3 scale = new Vector3(450f, 158f ,1f);
		obj.transform.localScale = scale * cfg.param1;
		TweenScale tween = TweenScale.Begin(obj, cfg.time, scale * cfg.param2);
		tween.method = cfg.method;
        tween.ignoreTimeScale = false;
		tween.delay = cfg.delay;

		if (onFinished != null)
			tween.onFinished += onFinished;
	}

	void OnEnterLevelUpScreen()
	{
		// With nothing unlocked, the mark and panel are hidden; otherwise both are switched on,
		// but only when the panel was inactive.
		if (noneUnclocked)
		{
			unlockedMark.SetActive(false);
			unlockedObject.SetActive(false);
		}
		else
		{
			if (!unlockedObject.activeSelf)
			{
				unlockedMark.SetActive(true);
				unlockedObject.SetActive(true);
			}
		}

		// Every element goes to its start anchor. The attributes start at the no-unlock move
		// anchor when nothing is unlocked, and at the unlocked appear anchor otherwise.
		levelUpMark.transform.localPosition = levelUpMarkAppearAnchor.localPosition;
		levelUpMarkBackground.localPosition = levelUpMarkUpMoveAnchor.localPosition;
		unlockedObject.transform.localPosition = unlockedAppearAnchor.localPosition;
		monsterPrototypeObject.transform.localPosition = unlockedMonsterPrototypeAppearAnchor.localPosition;
		monsterAttributes.transform.localPosition = (noneUnclocked) ? noneLockedMonsterAttributesMoveAnchor.localPosition : unlockedMonsterAttributesAppearAnchor.localPosition;
		continueButton.transform.localPosition = unlockedContinueButtonAnchor.localPosition;
		levelLabelObject.transform.localPosition = levelLabelObjectAppearAnchor.localPosition;

		// All elements start at zero alpha and become visible only in their own show-up step; the
		// level background stays hidden until the mark has moved up.
		levelUpMark.GetComponent<UISprite>().alpha = 0f;
		moneyObject.GetComponent<UIPanel>().alpha = 0f;
		unlockedObject.GetComponent<UIPanel>().alpha = 0f;
		monsterPrototypeObject.GetComponent<UIPanel>().alpha = 0f;
		monsterAttributes.GetComponent<UIPanel>().alpha = 0f;
		continueButton.GetComponent<UIPanel>().alpha = 0f;
		unlockedMark.GetComponent<UILabel>().alpha = 0f;
		levelLabelObject.GetComponent<UIPanel>().alpha = 0f;

		levelBackground.SetActive(false);

		if (characterInfo != null)
		{
			characterInfo.SetInfo();
		}

		// Invoke runs on scaled time, so this delay shrinks if a skip has already raised the time
		// scale.
		Invoke("LevelUpMarkAppear", delayEnterTime);
	}

	void LevelUpMarkAppear()
	{
		effectUtil.DoShowUp(levelUpMark, levelUpMarkAppear, OnLevelUpMarkAppearFinished, 1.5f, ShouldPlaySound);
	}

	void OnLevelUpMarkAppearFinished(UITweener tween)
	{
		// Shakes the mark's parent rather than the mark, by up to 5 units on x and y for 0.5
		// seconds. iTween calls OnLevelUpMarkShakeFinish by name on this GameObject, so renaming
		// that method breaks the chain.
		iTween.ShakePosition(levelUpMark.transform.parent.gameObject,
		                     iTween.Hash("islocal", true,
		                                 "amount", new Vector3(5f, 5f, 0),
		                                 "time", 0.5f,
		                                 "oncomplete", "OnLevelUpMarkShakeFinish",
		                                 "oncompletetarget", gameObject));
	}

	void OnLevelUpMarkShakeFinish()
	{
		// The scale and the move use the same config and run together; only the move's finish
		// continues the chain.
		DoScaleTo(levelUpMark, levelUpMarkUpMove, null);
		UIEffectUtil.DoMoveTo(levelUpMark, levelUpMarkUpMove, levelUpMarkUpMoveAnchor.localPosition, OnLevelUpMarkMoveFinished);
	}

	void OnLevelUpMarkMoveFinished(UITweener tween)
	{
        levelBackground.SetActive(true);
        SetMonsterPrototypeAppear();
	}

    void SetMonsterPrototypeAppear()
	{
		effectUtil.DoShowUp(monsterPrototypeObject, monsterPrototypeAppear, OnCharacterPrototypeAppearFinished, ShouldPlaySound);
	}

	void OnCharacterPrototypeAppearFinished(UITweener tween)
	{
		UIEffectUtil.DoMoveTo(monsterPrototypeObject, monsterPrototypeMove, monsterPrototypeMoveAnchor.localPosition, OnCharacterPrototypeMoveFinished);
	}

	void OnCharacterPrototypeMoveFinished(UITweener tween)
	{
		LevelLabelAppear();
	}

	void LevelLabelAppear()
	{
		effectUtil.DoShowUp(levelLabelObject, levelLabelObjAppear, OnLevelLabelAppearFinished, ShouldPlaySound);
	}

	void OnLevelLabelAppearFinished(UITweener tween)
	{
		SetMoneyAppear();
	}

	/// <summary>
	/// Runs after the money step, not the level label step; the chain order differs from the order
	/// of declaration.
	/// </summary>
	void SetCharacterAttributes()
	{
		effectUtil.DoShowUp(monsterAttributes, monsterAttributesAppear, OnCharacterAttributesAppearFinished, ShouldPlaySound);
	}

	void OnCharacterAttributesAppearFinished(UITweener tween)
	{
		// Fills the attribute bars over attributesFillTime with the chosen ease, then continues to
		// the unlocked items.
		attributeAnim.SetAttributesFill(attributesFillTime, attributesFillMiddleMethod, OnCharacterSetFinished);
	}

	void OnCharacterSetFinished()
	{
		SetUnlockedObjectAppear();
	}

	void SetMoneyAppear()
	{
		effectUtil.DoShowUp(moneyObject, moneyAppear, OnMoneyScaleFinished, ShouldPlaySound);
	}

	void OnMoneyScaleFinished(UITweener tween)
	{
		SetCharacterAttributes();
	}

	void OnMoneyObjectMoveFinished(UITweener tween)
	{
		if (existUnlocked)
		{
			SetUnlockedObjectAppear();
		}
		else
		{
			SetContinueButton();
		}
	}

	void SetUnlockedObjectAppear()
	{
		// With no unlocked items, the chain jumps straight to the continue button.
		if (noneUnclocked)
		{
			SetContinueButton();
			return;
		}

		// The mark appears without a callback; only the unlocked object's finish drives the chain
		// on.
		effectUtil.DoShowUp(unlockedMark, unlockedMarkAppear, null, ShouldPlaySound);
		effectUtil.DoShowUp(unlockedObject, unlockedAppear, OnUnlockedObjectScaleFinished, ShouldPlaySound);
	}

	void OnUnlockedObjectScaleFinished(UITweener tween)
	{
		// isFinished is set here, before the item effect and continue button play, so skipping
		// stops and the unlocked-item navigation starts responding.
		isFinished = true;
		unlockedAppearEffect.AppearUnlockedElement(unlockedItemAppearEffect, SetContinueButton);
		
	}
	void SetContinueButton()
	{
		effectUtil.DoShowUp(continueButton, continueButtonAppear, OnAppearContinueButtonFinished, ShouldPlaySound);
	}

	void OnAppearContinueButtonFinished(UITweener tween)
	{
		OnFinished();
	}

	/// <summary>
	/// Final step of the chain. It runs whether or not isFinished was already set by the unlocked
	/// step.
	/// </summary>
	void OnFinished()
	{
		SetSkipCollider(false);
		RestoreSpeed();
		isFinished = true;

		if (onLevelUpScreenAppearFinished != null)
		{
			onLevelUpScreenAppearFinished();
		}
	}

	void OnDisable()
	{
		// Restores normal speed so a screen closed in the middle of a skip does not leave the game
		// running at 20x.
		RestoreSpeed();
	}

	void SetSkipCollider(bool enable)
	{
		// Does nothing when no skip collider is assigned.
		if (skipCollider == null)
			return;
		
		skipCollider.enabled = enable;
	}
}
