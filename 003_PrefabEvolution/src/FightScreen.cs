/*
 * Shows floating HUD text and sponsor prize drops during a fight. OnEnable clears old fight info
 * and prizes, subscribes to FightMgr's fight and HP events and plays a cheer sound; OnDisable
 * unsubscribes and aborts the fight. Fight events must pass a config switch and a type check
 * before effect events reach the PlayFightInfo overloads. All of those overloads funnel into one
 * method that builds a color-tagged message for the defender or attacker HUDText. Enemy HP loss is
 * counted in steps of 20 percent, and each newly crossed step spawns one prize item.
 */
using UnityEngine;


public class FightScreen : MonoBehaviour {
	public GameObject fightInfoLabelTemplate;
	public float duration = 0.5f;
	public UITexture background;
	public Vector3 fightInfoOffset = new Vector3(0, 100, 0);
	public Transform defenderFightInfoRoot;
	public Transform attackerFightInfoRoot;
	public HUDText defenderHUDText;
	public HUDText attackerHUDText;
	public AudioClip scrapeClip;
	public float volume = 0.5f;
	public GameObject sponsorPrizeRoot;
	public GameObject sponsorPrizeTemplate;
	public bool sponsorPrizeDebug;
	
	/// <summary>
	/// Number of prize steps already shown for the current fight; it only grows until
	/// ClearSponsorPrizes resets it on enable.
	/// </summary>
	private int m_sponsorPrizeIndex = 0;
	
	private void OnEnable() {
		ClearFightInfos();
		ClearSponsorPrizes();

		// Handlers are attached only if FightMgr exists at the moment the screen is enabled.
		if (FightMgr.Instance != null) {
			FightMgr.Instance.onFightEvent += HandleFightEvent;
			FightMgr.Instance.onHpChanged += HandleHpChanged;
		}
		
		SoundMgr.PlayCheerStartSound();
	}
	
	void OnDisable() {
		if (FightMgr.Instance != null) {
			FightMgr.Instance.onFightEvent -= HandleFightEvent;
			FightMgr.Instance.onHpChanged -= HandleHpChanged;
			// Disabling the screen ends any fight in progress.
			FightMgr.Instance.AbortFight();
		}
	}
	
	void HandleFightEvent(BaseEventArgs args) {
		// HUD messages stay off unless the HUDMsgEnable config entry is true.
		bool enableHUD = GameCore.BuildinConfig.configCache.GetBool("HUDMsgEnable", false);
		if (!enableHUD) {
			return;
		}
		
		// The type is compared exactly, so a subclass of these argument types falls through to the
		// error branch.
		System.Type argType = args.GetType();
		
		if (argType == typeof(FightEventArgs)) {
			HandleAttackEvent(args as FightEventArgs);
		}
		else if (argType == typeof(EffectEventArgs)) {
			HandleEffectEvent(args as EffectEventArgs);
		}
		else if (argType == typeof(ComboEventArgs)) {
			CLog.Log("Combo event type: " + argType);
		}
		else {
			CLog.LogError("Unknown event type: " + argType);
		}
	}
	
	void HandleEffectEvent(EffectEventArgs args) {
		if (args.effect == null) {
			return;
		}
		
		// The listed effect types produce no HUD text; any other type is shown only when no
		// ability caused it, with an empty message and the effect value.
		switch (args.effect.type) {
		case AbilityEffectType.Damage:
		case AbilityEffectType.Heal:
		case AbilityEffectType.Fury:
		case AbilityEffectType.AddBuff:
		case AbilityEffectType.Property:
		case AbilityEffectType.StunValue:
		case AbilityEffectType.Freeze:
		case AbilityEffectType.Unfreeze:
		case AbilityEffectType.PlayFX:
		case AbilityEffectType.StopFX:
		case AbilityEffectType.DelBuff:
		case AbilityEffectType.BaseDamage:
		case AbilityEffectType.StealFury:
			break;
		default:
			string msgMainText = string.Empty;
			if (args.ability != null) {
				// FORHUD: 技能效果的HUD不需要了，"未命中" HUD 够了
                                return;
			}
			
			PlayFightInfo(args.isPlayer, msgMainText, args.val);
			break;
		}
	}
	
	string GetLocalizedFightMessage(AttackResult result) {
		// The key is built from the enum name, so AttackResult.Hit looks up "FightMessage_Hit".
		return Localization.Localize("FightMessage_" + result);
	}
	
	void HandleAttackEvent(FightEventArgs args) {
		AttackResult result = args.result;
		switch (result) {
		case AttackResult.Unknown:
			break;
		case AttackResult.Hit:
		case AttackResult.HitBySpecial:
			break;
		default:
			break;
		}
	}
	
	void HandleHpChanged(FightRuntimeInfo runtime, int oldHp, int newHp) {
		if (runtime.isPlayer) {
			return;
		}
		
		int sponsorPrizeIndex = 0;
		// Debug mode advances one step per HP change, whatever the HP value.
		if (sponsorPrizeDebug) {
			sponsorPrizeIndex = m_sponsorPrizeIndex + 1;
		}
		else {
			// Example: totalHP 1000 and newHp 650 give restHp 0.35, so 65 percent is lost and 65 /
			// 20 = 3 by integer division; starting from index 1, prizes 1 and 2 are shown. With HP
			// between 0 and totalHP the index runs from 0 to 5.
			float restHp = (float)newHp / (float)runtime.properties.totalHP;
			sponsorPrizeIndex = Mathf.RoundToInt((100 * (1 - restHp))) / 20;
		}
		if (sponsorPrizeIndex <= m_sponsorPrizeIndex) {
			return;
		}
		
		int prizeCount = 0;
		for (int i = m_sponsorPrizeIndex; i < sponsorPrizeIndex; i++) {
			// The delay grows by 0.2 s only for prizes that actually spawn, so the visible drops
			// stay evenly staggered.
			if (DisplaySponsorPrize(i, prizeCount * 0.2f)) {
				++prizeCount;
			}
		}
		
		m_sponsorPrizeIndex = sponsorPrizeIndex;
	}
	
	void ClearSponsorPrizes() {
		m_sponsorPrizeIndex = 0;
		if (sponsorPrizeRoot == null) {
			return;
		}
		Utility.ClearChildren(sponsorPrizeRoot.transform);
	}
	
	/// <summary>
	/// Returns false without spawning when either prefab reference is unset or no prize info exists
	/// for the index; debug mode uses a random tid from 1 to 99.
	/// </summary>
	bool DisplaySponsorPrize(int index, float delay) {
		if (sponsorPrizeTemplate == null || sponsorPrizeRoot == null) {
			return false;
		}
		SponsorPrizeInfo content = null;
		if (sponsorPrizeDebug) {
			content = new SponsorPrizeInfo();
			content.tid = Random.Range(1, 100);
		}
		else {
			content = RewardMgr.Instance.GetSponsorPrize(index);
		}
		if (content == null) {
			return false;
		}
		GameObject go = NGUITools.AddChild(sponsorPrizeRoot, sponsorPrizeTemplate);
		SponsorPrizeItem item = go.GetComponent<SponsorPrizeItem>();
		item.fallDelay = delay;
		item.SetItem(index, content);
		
		return true;
	}
	
	void PlayFightInfo(bool playerSide, string message) {
		PlayFightInfo(playerSide, message, null);
	}
	
	void PlayFightInfo(bool playerSide, string message,AbilityPrototype ability) {
		PlayFightInfo(playerSide, message, 0, ability != null);
	}
	
	void PlayFightInfo(bool playerSide, int val) {
		PlayFightInfo(playerSide, val, null);
	}
	
	void PlayFightInfo(bool playerSide, int val, AbilityPrototype ability) {
		PlayFightInfo(playerSide, null, val, ability, false);
	}
	
	void PlayFightInfo(bool playerSide, string message, int val) {
		PlayFightInfo(playerSide, message, val, null, false);
	}
	
	void PlayFightInfo(bool playerSide, string message, int val, bool resist) {
		PlayFightInfo(playerSide, message, val, null, resist);
	}
	
	void PlayFightInfo(bool playerSide, string message, int val, 
	                   AbilityPrototype ability, bool resist) {
		PlayFightInfo(playerSide, message, val, ability, duration, resist);
	}
	
	/// <summary>
	/// Every overload ends here. A val of 0 means no number; otherwise its absolute value is tagged
	/// yellow when resisted, green when positive and red when negative. Example: val -30 with no
	/// message or ability gives "[FF0000]30", and adding the message "Crit" gives "Crit[FF0000]30".
	/// </summary>
	void PlayFightInfo(bool playerSide, string message, int val, 
	                   AbilityPrototype ability, float duration, bool resist) {
		string valText =  (val == 0) ? string.Empty :
			string.Format(resist ? "[FFEC6C]{0}" : val > 0 ? "[00FF00]{0}" : "[FF0000]{0}", Mathf.Abs(val));
		
		string abilityText = ability != null ? ability.LocalizedName : string.Empty;
		string msgText = string.IsNullOrEmpty(message) ? string.Empty : message;
		
		string hudMsgText = null;
		
		if (string.IsNullOrEmpty(valText)) {
			if (string.IsNullOrEmpty(abilityText)) {
				hudMsgText = msgText;
			}
			else {
				hudMsgText = msgText + " [999999](" + abilityText + "[999999])";
			}
		}
		else if (string.IsNullOrEmpty(msgText) && string.IsNullOrEmpty(abilityText)) {
			hudMsgText = valText;
		}
		else if (string.IsNullOrEmpty(abilityText)) {
			hudMsgText = msgText + valText;
		}
		else if (string.IsNullOrEmpty(msgText)) {
			hudMsgText = valText + " [999999](" + abilityText + "[999999])";
		}
		else {
			hudMsgText = valText + " [999999](" + msgText + " " + abilityText + "[999999])";
		}
		
		// With nothing to show, no HUD entry is added and no sound plays.
		if (string.IsNullOrEmpty(hudMsgText)) {
			return;
		}
		
		// playerSide selects the defender HUD; otherwise the attacker HUD is used.
		HUDText hudText = playerSide ? defenderHUDText : attackerHUDText;
		hudText.Add(hudMsgText, Color.white, duration);
		
		if (scrapeClip != null) {
			NGUITools.PlaySound(scrapeClip, volume);
		}
	}
	
	void OnPlayFightInfoTweenFinished(UITweener tween) {
		if (tween != null) {
			Destroy(tween.gameObject);
		}
	}
	
	/// <summary>
	/// Empties both fight info roots so that no labels from an earlier fight remain.
	/// </summary>
	void ClearFightInfos() {
		Utility.ClearChildren(defenderFightInfoRoot);
		Utility.ClearChildren(attackerFightInfoRoot);
	}
}
