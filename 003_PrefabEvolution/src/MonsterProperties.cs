/*
 * Holds one monster's fight stats: base values from attribute data and the character's config
 * cache, plus integer percent modifiers. Getters combine them, mostly through GetValueByPercent,
 * where a percent p scales the base by (100 + p) / 100, floored at zero. The string indexer reads
 * and writes the raw fields by key, and some keys read or write player-wide values in
 * PlayerDataMgr instead of this object. KEYS lists the accepted keys, and IsPersistentProperty
 * checks a key against PERSISTENT_PROPERTY_KEYS.
 */
using System;
using com.belnera.smash.proto;
using UnityEngine;


public class MonsterProperties
{
	/// <summary>
	/// Base fury, to which m_furyMax is added in maxFury.
	/// </summary>
	private const int FURY_MAX = 100;
	private const float SPEED_MODIFIER_MIN = 0.1f;
	/// <summary>
	/// Upper bound of the stunReduce and stunTimeReduce clamps.
	/// </summary>
	private const float SPEED_MODIFIER_MAX = 10f;
	private const int CRITICAL_CHANCE_DEFAULT = 10;          // Percent
	private const int CRITICAL_DAMAGE_INCREMENT_DEFAULT = 100;   // Percent

	public enum PrimaryResistanceType
	{
		ResistBashing,
		ResistBurning,
		ResistCaustic,
		ResistFrost,
		ResistShock
	}

    /// <summary>
    /// Every entry except "unknown" has its own case in the indexer.
    /// </summary>
    public static readonly string[] KEYS = new[] {
        KEY_UNKNOWN,
        KEY_STR, KEY_DEF, KEY_AGI, KEY_HP,
        KEY_R_BAS, KEY_R_BUR, KEY_R_CAU, KEY_R_FRO, KEY_R_SHO, KEY_R_STU, KEY_R_PRIMARY, KEY_R_SECONDARY,
		KEY_STR_P, KEY_DEF_P, KEY_AGI_P, KEY_HP_P,
        KEY_BUR_P, KEY_CAU_P, KEY_FRO_P, KEY_SHO_P,
		KEY_R_BAS_P, KEY_R_BUR_P, KEY_R_CAU_P, KEY_R_FRO_P, KEY_R_SHO_P, KEY_R_STU_P,
		KEY_BLOCK_REG_P, KEY_DODGE_REG_P, KEY_DEFLECT_REG_P,
		KEY_CRITICAL_CHANCE_P, KEY_CRITICAL_DAMAGE_P,
        KEY_SPEED, KEY_STUN_THRESHOLD, 
		KEY_FURY_MAX, KEY_FURY_REG_P,
		KEY_SOFT_CURRENCY, KEY_HARD_CURRENCY, 
        KEY_USER_EXP_REWARD_P, KEY_CHARACTER_EXP_REWARD_P,
        KEY_CHARACTER_RESEARCH_REWARD_P, KEY_USER_DROP_REWARD_P, 
		KEY_VIP_FLAG, 
		KEY_ENERGY, KEY_ENERGY_ALL,
		KEY_SOFT_CURRENCY_REWARD_P,
		KEY_STEM_GEL,
		KEY_STUN_REDUCE_P, KEY_STUN_TIME_REDUCE_P,
		KEY_STUN_REG_P, KEY_STUN_TIME_REG_P,
		KEY_BLOCK_ADD_STUN, KEY_DODGE_ADD_STUN, KEY_DEFLECT_ADD_STUN,
		KEY_SPECIAL_POWER_P,
		KEY_USER_EXP, KEY_BLOCK_REG_MAX_P, KEY_DODGE_REG_MAX_P
	};

	public static readonly string[] PERSISTENT_PROPERTY_KEYS = new[] {
		KEY_SOFT_CURRENCY, KEY_HARD_CURRENCY,
		KEY_ENERGY, KEY_ENERGY_ALL, KEY_STEM_GEL, KEY_USER_EXP
	};

	/// <summary>
	/// All key values are lower case because the indexer lowercases the incoming key before
	/// matching. A constant with an upper-case letter could never match.
	/// </summary>
	private const string KEY_UNKNOWN = "unknown";
	private const string KEY_STR = "strength";
	private const string KEY_DEF = "defense";
	private const string KEY_AGI = "agility";
	private const string KEY_HP = "hp";
	private const string KEY_R_BAS = "r_bashing";
	private const string KEY_R_BUR = "r_burning";
	private const string KEY_R_CAU = "r_caustic";
	private const string KEY_R_FRO = "r_frost";
	private const string KEY_R_SHO = "r_shock";
	private const string KEY_R_STU = "r_stun";
	private const string KEY_R_PRIMARY = "r_primary";
	private const string KEY_R_SECONDARY = "r_secondary";
	private const string KEY_STR_P = "strength_p";
	private const string KEY_DEF_P = "defense_p";
	private const string KEY_AGI_P = "agility_p";
	private const string KEY_HP_P = "hp_p";
	private const string KEY_BUR_P = "burning_p";
	private const string KEY_CAU_P = "caustic_p";
	private const string KEY_FRO_P = "frost_p";
	private const string KEY_SHO_P = "shock_p";
	private const string KEY_R_BAS_P = "r_bashing_p";
	private const string KEY_R_BUR_P = "r_burning_p";
	private const string KEY_R_CAU_P = "r_caustic_p";
	private const string KEY_R_FRO_P = "r_frost_p";
	private const string KEY_R_SHO_P = "r_shock_p";
	private const string KEY_R_STU_P = "r_stun_p";
	private const string KEY_BLOCK_REG_P = "block_reg_p";
	private const string KEY_DODGE_REG_P = "dodge_reg_p";
	private const string KEY_DEFLECT_REG_P = "deflect_reg_p";
	private const string KEY_CRITICAL_CHANCE_P = "critical_chance_p";
	private const string KEY_CRITICAL_DAMAGE_P = "critical_damage_p";
	private const string KEY_SPEED = "speed";
	private const string KEY_STUN_THRESHOLD = "stun_threshold";
	private const string KEY_FURY_MAX = "fury_max";
	private const string KEY_FURY_REG_P = "fury_reg_p";
    private const string KEY_STUN_REDUCE_P = "stun_turn_reduce_p";
	private const string KEY_STUN_TIME_REDUCE_P = "stun_time_turn_reduce_p";
	private const string KEY_STUN_REG_P = "stun_reg_p";
	private const string KEY_STUN_TIME_REG_P = "stun_time_reg_p";
	private const string KEY_BLOCK_ADD_STUN = "block_add_stun";
	private const string KEY_DODGE_ADD_STUN = "dodge_add_stun";
	private const string KEY_DEFLECT_ADD_STUN = "deflect_add_stun";
	private const string KEY_SPECIAL_POWER_P = "special_power_p";
	private const string KEY_SOFT_CURRENCY = "soft_currency";
	private const string KEY_HARD_CURRENCY = "hard_currency";
	private const string KEY_USER_EXP_REWARD_P = "user_exp_reward_p";
	private const string KEY_CHARACTER_EXP_REWARD_P = "character_exp_reward_p";
	private const string KEY_CHARACTER_RESEARCH_REWARD_P = "character_research_reward_p";
	private const string KEY_USER_DROP_REWARD_P = "user_drop_reward_p";
	private const string KEY_VIP_FLAG = "vip_flag";
	private const string KEY_ENERGY = "character_energy";
	private const string KEY_ENERGY_ALL = "character_energy_all";
	private const string KEY_SOFT_CURRENCY_REWARD_P = "soft_currency_reward_p";
	private const string KEY_STEM_GEL = "stem_gel";
	private const string KEY_USER_EXP = "user_exp";
	private const string KEY_BLOCK_REG_MAX_P = "block_reg_max_p";
    private const string KEY_DODGE_REG_MAX_P = "dodge_reg_max_p";

    /// <summary>
    /// Stays at 1 when the constructor returns early on null attributes.
    /// </summary>
    private int m_aniformLevel = 1;
    // Resist
    private string m_primaryResistanceKey;
	private string m_secondaryResistanceKey;

	// Primary
	private float m_strength;
	private float m_defense;
	private float m_agility;
	/// <summary>
	/// m_hpAdd, m_restStun, m_speed, m_stunThreshold and m_furyMax are not set by the constructor;
	/// they change only through the indexer.
	/// </summary>
	private int m_hpAdd;
	private int m_restBashing;
	private int m_restBurning;
	private int m_restCaustic;
	private int m_restFrost;
	private int m_restShock;
	private int m_restStun;

	// Secondary
	private int m_stunThreshold;
	private int m_furyMax;
	private int m_deflectCountBase;
	private int m_blockCountBase;
	private int m_dodgeCountBase;
	private float m_deflectCountMultiplier;
	private float m_blockCountMultiplier;
	private float m_dodgeCountMultiplier;
	private float m_deflectRegainSpeedBase;
	private float m_blockRegainSpeedBase;
	private float m_dodgeRegainSpeedBase;
	private float m_deflectRegainSpeedMultiplier;
	private float m_blockRegainSpeedMultiplier;
	private float m_dodgeRegainSpeedMultiplier;
	private float m_blockRegainSpeedMax;
    private float m_dodgeRegainSpeedMax;
	private int m_speed;
	private float m_baseHp;
	private float m_damageIce;
	private float m_damageShock;
	private float m_damageToxin;
	private float m_damageFire;

	// Strength = m_strength * (1f + strengthPercent / 100f)
	private int strengthPercent;
	// Defense = m_defense * (1f + defensePercent / 100f)
	private int defensePercent;
	// Agility = m_agility * (1f + agilityPercent / 100f)
	private int agilityPercent;
	// HP = (m_hpAdd + m_baseHp) * (1f + hpPercent / 100f)
	private int hpPercent;

	/// <summary>
	/// These scale elemental damage as a plain share of the base, not as 100 plus the percent; see
	/// GetElementDamageByPercent.
	/// </summary>
	private int burningPercent;
	private int causticPercent;
	private int frostPercent;
	private int shockPercent;

	// TotalResist = m_restBashing * (1f + restBashingPercent / 100f)
	private int restBashingPercent;
	private int restBurningPercent;
	private int restCausticPercent;
	private int restFrostPercent;
	private int restShockPercent;
	private int restStunPercent;

	// RegainSpeed = m_blockRegainSpeedMax * (1f + blockRegainMaxPercent / 100f)
	private int blockRegainPercent;
	private int blockRegainMaxPercent;
	// RegainSpeed = m_dodgeRegainSpeedMax * (1f + dodgeRegainMaxPercent / 100f)
    private int dodgeRegainPrecent;
    private int dodgeRegainMaxPercent;
	// RegainSpeed = DeflectRegainSpeed * (1f + deflectRegainPercent / 100f)
    private int deflectRegainPercent;
	// CriticalChance = criticalChancePercent / 100f
	private int criticalChancePercent;
	// CriticalDamageFactor = 1f + criticalDamagePercent / 100f
	private int criticalDamagePercent;

	// STunReduce = 1 - stunReducePercent / 100f
	private int stunReducePercent;
	// StunTimeReduce = 1 - stunTimeReducePercent / 100f
	private int stunTimeReducePercent;

	// 连击防守时 格挡 会减少燥点
	private int blockAddStun;
	// 连击防守时 闪避 会减少燥点
	private int dodgeAddStun;
	// 连击防守时 偏转 会减少燥点
	private int deflectAddStun;

	// 必杀技（专属）威力加成
	private int m_specialPowerPercent;

	// 狂暴气体
	private int m_furyRegPercent;

	// 燥点
	private int m_stunRegPercent;

	private int m_stunTimeRegPercent;


	/// <summary>
	/// With null attributes, every field keeps its default: both critical percents stay 0 and the
	/// level stays 1. With a null cfg, the count and regain values stay 0 and the resistance keys
	/// stay null.
	/// </summary>
	public MonsterProperties(CharacterAttributesData attributes, CharacterCfgEntry cfg, int aniformLevel)
	{
		if (attributes == null)
		{
			return;
		}
		m_strength = attributes.strength_f;
		m_defense = attributes.defense_f;
		m_agility = attributes.agility_f;
		
		m_restBashing = attributes.r_bashing;
		m_restBurning = attributes.r_burning;
		m_restCaustic = attributes.r_caustic;
		m_restFrost = attributes.r_frost;
		m_restShock = attributes.r_shock;

		m_damageIce = attributes.dIce;
		m_damageShock = attributes.dShock;
		m_damageToxin = attributes.dToxin;
		m_damageFire = attributes.dFire;

		m_baseHp = attributes.baseHp;

		if (null != cfg)
		{
			m_deflectCountBase            = cfg.configCache.GetInt("DeflectCountBase", 0);
			m_blockCountBase              = cfg.configCache.GetInt("BlockCountBase", 0);
			m_dodgeCountBase              = cfg.configCache.GetInt("DodgeCountBase", 0);

			m_deflectCountMultiplier      = cfg.configCache.GetFloat("DeflectCountMultiplier", 0);
			m_blockCountMultiplier        = cfg.configCache.GetFloat("BlockCountMultiplier", 0);
			m_dodgeCountMultiplier        = cfg.configCache.GetFloat("DodgeCountMultiplier", 0);

			m_deflectRegainSpeedBase      = cfg.configCache.GetFloat("DeflectRegainSpeedBase", 0);
			m_blockRegainSpeedBase        = cfg.configCache.GetFloat("BlockRegainSpeedBase", 0);
			m_dodgeRegainSpeedBase        = cfg.configCache.GetFloat("DodgeRegainSpeedBase", 0);

			m_deflectRegainSpeedMultiplier = cfg.configCache.GetFloat("DeflectRegainSpeedMultiplier", 0);
			m_blockRegainSpeedMultiplier  = cfg.configCache.GetFloat("BlockRegainSpeedMultiplier", 0);
			m_dodgeRegainSpeedMultiplier  = cfg.configCache.GetFloat("DodgeRegainSpeedMultiplier", 0);
			
			m_blockRegainSpeedMax         = cfg.configCache.GetFloat("BlockRegainSpeedMax", 0);
			m_dodgeRegainSpeedMax         = cfg.configCache.GetFloat("DodgeRegainSpeedMax", 0);

			m_primaryResistanceKey = GetResistanceKey(cfg.primaryOffensiveType);
			m_secondaryResistanceKey = GetResistanceKey(cfg.secondaryOffensiveType);
		}
		// The critical defaults come from the global fight config, not from the constants above.
		criticalChancePercent = GameCore.FightCfg.criticalChancePercentDefault;
		criticalDamagePercent = GameCore.FightCfg.criticalDamagePercentDefault;

		m_aniformLevel = aniformLevel;
    }

	#region getter

	public float strength
	{
		get { return GetValueByPercent(m_strength, strengthPercent); }
	}

	public float defense
	{
		get { return GetValueByPercent(m_defense, defensePercent); }
	}

	public float agility
	{
		get { return GetValueByPercent(m_agility, agilityPercent); }
	}

	/// <summary>
	/// For example, base 500, hpAdd 100 and hpPercent 10 give 600 × 1.1 = 660, rounded to the
	/// nearest int.
	/// </summary>
	public int totalHP
	{
		get 
		{ 
			float raw = m_baseHp;
			float hp = GetValueByPercent((float)(m_hpAdd + raw), hpPercent);
			return Mathf.RoundToInt(hp);                
		}
	}

	/// <summary>
	/// The int overload rounds; base 45 with 10 percent gives 49.5, which rounds to 50 (round half
	/// to even).
	/// </summary>
	public int restBashing
	{
		get { return GetValueByPercent(m_restBashing, restBashingPercent); }
	}

	public int restBurning
	{
		get { return GetValueByPercent(m_restBurning, restBurningPercent); }
	}

	public int restCaustic
	{
		get { return GetValueByPercent(m_restCaustic, restCausticPercent); }
	}

	public int restFrost
	{
		get { return GetValueByPercent(m_restFrost, restFrostPercent); }
	}

	public int restShock
	{
		get { return GetValueByPercent(m_restShock, restShockPercent); }
	}

	public int restStun
	{
		get { return GetValueByPercent(m_restStun, restStunPercent); }
	}

    public float blockRegainSpeedMax
    {
        get { return GetValueByPercent(m_blockRegainSpeedMax, blockRegainMaxPercent); }
    }

    public float dodgeRegainSpeedMax
    {
        get { return GetValueByPercent(m_dodgeRegainSpeedMax, dodgeRegainMaxPercent); }
    }

	/// <summary>
	/// For example, m_furyMax 20 gives 120.
	/// </summary>
	public int maxFury
	{
		get { return FURY_MAX + m_furyMax; }
	}

	/// <summary>
	/// Uses the percent-adjusted strength, not the raw value.
	/// </summary>
	public float totalDamage
	{
		get
		{
			return Formular.CaculateTotalDamage(strength);
		}
	}

	/// <summary>
	/// The max counts come only from level, base and multiplier; no percent modifier applies.
	/// </summary>
	public int maxDeflectCount
	{
        get
        {
            int maxCount = Formular.CaculateMaxDeflectCount(m_aniformLevel, m_deflectCountBase, m_deflectCountMultiplier);
            return maxCount;
        }
	}

	/// <summary>
	/// Unlike dodge and block, this speed is not clamped to a maximum.
	/// </summary>
	public float deflectRegainSpeed
	{
		get
		{
            float speed = Formular.CaculateDeflectRegainSpeed(m_aniformLevel, m_deflectRegainSpeedBase, m_deflectRegainSpeedMultiplier);
            return GetValueByPercent(speed, deflectRegainPercent);
		}
	}

	public int maxDodgeCount
	{
        get
        {
            int maxCount = Formular.CaculateMaxDodgeCount(m_aniformLevel, m_dodgeCountBase, m_dodgeCountMultiplier);
            return maxCount;
        }
	}

	/// <summary>
	/// For example, a speed of 2 with 50 percent gives 3; with a cap of 2.5 the result is 2.5. A
	/// cap of 0, as when no cfg was given, makes the result 0.
	/// </summary>
	public float dodgeRegainSpeed
	{
		get
		{
            float speed = Formular.CaculateDodgeRegainSpeed(m_aniformLevel, m_dodgeRegainSpeedBase, m_dodgeRegainSpeedMultiplier);
            return Mathf.Clamp(GetValueByPercent(speed, dodgeRegainPrecent), 0, dodgeRegainSpeedMax);
		}
	}

	public int maxBlockCount
	{
        get
        {
            int maxCount = Formular.CaculateMaxBlockCount(m_aniformLevel, m_blockCountBase, m_blockCountMultiplier);
            return maxCount;
        }
	}

	public float blockRegainSpeed
	{
        get
        {
            float speed = Formular.CaculateBlockRegainSpeed(m_aniformLevel, m_blockRegainSpeedBase, m_blockRegainSpeedMultiplier);
            return Mathf.Clamp(GetValueByPercent(speed, blockRegainPercent), 0, blockRegainSpeedMax);
        }
	}

	public int speed
	{
		get { return m_speed; }
	}

	/// <summary>
	/// For example, 25 gives 0.25; zero or negative gives 0.
	/// </summary>
	public float criticalChance
	{
		get 
		{
            return criticalChancePercent > 0 ? criticalChancePercent / 100f : 0;
		}
	}

	/// <summary>
	/// For example, 100 gives 2.0 and 50 gives 1.5.
	/// </summary>
	public float criticalDamageFactor
	{
		get { return GetValueByPercent(1f, criticalDamagePercent); }
	}
		
	/// <summary>
	/// Adds the global threshold from the fight config to this monster's own.
	/// </summary>
	public int stunThreshold
	{
		get { return m_stunThreshold + GameCore.FightCfg.stunThreshold; }
	}

	/// <summary>
	/// For example, 30 gives 0.7. At 100 or more the result is held at 0.01, and -200 gives 3.0.
	/// The result never exceeds 10.
	/// </summary>
	public float stunReduce
	{
        get { return Mathf.Clamp((100 - stunReducePercent) / 100f, 0.01f, SPEED_MODIFIER_MAX); }
	}

	public float stunTimeReduce
	{
		get { return Mathf.Clamp((100 - stunTimeReducePercent) / 100f, 0.01f, SPEED_MODIFIER_MAX); }
	}

	public int BlockAddStun
	{
		get { return blockAddStun; }
	}

	public int DodgeAddStun
	{
		get { return dodgeAddStun; }
	}

	public int DeflectAddStun
	{
		get { return deflectAddStun; }
	}

	#region access by key
	/// <summary>
	/// Reads and writes whichever resistance field the primary key names. A null key becomes
	/// "unknown", so the read returns 0 and the write is ignored.
	/// </summary>
	public int PrimaryResistance
	{
		set{ this[m_primaryResistanceKey] = value; }
		get{ return (int)this[m_primaryResistanceKey];}
	}

	public int SecondaryResistance
	{
		set{ this[m_secondaryResistanceKey] = value; }
		get{ return (int)this[m_secondaryResistanceKey];}
	}

	public float SpecialPowerFactor
	{
		// SpecialPower = 1 + SpecialPowerPercent / 100
		get { return GetValueByPercent(1f, m_specialPowerPercent); }
	}

	/// <summary>
	/// For example, 25 gives 1.25; -100 or lower gives 0.
	/// </summary>
	public float FuryRegFactor
	{
		get { return GetValueByPercent(1f, m_furyRegPercent); }
	}

	public float StunRegFactor
	{
		get { return GetValueByPercent(1f, m_stunRegPercent); }
	}

	public float StunTimeRegFactor
	{
		get { return GetValueByPercent(1f, m_stunTimeRegPercent); }
	}
	
	/// <summary>
	/// For example, base 40 with frostPercent 50 gives 20, and with 0 it gives 0.
	/// </summary>
	public float DamageIce
	{
		get { return GetElementDamageByPercent(m_damageIce, frostPercent); }
	}
	
	public float DamageShock
	{
		get { return GetElementDamageByPercent(m_damageShock, shockPercent); }
	}
	
	public float DamageToxin
	{
		get { return GetElementDamageByPercent(m_damageToxin, causticPercent); }
	}
	
	public float DamageFire
	{
		get { return GetElementDamageByPercent(m_damageFire, burningPercent); }
	}

	/// <summary>
	/// The Real values are the unscaled bases from the attribute data.
	/// </summary>
	public float RealDamageIce
	{
		get { return m_damageIce; }
	}
	
	public float RealDamageShock
	{
		get { return m_damageShock; }
	}
	
	public float RealDamageToxin
	{
		get { return m_damageToxin; }
	}
	
	public float RealDamageFire
	{
		get { return m_damageFire; }
	}

    /// <summary>
    /// A null or unrecognised key falls back to ResistBashing.
    /// </summary>
    public PrimaryResistanceType ResistType
    {
        get 
        {
			if (m_primaryResistanceKey == null)
			{
				return PrimaryResistanceType.ResistBashing;
			}
			if (m_primaryResistanceKey.Equals(KEY_R_BUR))
			{
				return PrimaryResistanceType.ResistBurning;
			}
			else if (m_primaryResistanceKey.Equals(KEY_R_CAU))
			{
				return PrimaryResistanceType.ResistCaustic;
			}
			else if (m_primaryResistanceKey.Equals(KEY_R_FRO))
			{
				return PrimaryResistanceType.ResistFrost;
			}
			else if (m_primaryResistanceKey.Equals(KEY_R_SHO))
			{
				return PrimaryResistanceType.ResistShock;
			}
			else
			{
				return PrimaryResistanceType.ResistBashing;
			}
         }
    }

	#endregion


	/// <summary>
	/// The getter returns raw stored values, not the percent-adjusted results of the properties
	/// above.
	/// </summary>
	public float this[string key]
	{
		get
		{
			// A null key becomes "unknown", which has no case and falls to the default of 0.
			switch ((key ?? KEY_UNKNOWN).ToLower())
			{
				case KEY_STR:
					return m_strength;
				case KEY_DEF:
					return m_defense;
				case KEY_AGI:
					return m_agility;
				case KEY_HP:
					return m_hpAdd;
				case KEY_R_BAS:
					return m_restBashing;
				case KEY_R_BUR:
					return m_restBurning;
				case KEY_R_CAU:
					return m_restCaustic;
				case KEY_R_FRO:
					return m_restFrost;
				case KEY_R_SHO:
					return m_restShock;
				case KEY_R_STU:
					return m_restStun;
			    case KEY_R_PRIMARY:
				    return PrimaryResistance;
			    case KEY_R_SECONDARY:
				    return SecondaryResistance;
				case KEY_STR_P:
					return strengthPercent;
				case KEY_DEF_P:
					return defensePercent;
				case KEY_AGI_P:
					return agilityPercent;
				case KEY_HP_P:
					return hpPercent;
				case KEY_BUR_P:
					return burningPercent;
				case KEY_CAU_P:
					return causticPercent;
				case KEY_FRO_P:
					return frostPercent;
				case KEY_SHO_P:
					return shockPercent;
				case KEY_R_BAS_P:
					return restBashingPercent;
				case KEY_R_BUR_P:
					return restBurningPercent;
				case KEY_R_CAU_P:
					return restCausticPercent;
				case KEY_R_FRO_P:
					return restFrostPercent;
				case KEY_R_SHO_P:
					return restShockPercent;
				case KEY_R_STU_P:
					return restStunPercent;
				case KEY_BLOCK_REG_P:
					return blockRegainPercent;
				case KEY_DODGE_REG_P:
					return dodgeRegainPrecent;
				case KEY_DEFLECT_REG_P:
					return deflectRegainPercent;
				case KEY_CRITICAL_CHANCE_P:
					return criticalChancePercent;
				case KEY_CRITICAL_DAMAGE_P:
					return criticalDamagePercent;
				case KEY_SPEED:
					return m_speed;
				case KEY_STUN_THRESHOLD:
					return m_stunThreshold;
				case KEY_FURY_MAX:
					return m_furyMax;
				case KEY_FURY_REG_P:
					return m_furyRegPercent;
				case KEY_SOFT_CURRENCY:
					// These keys read player-wide data from PlayerDataMgr, not this monster.
					return PlayerDataMgr.Instance.SoftCurrency;
				case KEY_HARD_CURRENCY:
					return PlayerDataMgr.Instance.HardCurrency;
				// The reward keys and the energy-all key always read as 0.
				case KEY_USER_EXP_REWARD_P:
					return 0;
				case KEY_CHARACTER_EXP_REWARD_P:
					return 0;
				case KEY_CHARACTER_RESEARCH_REWARD_P:
					return 0;
				case KEY_USER_DROP_REWARD_P:
					return 0;
				case KEY_VIP_FLAG:
					return PlayerDataMgr.Instance.VipFlag;
				case KEY_ENERGY:
					return PlayerDataMgr.Instance.CurrentCharacterWrapper.HP;
				case KEY_ENERGY_ALL:
					return 0;
				case KEY_SOFT_CURRENCY_REWARD_P:
					return 0;
				case KEY_STEM_GEL:
					return PlayerDataMgr.Instance.StemGel;
				case KEY_STUN_REDUCE_P:
					return stunReducePercent;
				case KEY_STUN_TIME_REDUCE_P:
					return stunTimeReducePercent;
				case KEY_STUN_REG_P:
					return m_stunRegPercent;
				case KEY_STUN_TIME_REG_P:
					return m_stunTimeRegPercent;
				case KEY_BLOCK_ADD_STUN:
					return blockAddStun;
				case KEY_DODGE_ADD_STUN:
					return dodgeAddStun;
				case KEY_DEFLECT_ADD_STUN:
					return deflectAddStun;
				case KEY_SPECIAL_POWER_P:
					return m_specialPowerPercent;
				case KEY_USER_EXP:
					return 0;
				case KEY_BLOCK_REG_MAX_P:
					return blockRegainMaxPercent;
				case KEY_DODGE_REG_MAX_P:
					return dodgeRegainMaxPercent;
				default:
					return 0;
			}
		}
		set
		{
			// Casting to int truncates toward zero, so 7.9 is stored as 7 and -7.9 as -7. Only
			// strength, defense and agility keep fractions.
			switch ((key ?? KEY_UNKNOWN).ToLower())
			{
				case KEY_STR:
					m_strength = value;
					break;
				case KEY_DEF:
					m_defense = value;
					break;
				case KEY_AGI:
					m_agility = value;
					break;
				case KEY_HP:
					m_hpAdd = (int)value;
					break;
				case KEY_R_BAS:
					m_restBashing = (int)value;
					break;
				case KEY_R_BUR:
					m_restBurning = (int)value;
					break;
				case KEY_R_CAU:
					m_restCaustic = (int)value;
					break;
				case KEY_R_FRO:
					m_restFrost = (int)value;
					break;
				case KEY_R_SHO:
					m_restShock = (int)value;
					break;
				case KEY_R_STU:
					m_restStun = (int)value;
					break;
				// The stored key is one of the five resistance keys or null, so the call reaches a
				// plain field case or the default.
				case KEY_R_PRIMARY:
					PrimaryResistance = (int)value;
					break;
				case KEY_R_SECONDARY:
					SecondaryResistance = (int)value;
					break;
				case KEY_STR_P:
					strengthPercent = (int)value;
					break;
				case KEY_DEF_P:
					defensePercent = (int)value;
					break;
				case KEY_AGI_P:
					agilityPercent = (int)value;
					break;
				case KEY_HP_P:
					hpPercent = (int)value;
					break;
				case KEY_BUR_P:
					burningPercent = (int)value;
					break;
				case KEY_CAU_P:
					causticPercent = (int)value;
					break;
				case KEY_FRO_P:
					frostPercent = (int)value;
					break;
				case KEY_SHO_P:
					shockPercent = (int)value;
					break;
				case KEY_R_BAS_P:
					restBashingPercent = (int)value;
					break;
				case KEY_R_BUR_P:
					restBurningPercent = (int)value;
					break;
				case KEY_R_CAU_P:
					restCausticPercent = (int)value;
					break;
				case KEY_R_FRO_P:
					restFrostPercent = (int)value;
					break;
				case KEY_R_SHO_P:
					restShockPercent = (int)value;
					break;
				case KEY_R_STU_P:
					restStunPercent = (int)value;
					break;
				case KEY_BLOCK_REG_P:
					blockRegainPercent = (int)value;
					break;
				case KEY_DODGE_REG_P:
					dodgeRegainPrecent = (int)value;
					break;
				case KEY_DEFLECT_REG_P:
					deflectRegainPercent = (int)value;
					break;
				case KEY_CRITICAL_CHANCE_P:
					criticalChancePercent = (int)value;
					break;
				case KEY_CRITICAL_DAMAGE_P:
					criticalDamagePercent = (int)value;
					break;
				case KEY_SPEED:
					m_speed = (int)value;
					break;
				case KEY_STUN_THRESHOLD:
					m_stunThreshold = (int)value;
					break;
				case KEY_FURY_MAX:
					m_furyMax = (int)value;
					break;
				case KEY_FURY_REG_P:
					m_furyRegPercent = (int)value;
					break;
				case KEY_SOFT_CURRENCY:
					PlayerDataMgr.Instance.SoftCurrency = (int)value;
					break;
				case KEY_HARD_CURRENCY:
					PlayerDataMgr.Instance.HardCurrency = (int)value;
					break;
				case KEY_USER_EXP_REWARD_P:
					// do nothing
					break;
				case KEY_CHARACTER_EXP_REWARD_P:
					// do nothing
					break;
				case KEY_CHARACTER_RESEARCH_REWARD_P:
					// do nothing
					break;
				case KEY_USER_DROP_REWARD_P:
					// do nothing
					break;
				case KEY_VIP_FLAG:
					PlayerDataMgr.Instance.VipFlag = (int)value;
					break;
				case KEY_ENERGY:
					PlayerDataMgr.Instance.CurrentCharacterWrapper.HP = (int)value;
					break;
				// Writing applies the value to all characters in PlayerDataMgr, while reading this
				// key returns 0.
				case KEY_ENERGY_ALL:
					PlayerDataMgr.Instance.ModifyAllCharactersHp((int)value);
					break;
				case KEY_SOFT_CURRENCY_REWARD_P:
					// do nothing
					break;
				case KEY_STEM_GEL:
					SetStemGel((int)value);
					break;
				case KEY_STUN_REDUCE_P:
					stunReducePercent = (int)value;
					break;
				case KEY_STUN_TIME_REDUCE_P:
					stunTimeReducePercent = (int)value;
					break;
				case KEY_STUN_REG_P:
					m_stunRegPercent = (int)value;
					break;
				case KEY_STUN_TIME_REG_P:
					m_stunTimeRegPercent = (int)value;
					break;
				case KEY_BLOCK_ADD_STUN:
					blockAddStun = (int)value;
					break;
				case KEY_DODGE_ADD_STUN:
					dodgeAddStun = (int)value;
					break;
				case KEY_DEFLECT_ADD_STUN:
					deflectAddStun = (int)value;
					break;
				case KEY_SPECIAL_POWER_P:
					m_specialPowerPercent = (int)value;
					break;
				case KEY_USER_EXP:
					// do nothing
					break;
				case KEY_BLOCK_REG_MAX_P:
					blockRegainMaxPercent = (int)value;
					break;
				case KEY_DODGE_REG_MAX_P:
					dodgeRegainMaxPercent = (int)value;
					break;
				default:
					break;
			}
		}
	}

	/// <summary>
	/// Returns the raw resistance without the percent modifier. Damage types with no key give 0.
	/// </summary>
	public int GetResistance(DamageType damageType)
	{
		string key = GetResistanceKey(damageType);
		if (string.IsNullOrEmpty(key))
		{
			return 0;
		}
		return (int)this[key];
	}

	/// <summary>
	/// Damage types other than these five give null.
	/// </summary>
	public string GetResistanceKey(DamageType damageType)
	{
		switch (damageType)
		{
			case DamageType.Bashing:
				return KEY_R_BAS;
			case DamageType.Burning:
				return KEY_R_BUR;
			case DamageType.Caustic:
				return KEY_R_CAU;
			case DamageType.Frost:
				return KEY_R_FRO;
			case DamageType.Shock:
				return KEY_R_SHO;
			default:
				return null;
		}
	}
	#endregion

	#region Helper
	/// <summary>
	/// For example, 50 with 20 gives 50 × 120 / 100 = 60. With -150, the multiplier -50 is raised
	/// to 0, so the result is 0.
	/// </summary>
	public static int GetValueByPercent(int val, int percent)
	{
		float multiplier = 100 + percent;
		if (multiplier < 0) multiplier = 0;
		return Mathf.RoundToInt(val * multiplier / 100);
	}

	public static float GetValueByPercent(float val, int percent)
	{
		float multiplier = 100 + percent;
		if (multiplier < 0) multiplier = 0;
		return val * multiplier / 100;
	}

	/// <summary>
	/// For example, 40 with 25 gives 10. A negative percent counts as 0.
	/// </summary>
	public static float GetElementDamageByPercent(float val, int percent)
	{
		if (percent < 0) percent = 0;
		return val * percent / 100;
	}
	#endregion

    /// <summary>
    /// Values above MaxStemGel are stored as MaxStemGel.
    /// </summary>
    private void SetStemGel(int value)
    {
        if (value > PlayerDataMgr.Instance.MaxStemGel)
        {
            PlayerDataMgr.Instance.StemGel = PlayerDataMgr.Instance.MaxStemGel;
        }
        else
        {
            PlayerDataMgr.Instance.StemGel = value;
        }
    }

	/// <summary>
	/// The comparison is exact and case-sensitive, unlike the indexer, so "Soft_Currency" returns
	/// false.
	/// </summary>
	public static bool IsPersistentProperty(string key)
	{
		foreach (string pKey in PERSISTENT_PROPERTY_KEYS)
		{
			if (pKey == key)
			{
				return true;
			}
		}

		return false;
	}
}
