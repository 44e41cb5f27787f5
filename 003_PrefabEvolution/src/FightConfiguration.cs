/*
 * Asset holding fight tuning values: defend outcomes for block, dodge and deflect variants, hit
 * parameters per attack type, hit and screen-flash effects, timing ratios, stage and guardian
 * scaling, and initial buffs. Besides plain fields, it offers a guardian lookup by level and
 * builds a ConfigCache from its config entries.
 */
using UnityEngine;

public class FightConfiguration : ScriptableObject
{
	public bool displayProperties = false;
	
	[System.Serializable]
	public class NumberRange {
		public float minValue;
		public float maxValue;
	}
	
	[System.Serializable]
	public class Factor
	{
		public NumberRange hpScale;
		public int requireLevel;
	}
	
	[System.Serializable]
	public class QteCfgEntry {
		public string gameButton;
		public ControllerButtonType controllerButton;
		public float duration;
	}
	
	public float fightTimeScale = 1.0f;

	[System.Serializable]
	public class HitEffectCfg {
		public float pauseDuration = 0.1f;
		
		public bool shakeCamera = true;
		
		public float backDuration = 0.3f;
		public Vector3 backOffset = new Vector3(0, 0, 0.5f);
		
		public iTween.EaseType backEaseType = iTween.EaseType.easeInOutExpo;
		public iTween.EaseType returnEaseType = iTween.EaseType.easeInOutExpo;
	}

	[System.Serializable]
	public class ScreenFlashEffectCfg {
		public Color color = Color.white;
		public float delayTime = 0.067f;
		public float inTime = 0.05f;
		public float outTime = 0.05f;
		public float maxAlpha = 0.25f;
	}
	
	[System.Serializable]
	public class HitParameters
	{
		public float damageFactor = 1.0f;
		public int playerFuryAdd = 1;
		public int opponentFuryAdd = 1;
		public float criticalChanceFactor = 1.0f;
		public float criticalDamageFactor = 1.0f;
	}

	[System.Serializable]
	public class DefendParameters
	{
		public float playerDamageFactor = 0;
		public float opponentDamageFactor = 0;
		public int addStun = 0;
		public float addStunTime = 0;
		public int playerFuryAdd = 0;
		public int opponentFuryAdd = 0;
		public float addBlock = 0;
		public float addDodge = 0;
		public float addDeflect = 0;
	}

	public  DefendParameters blockNormal;
	public  DefendParameters blockPerfect;
	public  DefendParameters blockExhausted;
	public  DefendParameters blockNormalSpecial;
	
	public DefendParameters dodgeNormal;
	public DefendParameters dodgePerfect;
	public DefendParameters dodgeExhausted;
	public DefendParameters dodgeNormalSpecial;
	
	public DefendParameters deflectPrePerfect;
	public DefendParameters deflectPerfect;
	public DefendParameters deflectPostPerfect;
	public DefendParameters deflectExhausted;
	public ScreenFlashEffectCfg deflectScreenEffect;
	
	public HitEffectCfg hitEffectPlayer;
	public HitEffectCfg hitEffectOpponent;
	public ScreenFlashEffectCfg hitScreenEffectPlayer;
	public ScreenFlashEffectCfg hitScreenEffectOpponent;

	public HitParameters playerNormalAttack;
	
	public HitParameters playerCounterAttack;
	public HitParameters playerBonusAttack;
	public HitParameters playerInterruptAttack;
	public HitParameters playerSpecialAttack;
	
	public HitParameters opponentNormalAttack;
	public HitParameters opponentSpecialAttack;
	
	public int opponentSpecialBeginLevel;
	public int opponentSpecialBeginStage;

	public float blockDamageFactorBase = 0.1f;
	public float blockDamageFactorMultiplier = 0.2f;

	public float blockPreparingAnimationRatio = 0.66f;
	public float blockRecoveringAnimationRatio = 0.33f;
	public float dodgePreparingAnimationRatio = 0.66f;
	public float dodgeRecoveringAnimationRatio = 0.5f;

    public float damageVariationFactor = 0.1f;

	public int criticalChancePercentDefault = 10;
	public int criticalDamagePercentDefault = 100;

	public int opponentDodgeFuryAdd = 10;
	public int opponentBlockFuryAdd = 10;
	public int hpMultiplier = 50;

	public int stunThreshold = 10;
	public float stunTurnFactor = 0.9f;
	public float stunTimeTurnFactor = 0.9f;
	public float baseCounterAttackTime = 5.0f;
	public float finishingTime = 2.0f;
	
	public float hpRateRequirement = 0.1f;


	public float beingHitAllowAttackRatio = 0.33f;
	public float recoveringAllowAttackRatio = 0.5f;
	public float recoveringAllowCounterAttackRatio = 0.5f;
    public float specialSelectionInterval = 1.5f;
	
	public Factor[] stageFactors;
	public GuardianLevel[] guardianLevel;
	public float stunRecoverChance = 0.5f;

    public BuffPrototype[] initialBuffPlayer;
    public BuffPrototype[] initialBuffOpponent;
    public BuffPrototype[] stageBuff;

    public float specialPowerLevel = 1f;

	public ConfigEntry[] configs;
    public ConfigCache configCache;

	
	/// <summary>
	/// Expects guardianLevel sorted by ascending level and returns the last entry whose level does
	/// not exceed the given one. With levels 1, 5 and 10, level 7 stops at index 2 and returns
	/// index 1, level 12 returns the last entry, and level 0 clamps to index 0. An empty array
	/// gives null.
	/// </summary>
	public GuardianLevel GetGuardianCfg(int level){
		if(guardianLevel.Length == 0)
			return null;
			
		for(int i=0; i<guardianLevel.Length; i++){
			GuardianLevel guardian = guardianLevel[i];
			if(guardian.level > level){
				return guardianLevel[Mathf.Max(i - 1, 0)];
			}
		}
		return guardianLevel[guardianLevel.Length - 1];
	}

    public void BuildConfigCache()
    {
        configCache = new ConfigCache(configs);
    }
}
