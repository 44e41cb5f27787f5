/*
 * Pops a damage number over the player's or opponent's side during fights. While enabled and with
 * CombatMsgEnable set, fight, effect and combo events add to running totals per side, and each
 * change shows the current total. Every new label replaces that side's old one, scales up, then
 * moves, shrinks and fades out. When the first scale ends, OnScaleComplete shows the matching ring
 * and resets both totals, so hits that land before then stack into one number. A change of fight
 * stage mirrors the anchors of the labels and rings.
 */
using UnityEngine;

public class DamageNumAniMgr : MonoBehaviour
{
	/// <summary>
	/// 防守者伤害数值
	/// </summary>
	public GameObject attackerRoot;
	/// <summary>
	/// 被防守者伤害数值
	/// </summary>
	public GameObject defenderRoot;
	/// <summary>
	/// 伤害数值预设
	/// </summary>
	public GameObject damageLabelPrefeb;
	/// <summary>
	/// 防守者的光圈
	/// </summary>
	public GameObject defenderEffectRing;
	/// <summary>
	/// 攻击者的光圈
	/// </summary>
	public GameObject attackerEffectRing;
	/// <summary>
	/// 伤害数值实例
	/// </summary>
	private GameObject damageNum;
	
	/// <summary>
	/// 是否角色自身
	/// </summary>
	private bool _isplayer;

	/// <summary>
	/// These are the GeneralRing sprites inside each ring, and they are recolored on every label.
	/// </summary>
	private UISprite dsprite;
	private UISprite asprite;

	/// <summary>
	/// Running totals shown on the labels. They are reset in OnScaleComplete and by an effect event
	/// whose value is 0.
	/// </summary>
	private int playerDamage;
	private int opponentDamage;
	

	#region 单例
	/// <summary>
	/// Awake sets this, so the most recently woken instance wins and it stays null before any
	/// Awake.
	/// </summary>
	private static DamageNumAniMgr _instance;

	public static DamageNumAniMgr Instance
	{
		get
		{
			return _instance;
		}
	}

	void Awake()
	{
		_instance = this;
	}
	#endregion
	void Start()
	{
		 // Each ring needs a child named GeneralRing with a UISprite, or this throws.
		 dsprite = defenderEffectRing.transform.Find("GeneralRing").GetComponent<UISprite>();
		asprite = attackerEffectRing.transform.Find("GeneralRing").GetComponent<UISprite>();

	}

	void OnEnable()
	{
		// If FightMgr does not exist when this component is enabled, no fight events are received
		// until it is enabled again.
		if (FightMgr.Instance != null)
		{
			// reg event.
			FightMgr.Instance.onFightEvent += HandleFightEvent;
		}
		StageContext.OnFightStageChanged += HandleOnFightStageChanged;
		// first, reverse damageLabel's position.
		ChangeDamageLabelPosition(true);
	}
	
	void OnDisable()
	{
		ClearDamageNum();
		
		if (FightMgr.Instance != null)
		{
			// unreg event.
			FightMgr.Instance.onFightEvent -= HandleFightEvent;
		}
		StageContext.OnFightStageChanged -= HandleOnFightStageChanged;
	}
	
	/// <summary>
	/// Handles the Event happened in fight system.
	/// </summary>
	/// <param name='args'>
	/// Event args.
	/// </param>
	private void HandleFightEvent(BaseEventArgs args)
	{
		// The flag defaults to false, so nothing is shown unless the config enables it.
		var combatMsgEnable = GameCore.BuildinConfig.configCache.GetBool("CombatMsgEnable", false);
		if (!combatMsgEnable)
		{
			return;
		}
		
		// The types are compared exactly, so a subclass of these argument types falls through to
		// the error log.
		System.Type argType = args.GetType();
		if (argType == typeof(FightEventArgs))
		{
			HandleAttackEvent(args as FightEventArgs);
		}
		else if (argType == typeof(EffectEventArgs))
		{
			HandleEffectEvent(args as EffectEventArgs);
		}
		else if (argType == typeof(ComboEventArgs))
		{
			HandleComboEvent(args as ComboEventArgs);
		}
		else
		{
			CLog.LogError("Unknown event type: " + argType);
		}
	}
	
	/// <summary>
	/// Handles the Event(which include some special information) happened in fight system.
	/// </summary>
	/// <param name='args'>
	/// Event args.
	/// </param>
	private void HandleEffectEvent(EffectEventArgs args)
	{
		if (args.effect == null)
		{
			return;
		}
		
		switch (args.effect.type)
		{
		case AbilityEffectType.Damage:
		case AbilityEffectType.Heal:
		case AbilityEffectType.BuffExtValue:
		case AbilityEffectType.BaseDamage:
			// Effect values only count when DotEnable is set.
			if (EndFightEffect.instance.DotEnable)
			{
				if (args.val == 0)
				{
					// With a value of 0, both totals reset and stay 0, so ShowDamage displays
					// nothing. The event only starts a fresh count.
					opponentDamage = 0;
					playerDamage = 0;
				}
				
				// refresh
				if (args.isPlayer)
				{
					int val = GetVal(args.effect.type, args.val);
					playerDamage += val;
					ShowDamage(playerDamage, true);
				}
				else
				{
					int val = GetVal(args.effect.type, args.val);
					opponentDamage += val;
					ShowDamage(opponentDamage, false);
				}
			}
			break;
		}
	}
	
	/// <summary>
	/// A positive heal counts as 0 until the Fight_Stun mark is over. Example: a heal of 30 before
	/// that adds 0. Every other value passes through unchanged.
	/// </summary>
	private int GetVal(AbilityEffectType type, int val)
	{
		if (type == AbilityEffectType.Heal)
		{
			if (val > 0)
			{
				if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Stun))
				{
					return 0;
				}
			}
		}
		
		return val;
	}
	
	/// <summary>
	/// Handles the Event(which is about the attack) happened in fight system.
	/// </summary>
	/// <param name='args'>
	/// Event args.
	/// </param>
	private void HandleAttackEvent(FightEventArgs args)
	{
		AttackResult result = args.result;
		bool isCritical = false;
		
		if (args.flag == FightEventFlag.Critical)
		{
			isCritical = true;
		}
		
		switch (result)
		{
		case AttackResult.Block:					// damage.
		case AttackResult.PerfectBlock:
		case AttackResult.Dodge:
		case AttackResult.PerfectDodge:				// never damage.
		case AttackResult.PerfectDeflect:			// never damage.
		case AttackResult.Hit:
		case AttackResult.DodgeFail:
		case AttackResult.DodgeDirectionFail:
		case AttackResult.DeflectEarlyFail:
		case AttackResult.DeflectLateFail:
		case AttackResult.DeflectDirectionFail:
		case AttackResult.ExhaustedBlock:
		case AttackResult.ExhaustedDodge:
		case AttackResult.BeDeflected:		
		case AttackResult.HitBySpecial:
			// These results add to the side's total and keep the critical flag. A zero value
			// leaves the total unchanged and therefore shows nothing.
			if (args.isPlayer)
			{
				playerDamage += args.val;
				ShowDamage(playerDamage, true, isCritical);
			}
			else
			{
				opponentDamage += args.val;
				ShowDamage(opponentDamage, false, isCritical);
			}
			break;
		case AttackResult.BeExhaustedDeflected:	// override
			// Shows the raw value without adding it to either total.
			ShowDamage(args.val, args.isPlayer);
			break;
		case AttackResult.ExhaustedDeflect:
			// Shows the raw value with the localized text for this result, for example the key
			// FightMessage_ExhaustedDeflect.
			ShowDamage(args.val, args.isPlayer, false, GetLocalizedFightMessage(result));
			break;
		case AttackResult.BonusAttack:	// override, ignore critical
			// Always counts toward the opponent side, whatever isPlayer says, and never marks a
			// critical.
			opponentDamage += args.val;
			ShowDamage(opponentDamage, false, false);
			break;
		}
	}
	
	/// <summary>
	/// Handles the Event(which is about combo) happened in fight system.
	/// </summary>
	/// <param name='args'>
	/// Event args.
	/// </param>
	private void HandleComboEvent(ComboEventArgs args)
	{
		// combo do damage every time.
		if (args.isPlayer)
		{
			playerDamage += args.val;
			ShowDamage(playerDamage, true);
		}
		else
		{
			opponentDamage += args.val;
			ShowDamage(opponentDamage, false);
		}
	}
	
	private string GetLocalizedFightMessage(AttackResult result)
	{
		// The key is built from the enum member's name.
		return Localization.Localize("FightMessage_" + result);
	}
	
	private void ShowDamage(int damageVal, bool isPlayer)
	{
		ShowDamage(damageVal, isPlayer, false);
	}
	private void ShowDamage(int damageVal, bool isPlayer, bool isCritical)
	{
		ShowDamage(damageVal, isPlayer, isCritical, null);
	}

	private void ShowDamage(int damageVal, bool isPlayer, bool isCritical, string message)
	{
		// A zero value creates no label and plays no ring.
		if (damageVal == 0)
		{
			return;
		}
		
		CreateDamageLabel(damageVal, isPlayer, isCritical, message);
	}

	private void CreateDamageLabel(int damageVal, bool isPlayer, bool isCritical, string message)
	{
		_isplayer = isPlayer;

		// Only that side's existing label is removed, so each side shows at most one number at a
		// time.
		ClearDamageNum(isPlayer);
		damageNum = Instantiate(damageLabelPrefeb) as GameObject;
		damageNum.transform.parent = isPlayer ? defenderRoot.transform : attackerRoot.transform;
		damageNum.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		// The label starts half size, 150 units up, and PlayNumAni then grows and raises it.
		damageNum.transform.localPosition = new Vector3(0, 150, 0);

		// Both rings go back to scale 1, because the previous ring animation grew them to 3.
		defenderEffectRing.transform.localScale = Vector3.one;
		attackerEffectRing.transform.localScale = Vector3.one;


		// The prefab must have children named Label, AdditionalLabel and CriticalLabel, or Find
		// returns null and this throws.
		UILabel damageValueLabel = damageNum.transform.Find("Label").GetComponent<UILabel>();
		UILabel AdditionalLabel = damageNum.transform.Find("AdditionalLabel").GetComponent<UILabel>();

		UILabel criticalLabel = damageNum.transform.Find("CriticalLabel").GetComponent<UILabel>();
		criticalLabel.color = new Color(0f, 1f, 0.04f);
		criticalLabel.effectColor = new Color(0f, 0.15f, 0.1f);
		criticalLabel.effectDistance = new Vector2(4, 4);
		// here, should localize.
		criticalLabel.text = Localization.Localize("FightMessage_Critical");

		NGUITools.SetActive(criticalLabel.gameObject, isCritical);

        // A positive value gets a green ring and green text. Zero or negative gets a blue ring and
        // red text. Mathf.Abs drops the sign, so -45 shows as 45 in red.
        if (damageVal > 0)
        {
            if (isPlayer)
            {
                dsprite.color = Color.green;
            }
            else
            {
                asprite.color = Color.green;
            }

			damageValueLabel.text = "[00FF00]" + Mathf.Abs(damageVal);
			// A null message concatenates as empty, leaving only the color tag.
			AdditionalLabel.text = "[00FF00]" + message;
        }
        else
        {
            if (isPlayer)
            {
                dsprite.color = new Color(0.21f, 0.5f, 1f);
            }
            else
            {
                asprite.color = new Color(0.21f, 0.5f, 1f);
            }

			damageValueLabel.text = "[FF0000]" + Mathf.Abs(damageVal);
			if (!string.IsNullOrEmpty(message))
			{
				AdditionalLabel.text = message;
			}
			else
			{
				AdditionalLabel.text = null;
			}
        }
		
		PlayNumAni();
	}

	private void PlayNumAni()
	{
		// Timeline: from 0 to 0.1 s the label scales to 2.5 while alpha runs from 0.3 to 1, and
		// OnScaleComplete fires at the end. At 0.5 s it moves to y 250 and shrinks to 1.5. At 0.6
		// s it fades to 0 over 0.2 s.
		iTween.ScaleTo(damageNum, iTween.Hash("scale", Vector3.one*2.5f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutQuad, "oncomplete", "OnScaleComplete", "oncompletetarget", gameObject));
		iTween.ValueTo(damageNum, iTween.Hash("from", 0.3f, "to", 1, "time", 0.1f, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "UpdateAlpha", "onupdatetarget", gameObject));
		iTween.MoveTo(damageNum, iTween.Hash("position", new Vector3(0, 250, 0), "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.easeOutQuad, "delay", 0.5f));
		iTween.ScaleTo(damageNum, iTween.Hash("scale", Vector3.one*1.5f, "time", 0.15f, "easetype", iTween.EaseType.easeInQuad, "delay", 0.5f));
		UITweener alphaTween = TweenAlpha(damageNum, 0.2f);
		alphaTween.delay = 0.6f;
	}

	private UITweener TweenAlpha(GameObject obj, float duration)
	{
		return TweenAlpha(obj, duration, 1, 0);
	}
    /// <summary>
    /// Starts an NGUI alpha tween on the object with ease-out, and returns it so the caller can add
    /// a delay.
    /// </summary>
    private UITweener TweenAlpha(GameObject obj,float duration, float fromAlpha, float toAlpha)
    {
        TweenAlpha tweenAlpha = UITweener.Begin<TweenAlpha>(obj, duration);
        tweenAlpha.from = fromAlpha;
        tweenAlpha.to = toAlpha;
        tweenAlpha.method = UITweener.Method.EaseOut;
        return tweenAlpha;
    }

	private void OnScaleComplete()
	{
		// _isplayer comes from the latest label, so only that side's ring shows and the other is
		// hidden. The ring grows to 3x over 0.3 s while fading out over 0.5 s.
		if (_isplayer)
        {
			NGUITools.SetActive(defenderEffectRing, true);
			NGUITools.SetActive(attackerEffectRing, false);
			iTween.ScaleTo(defenderEffectRing, iTween.Hash("scale", Vector3.one*3f, "time", 0.3f, "easetype", iTween.EaseType.easeInOutQuad));
			TweenAlpha(defenderEffectRing, 0.5f);
		}
		else
		{
		
			NGUITools.SetActive(attackerEffectRing, true);
			NGUITools.SetActive(defenderEffectRing, false);
			iTween.ScaleTo(attackerEffectRing, iTween.Hash("scale", Vector3.one*3f, "time", 0.3f, "easetype", iTween.EaseType.easeInOutQuad));
			TweenAlpha(attackerEffectRing, 0.5f);
		}
		// Both totals reset here, not only the shown side's, so the next hit on either side starts
		// a new number.
		opponentDamage = 0;
		playerDamage = 0;

	}
		
	private void ClearDamageNum(bool isPlayer)
	{
		if(isPlayer)
		{
			Utility.ClearChildren(defenderRoot.transform);
		}
		else
		{
			Utility.ClearChildren(attackerRoot.transform);   
		}
	}

	/// <summary>
	/// Hides both rings and removes all labels; OnDisable calls this for a full reset.
	/// </summary>
	private void ClearDamageNum()
	{
		NGUITools.SetActive(attackerEffectRing,false);
		NGUITools.SetActive(defenderEffectRing,false);



		Utility.ClearChildren(defenderRoot.transform);
		Utility.ClearChildren(attackerRoot.transform);
	}
	
	/// <summary>
    /// Changes the damage label position.
    /// </summary>
    /// <param name="left">If set to <c>true</c>, left.</param>
    public void ChangeDamageLabelPosition(bool left)
    {
		UIAnchor aanchor = attackerRoot.GetComponent<UIAnchor>();
		UIAnchor danchor = defenderRoot.GetComponent<UIAnchor>();
		UIAnchor a2anchor = attackerEffectRing.GetComponent<UIAnchor>();
		UIAnchor d2anchor = defenderEffectRing.GetComponent<UIAnchor>();
		aanchor.relativeOffset.x = left ? 0.2f : -0.2f;
		aanchor.relativeOffset.y = 0.1f;
		danchor.relativeOffset.x = left ? -0.2f : 0.2f;
		danchor.relativeOffset.y = 0.1f;
		a2anchor.relativeOffset.x = left ? 0.2f : -0.2f;
		a2anchor.relativeOffset.y = 0.3f;
		d2anchor.relativeOffset.x = left ? -0.2f : 0.2f;
		d2anchor.relativeOffset.y = 0.3f;
    }
	
	private void HandleOnFightStageChanged(int stageKind)
	{
		// Stage kind 1 places the labels on the right, and every other value places them on the
		// left.
		bool left = (stageKind == 1) ? false : true;		
		ChangeDamageLabelPosition(left);
	}
}
