/*
 * Drives the start-fight button. StartFight plays the pre-fight boost animation when boosts are
 * available. Otherwise it goes to PrepareFight, which checks currency and hands off to the
 * opponent screen. CheckForRequirements gates on client state and on inventory space. The
 * inventory warning is rate-limited through PlayerPrefs. Update greys the button out while healing
 * runs. The last awakened instance is published through a static property.
 */
using UnityEngine;
using System;

public class ButtonStartFight : MonoBehaviour
{
    /// <summary>
    /// Eight or more free slots never trigger the warning. Below that, the warning appears at most
    /// once per 30 minutes, and its next allowed time is stored under this PlayerPrefs key.
    /// </summary>
    private const int INVENTORY_SPACE_NOTIFY_COUNT =8;
    private const int INVENTORY_SPACE_NOTIFY_INTERVAL_MINUTES = 30;
    private const string INVENTORY_SPACE_NOTIFY_TIME_KEY = "InventorySpaceNotifyTime";

	private UIButtonImprove m_btnImprove;
	private UIButton m_btn;
	private UILabel m_label;
	private TweenColor m_tweener;
	public static bool isFigthLose = false;
	private static ButtonStartFight m_instance;
    public Action onClickFightStart;
    public UILocalize fightLabel;
    private bool enableFight;
	/// <summary>
	/// Awake expects a child named Label with a UILabel. The other components may be absent and are
	/// null-checked in Update.
	/// </summary>
	void Awake()
	{
		m_btnImprove = GetComponent<UIButtonImprove>();
		m_btn = GetComponent<UIButton>();
		m_label = transform.Find("Label").GetComponent<UILabel>();
		m_tweener = GetComponent<TweenColor>();
		m_instance = this;
	}

	public static ButtonStartFight instance {
		get	{
			return m_instance;
		}
	}

	/// <summary>
	/// Also toggles focus and the click effect and sound, so a disabled fight gives no click
	/// feedback.
	/// </summary>
	public void SetEnableFight(bool val) {
		this.enableFight = val;
		GetComponent<TUIKey>().OnFocus(val);
        if (val) {
            GetComponent<UIButtonImprove>().hasClickEffect = true;
            GetComponent<UIButtonImprove>().hasClickSound = true;
        }else {
            GetComponent<UIButtonImprove>().hasClickEffect = false;
            GetComponent<UIButtonImprove>().hasClickSound = false;
        }
    }
    
    /// <summary>
    /// Relocalizes only when the key actually changes.
    /// </summary>
    public void SetFightLabel(string key)
    {
        if (fightLabel.key == key )
            return;

        this.fightLabel.key = key;
        this.fightLabel.Localize();
    }

    public void PrepareFight()
    {
        // Fights cost soft currency. Too little shows a message and stops before the opponent
        // screen prepares anything.
        if (PlayerDataMgr.Instance.SoftCurrency < OpponentMgr.Instance.selectedOpponent.costCurrency)
        {
            MessageBox.Show(Localization.Localize("OpponentSelection_NotEnoughCost"));
            return;
        }

        ScreenOpponentMgr.Instance.PrepareForFight();
    }

	/// <summary>
	/// Ignored unless the client state machine is idle.
	/// </summary>
	public void StartFight()
	{
        if (ClientStateMachine.Instance.CurrentState != ClientStateMachine.State.Idle)
            return;

		// The boost animation path runs only from the opponent view with an unused boost and when
		// the inventory check on fight boosts passes.
		if (BoostBeforeFightAnimMgr.Instance.AnimState == BoostBeforeFightAnimMgr.BoostAnimState.OpponentView &&
			BoostList.Instance.HasUnusedBoost && InventoryMgr.JudgeFightBoosts())
		{
			CharacterDataWrapper characterDataWrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
			// A guardian may be at most one level above the character. At level 10, a level 12
			// guardian is refused, and the message asks for level 11.
			if (SwitchButtonMgr.Instance.selectedTag == SwitchButtonMgr.OpponentTag.Guardian && GuardianUiController.Instance != null && 
				GuardianUiController.Instance.GetCurrentGuardian.monster.level > characterDataWrapper.Level + 1)
			{
				var tempSting = string.Format(Localization.Localize("Opponents_FightGuardianLevelRequireMsg"), GuardianUiController.Instance.GetCurrentGuardian.monster.level - 1);
                MessageBox.Show(tempSting);
				return;
			}

			// Checked after the guardian message, so that message still shows while the fight is
			// disabled.
			if(!this.enableFight)
			{
				return ;
			}
			BoostBeforeFightAnimMgr.Instance.DoPlay();
            // Key input is filtered off once the boost animation starts.
            ControllerMgr.CloseKeyFilter();
		}
		else
		{
			// 攻击前的动画完整播放
			if (BoostBeforeFightAnimMgr.Instance != null && BoostBeforeFightAnimMgr.Instance.IsPlaying)
				return;

		    PrepareFight();   
		}
	}
    
    //下下策
    public bool CheckForRequirements()
    {
        // Fails silently when the state machine would refuse an opponent data request.
        if (!ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.OpponentDataReq))
        {
            return false;
        }
        
        if (!CheckForInventorySpace())
        {
            // Confirming the prompt goes to OnInventorySpaceNotifyConfirmed, which proceeds to
            // PrepareFight anyway.
            MessageBox.Prompt(Localization.Localize("Prompt_NotEnoughFreeInventorySlotsToFight_Msg"),
                              string.Empty, 
                              "mainscreen_menu_icon07", false,
                              DialogPrompt.ButtonType.Yes, OnInventorySpaceNotifyConfirmed,
                              new string[]
                              {
                                  "Prompt_NotEnoughFreeInventorySlotsToFight_BtnContinue",
                                  "Prompt_NotEnoughFreeInventorySlotsToFight_BtnCancel"
                              });
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// 药包提示专用
    /// </summary>
    /// <param name="yesOrNo"></param>
    public void OnResult(bool yesOrNo)
    {
        if (!yesOrNo)
            return;
        
        // Opens the shop on the first medpack item, returning to the main screen afterwards.
        UIScreenShop.Enter(ConstValue.ITEM_MEDPACK_1, UIObjects.UIScreen.Main);
    }

	// Update is called once per frame
	void Update()
	{
		if (m_btn == null)
			return;

		bool isHealing = HealingMgr.Instance.IsHealing;
        // Changed when the enabled state equals the healing state. For example, healing with the
        // button still enabled means it must now be disabled.
        bool changed = m_btn.isEnabled == isHealing;

        if (!changed)
            return;

		bool enabled = !isHealing;

		m_btn.isEnabled = enabled;

		if (m_label != null)
		{
			m_label.color = enabled ? Color.white : Color.gray;
		}

		if (m_btnImprove != null)
		{
			m_btnImprove.enabled = enabled;
		}

		if (m_tweener != null)
		{
			m_tweener.enabled = enabled;
		}
	}
    
    /// <summary>
    /// Stored as a file-time string. A missing or unparsable value reads as DateTime.MinValue, so
    /// the first check can warn.
    /// </summary>
    private DateTime InventorySpaceNotifyTime
    {
        get
        {
            long st;
            if (!Int64.TryParse(PlayerPrefs.GetString(INVENTORY_SPACE_NOTIFY_TIME_KEY), out st))
                return DateTime.MinValue;
            
            return DateTime.FromFileTime(st);
        }
        set
        {
            PlayerPrefs.SetString(INVENTORY_SPACE_NOTIFY_TIME_KEY, value.ToFileTime().ToString());
        }
    }
    
    private bool CheckForInventorySpace()
    {
        if (PlayerDataMgr.Instance.Inventory.FreeSlotCount >= INVENTORY_SPACE_NOTIFY_COUNT)
            return true;
        
        DateTime now = DateTime.Now;
        DateTime notifyTime = InventorySpaceNotifyTime;
        
        // Before the stored time the check passes silently. Otherwise it fails, and the next
        // warning is pushed 30 minutes past now.
        if (now < notifyTime)
            return true;
        
        InventorySpaceNotifyTime = now.AddMinutes(INVENTORY_SPACE_NOTIFY_INTERVAL_MINUTES);
        return false;
    }
    
    /// <summary>
    /// A refusal does nothing. A confirmation starts the fight despite the full inventory.
    /// </summary>
    private void OnInventorySpaceNotifyConfirmed(bool confirm)
    {
        if (!confirm)
            return;
        
        PrepareFight();
    }

}
