/*
 * Static combat formulas that turn a character's stats and level into fight values. Hit points are
 * scaled by a per-level multiplier from AniformLevelAttributeMgr, and speed follows a saturating
 * curve. Counts and regain speeds use a "base plus level times multiplier" shape. Damage goes
 * through CaculateDamage, which scales by a power factor and floors at zero. Some values are read
 * from the fight configuration held by GameCore.
 */
using UnityEngine;

public class Formular
{
	public Formular()
	{
	}

	/// <summary>
	/// This is null until GameCore has loaded the fight config, so CaculateBlockDamageFactor must
	/// only be called after that.
	/// </summary>
	private static FightConfiguration FightCfg { get { return GameCore.FightCfg; } }
	
	public static int CaculateTotalHP(float defense, int aniformLevel)
	{
		float multiplier = 1f;
		var levelAttribute = AniformLevelAttributeMgr.Instance.GetByLevel(aniformLevel);
		if (levelAttribute != null)
		{
			multiplier = levelAttribute.hpMultiplier;
		}
		else
		{
			var msg = string.Format("Load {0} warning! Cann't find level: {1}", AniformLevelAttributeMgr.Instance.FilePath, aniformLevel);
			CLog.LogError(msg);
		}

		// For example, defense 120 with hpMultiplier 1.5 gives 180. When the level has no entry,
		// the error is logged and the multiplier stays at 1, so HP is just the rounded defense.
		var totalHP = Mathf.RoundToInt(defense * multiplier);
		return totalHP;
	}
	public static float CaculateTotalDamage(float strength)
	{
		var totalDamage = strength;
		return totalDamage;
	}
	public static float CaculateTotalSpeed(float agility)
	{
		// Rises from 1 at zero agility toward 1.5 as agility grows; at agility 16.7 it is 1 + 0.5
		// * 0.5 = 1.25.
		var totalSpeed = 1f + (agility / (agility + 16.7f)) * 0.5f;
		return totalSpeed;
	}
	public static int CaculateMaxDeflectCount(float aniformLevel, int deflectCountBase, float deflectCountMultiplier)
	{
		// The level term is rounded to a whole number before the base is added. For example, level
		// 4, multiplier 0.3 and base 2 give 2 + RoundToInt(1.2) = 3. The regain, block and dodge
		// variants below follow the same shape.
		var deflectCount = deflectCountBase + Mathf.RoundToInt(aniformLevel * deflectCountMultiplier);
		return deflectCount;
	}
	public static float CaculateDeflectRegainSpeed(float aniformLevel, float deflectRegainSpeedBase, float deflectRegainSpeedMultiplier)
	{
		var deflectRegainSpeed = deflectRegainSpeedBase + Mathf.RoundToInt(aniformLevel * deflectRegainSpeedMultiplier);
		return deflectRegainSpeed;
	}
	public static int CaculateMaxBlockCount(float aniformLevel, int blockCountBase, float blockCountMultiplier)
	{
		var blockCount = blockCountBase + Mathf.RoundToInt(aniformLevel * blockCountMultiplier);
		return blockCount;
	}
	public static float CaculateBlockRegainSpeed(float aniformLevel, float blockRegainSpeedBase, float blockRegainSpeedMultiplier)
	{
		var blockRegainSpeed = blockRegainSpeedBase + Mathf.RoundToInt(aniformLevel * blockRegainSpeedMultiplier);
		return blockRegainSpeed;
	}
	public static float CaculateBlockDamageFactor(float defense)
	{
		return FightCfg.blockDamageFactorBase;
	}
	public static int CaculateMaxDodgeCount(float aniformLevel, int dodgeCountBase, float dodgeCountMultiplier)
	{
		var dodgeCount = dodgeCountBase + Mathf.RoundToInt(aniformLevel * dodgeCountMultiplier);
		return dodgeCount;
	}
	public static float CaculateDodgeRegainSpeed(float aniformLevel, float dodgeRegainSpeedBase, float dodgeRegainSpeedMultiplier)
	{
		var dodgeRegainSpeed = dodgeRegainSpeedBase + Mathf.RoundToInt(aniformLevel * dodgeRegainSpeedMultiplier);
		return dodgeRegainSpeed;
	}
	public static int CaculateDamage(FightRuntimeInfo caster, FightRuntimeInfo target, float damage, DamageType damageType, float power)
	{
		var damageValue = (int)damage;
		damageValue = CalculateDamageValue(damage, power);
		// Negative results, for example from a negative power, are clamped to zero.
		damageValue = damageValue >= 0 ? damageValue : 0;

		return damageValue;
	}
	
	public static int CalculateComboSlotUnlockCost(int stageIndex, int comboIndex)
	{
		return 500;
	}
	
	public static int CalculateDamageValue(float damageValue, float power)
	{
		int outValue = Mathf.RoundToInt(damageValue);
		// A power of approximately zero means no scaling. Damage 10.4 gives 10 with power 0, and
		// RoundToInt(15.6) = 16 with power 1.5.
		if (!Mathf.Approximately(power, 0f))
		{
			outValue = Mathf.RoundToInt(damageValue * power);
		}
		return outValue;
	}
}
