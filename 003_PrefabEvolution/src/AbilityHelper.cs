/*
 * Turns ability and buff effect data into changes on fighters and returns a record of each change.
 * The ApplyEffects overloads loop over an ability's effects or a buff's effects and pass each one
 * to ApplyEffect, which picks a private handler by effect type. Each handler resolves the real
 * recipient through GetTarget, changes HP, fury, stun, buffs, properties, freeze state or FX
 * through the fight and buff managers, and returns its events. Buff-driven calls pass the stack
 * count as the modifier and stamp the buff on every event afterwards. Handlers return null on an
 * unparseable value, and the loops skip those results.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Ability helper.
/// </summary>
public class AbilityHelper
{
	private const float VALUE_RATIO = 0.01f;

	private static Dictionary<string, int> ds;

	/// <summary>
	/// Applies the effects.
	/// </summary>
	/// <returns>The effects.</returns>
	/// <param name="caster">Caster.</param>
	/// <param name="target">Target.</param>
	/// <param name="ability">Ability.</param>
	public static EffectEventArgs[] ApplyEffects(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability)
	{
		return ApplyEffects(caster, target, ability, 1f);
	}

	/// <summary>
	/// Applies the effects.
	/// </summary>
	/// <returns>The effects.</returns>
	/// <param name="caster">Caster.</param>
	/// <param name="target">Target.</param>
	/// <param name="ability">Ability.</param>
	/// <param name="scale">Scale.</param>
	public static EffectEventArgs[] ApplyEffects(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, float scale)
	{
		// Null or empty effect lists give null rather than an empty array, so callers must check
		// for null.
		if (ability == null || ability.effects == null || ability.effects.Length == 0)
		{
			return null;
		}
		List<EffectEventArgs> args = new List<EffectEventArgs>();
		foreach (AbilityEffect effect in ability.effects)
		{
			// Ability effects always run with modifier 1, so AddBuff and DelBuff act once each,
			// and only scale varies between calls.
			EffectEventArgs[] effectArgs = ApplyEffect(caster, target, ability, effect, 1f, scale);
			if (effectArgs != null)
			{
				args.AddRange(effectArgs);
			}
		}
		// If every handler returned null, the result is an empty array rather than null.
		return args.ToArray();
	}

	/// <summary>
	/// Applies the effects.
	/// </summary>
	/// <returns>The effects.</returns>
	/// <param name="caster">Caster.</param>
	/// <param name="target">Target.</param>
	/// <param name="buff">Buff.</param>
	/// <param name="effects">Effects.</param>
	/// <param name="stackCount">Stack count.</param>
	public static EffectEventArgs[] ApplyEffects(FightRuntimeInfo caster, FightRuntimeInfo target, BuffPrototype buff, AbilityEffect[] effects, int stackCount)
	{
		return ApplyEffects(caster, target, buff, effects, stackCount, 1f);
	}

	/// <summary>
	/// Applies the effects.
	/// </summary>
	/// <returns>The effects.</returns>
	/// <param name="caster">Caster.</param>
	/// <param name="target">Target.</param>
	/// <param name="buff">Buff.</param>
	/// <param name="effects">Effects.</param>
	/// <param name="stackCount">Stack count.</param>
	/// <param name="scale">Scale.</param>
	public static EffectEventArgs[] ApplyEffects(FightRuntimeInfo caster, FightRuntimeInfo target, BuffPrototype buff, AbilityEffect[] effects, int stackCount, float scale)
	{
		if (effects == null || effects.Length == 0)
		{
			return null;
		}
		List<EffectEventArgs> args = new List<EffectEventArgs>();
		foreach (AbilityEffect effect in effects)
		{
			// ability is passed as null, so BaseDamage falls back to power 1 through GetPower, and
			// stackCount becomes the modifier: a buff with 3 stacks carrying a Fury value of 10
			// grants 30 fury at scale 1.
			EffectEventArgs[] effectArgs = ApplyEffect(caster, target, null, effect, stackCount, scale);
			if (effectArgs != null)
			{
				args.AddRange(effectArgs);
			}
		}
		// The buff is stamped after all effects have run, so every event carries the source buff,
		// including each event from an AddBuff loop.
		foreach (EffectEventArgs arg in args)
		{
			arg.buff = buff;
		}

		return args.ToArray();
	}

	/// <summary>
	/// Applies the effect.
	/// </summary>
	/// <returns>The effect.</returns>
	/// <param name="caster">Caster.</param>
	/// <param name="target">Target.</param>
	/// <param name="ability">Ability.</param>
	/// <param name="effect">Effect.</param>
	/// <param name="modifier">Modifier.</param>
	/// <param name="scale">Scale.</param>
	public static EffectEventArgs[] ApplyEffect(
		FightRuntimeInfo caster, 
		FightRuntimeInfo target, 
		AbilityPrototype ability, 
		AbilityEffect effect, 
		float modifier, 
		float scale)
	{
		switch (effect.type)
		{
			case AbilityEffectType.Damage:
				return ApplyEffectDamage(caster, target, ability, effect, modifier, scale);
			case AbilityEffectType.Heal:
				return ApplyEffectHeal(caster, target, ability, effect, modifier, scale);
			// Fury passes the caster in both roles, so GetTarget always treats it as a self-cast
			// and picks the side from the effect's target setting, not from the given target.
			case AbilityEffectType.Fury:
				return ApplyEffectFury(caster, caster, ability, effect, modifier, scale);
			case AbilityEffectType.AddBuff:
				return ApplyEffectAddBuff(caster, target, ability, effect, modifier, scale);
			case AbilityEffectType.Property:
				return ApplyEffectProperty(caster, target, ability, effect, modifier, scale);
			case AbilityEffectType.StunValue:
				return ApplyEffectStunValue(caster, target, ability, effect, modifier, scale);
			case AbilityEffectType.Freeze:
				return ApplyEffectFreeze(caster, target, ability, effect, modifier, scale);
			case AbilityEffectType.Unfreeze:
				return ApplyEffectUnfreeze(caster, target, ability, effect, modifier, scale);
			case AbilityEffectType.PlayFX:
				return ApplyEffectPlayFX(caster, target, ability, effect, modifier, scale);
			case AbilityEffectType.StopFX:
				return ApplyEffectStopFX(caster, target, ability, effect, modifier, scale);
			case AbilityEffectType.DelBuff:
				return ApplyEffectDelBuff(caster, target, ability, effect, modifier, scale);
			case AbilityEffectType.BuffExtValue:
				return ApplyEffectBuffExtValue(caster, target, ability, effect, modifier, scale);
            case AbilityEffectType.Action:
                return ApplyEffectAction(caster, target, ability, effect, modifier, scale);
			case AbilityEffectType.BaseDamage:
				return ApplyEffectBaseDamage(caster, target, ability, effect, modifier, scale);
            case AbilityEffectType.StealFury:
                return ApplyEffectStealFury(caster, target, ability, effect, modifier, scale);
			default:
				break;
		}
		// Types without a case give null, which the ApplyEffects loops drop.
		return null;
	}

	/// <summary>
	/// Wraps one event in an array so that single-result handlers share a return type with the
	/// handlers that produce several events.
	/// </summary>
	private static EffectEventArgs[] SingleEvent(bool isDefender, int val, AbilityPrototype ability, AbilityEffect effect)
    {
        return new EffectEventArgs[]
        {
            new EffectEventArgs(isDefender, val, ability, effect)
        };
    }

	/// <summary>
	/// Resolves who an effect lands on. A self-cast is decided by reference equality and happens
	/// for passive abilities and Fury. In that case the side comes from the caster's isPlayer flag,
	/// and the fighter for that side is fetched from the managers rather than taken from the
	/// arguments.
	/// </summary>
	private static FightRuntimeInfo GetTarget(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityEffect effect)
	{
		//假如你攻击了自己
		if (target == caster)
		{
			bool isPlayer = target.isPlayer;

			// Opponent flips the side, so an Opponent effect cast by the player lands on the
			// fight's opponent runtime.
			if (effect.target == AbilityEffectTarget.Opponent)
			{
				isPlayer = !isPlayer;				
			}
			// Outside a fight the stored player runtime is returned whichever side was chosen
			// above.
			if (target.isInFight)
			{
				return isPlayer ? FightMgr.Instance.Player.runtime : FightMgr.Instance.Opponent.runtime;
			}
			else
			{
				return PlayerDataMgr.Instance.Runtime;
			}
		}
		else
		{
			// With two distinct fighters only Caster redirects; Opponent and any other setting
			// land on the given target.
			return effect.target == AbilityEffectTarget.Caster ? caster : target;
		}
	}

	/// <summary>
	/// Caculates the damage.
	/// </summary>
	/// <returns>The damage.</returns>
	/// <param name="caster">Caster.</param>
	/// <param name="target">Target.</param>
	/// <param name="damageValue">Damage value.</param>
	/// <param name="damageType">Damage type.</param>
	/// <param name="power">Power.</param>
	public static int CaculateDamage(FightRuntimeInfo caster, FightRuntimeInfo target, float damageValue, DamageType damageType, float power)
	{
		// Buffs filter the raw value first, and the filtered value then goes into the formula with
		// the damage type and power.
		damageValue = BuffMgr.Instance.FilterDamage(caster, target, damageValue, damageType);
		int realDamage = Formular.CaculateDamage(caster, target, damageValue, damageType, power);
		return realDamage;
	}

	/// <summary>
	/// Applies the elemental matchup. Each type is doubled against one resistance and halved with
	/// integer division against another: Burning is doubled by ResistFrost and halved by
	/// ResistCaustic; Caustic by ResistBurning and ResistShock; Frost by ResistShock and
	/// ResistBurning; Shock by ResistCaustic and ResistFrost. For example, 25 Burning damage
	/// becomes 50 against ResistFrost and 12 against ResistCaustic.
	/// </summary>
	public static int CaculateRealDamage(FightRuntimeInfo target, int damageValue, DamageType damageType)
	{
		int realDamage = damageValue;
        // Normal damage, any type without a case and any other resistance pass through unchanged.
        if (damageType == DamageType.Bashing)
        {
            // do nothing
        }
        else
        {
            switch (damageType) 
            {
                case DamageType.Burning:
                    if (target.properties.ResistType == MonsterProperties.PrimaryResistanceType.ResistFrost)
                    {
                        realDamage += damageValue;
                    }
                    else if (target.properties.ResistType == MonsterProperties.PrimaryResistanceType.ResistCaustic)
                    {
                        realDamage /= 2;
                    }
                    break;
                case DamageType.Caustic:
                    if (target.properties.ResistType == MonsterProperties.PrimaryResistanceType.ResistBurning)
                    {
                        realDamage += damageValue;
                    }
                    else if (target.properties.ResistType == MonsterProperties.PrimaryResistanceType.ResistShock)
                    {
                        realDamage /= 2;
                    }
                    break;
                case DamageType.Frost:
                    if (target.properties.ResistType == MonsterProperties.PrimaryResistanceType.ResistShock)
                    {
                        realDamage += damageValue;
                    }
                    else if (target.properties.ResistType == MonsterProperties.PrimaryResistanceType.ResistBurning)
                    {
                        realDamage /= 2;
                    }
                    break;
                case DamageType.Shock:
                    if (target.properties.ResistType == MonsterProperties.PrimaryResistanceType.ResistCaustic)
                    {
                        realDamage += damageValue;
                    }
                    else if (target.properties.ResistType == MonsterProperties.PrimaryResistanceType.ResistFrost)
                    {
                        realDamage /= 2;
                    }
                    break;
                default:
                    break;
            }
        }
		return realDamage;
	}

	/// <summary>
	/// Flat damage effect. value1 is a whole number in hundredths, so 150 becomes an attack value
	/// of 1.5 for the fight manager's damage calculation. Modifier and scale are not applied here,
	/// so buff stacks do not multiply this damage.
	/// </summary>
	private static EffectEventArgs[] ApplyEffectDamage(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{
		int damageValue;
		if (!int.TryParse(effect.value1, out damageValue))
		{
			return null;
		}
		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		// The float divisor keeps the fraction; integer division would turn 150 into 1.
		float attackValue = damageValue / 100f;

		int realDamage = FightMgr.CaculateDamage(actualTarget, caster, attackValue, ability);
		
		FightMgr.Instance.ModifyHP(actualTarget, -realDamage);
		
		// The event records the HP change as a negative number against the side that took it.
		return SingleEvent(actualTarget.isPlayer, -realDamage, ability, effect);
	}

	private static EffectEventArgs[] ApplyEffectHeal(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{
		int healValue;
		if (!int.TryParse(effect.value1, out healValue))
		{
			return null;
		}
		
		// value2 chooses between a flat amount and a percentage of the recipient's total HP.
		ValueType valueType = StringToEnum.StringToValueType(effect.value2);
		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		// A dead recipient is not healed and produces no event.
		if (!actualTarget.IsAlive)
		{
			return null;
		}
		
		if (valueType == ValueType.Percent)
		{
			// Integer math comes before scaling: 10 percent of 1234 total HP is 12340 / 100 = 123,
			// and a modifier of 2 at scale 1 then gives 246.
			healValue = actualTarget.properties.totalHP * healValue / 100;
		}
		healValue = Mathf.RoundToInt(healValue * modifier * scale);
		// In a fight the change goes through the fight manager; outside one, for example on the
		// stored player runtime, it is applied to the runtime directly.
		if (actualTarget.isInFight)
		{
			FightMgr.Instance.ModifyHP(actualTarget, healValue);
		}
		else
		{
			actualTarget.ModifyHP(healValue);
		}
		return SingleEvent(actualTarget.isPlayer, healValue, ability, effect);
	}
	
	private static EffectEventArgs[] ApplyEffectFury(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{
		int furyValue;
		if (!int.TryParse(effect.value1, out furyValue))
		{
			return null;
		}
		// Stacks and scale multiply the value before rounding: 7 × 3 × 0.6 = 12.6, which rounds to
		// 13.
		furyValue = Mathf.RoundToInt(furyValue * modifier * scale);
		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		FightMgr.Instance.ModifyFury(actualTarget, furyValue);

		return SingleEvent(actualTarget.isPlayer, furyValue, ability, effect);
	}

	private static EffectEventArgs[] ApplyEffectAddBuff(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{
		// The asset must be exactly a BuffPrototype; a subclass fails this exact type check and
		// the effect is ignored.
		if (effect.asset == null || effect.asset.GetType() != typeof(BuffPrototype))
		{
			return null;
		}
		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		List<EffectEventArgs> args = new List<EffectEventArgs>();
		// The modifier is truncated into a repeat count, so 3 stacks add the buff three times,
		// while a modifier of 0.9 adds nothing and returns an empty array.
		int count = (int)modifier;
		for (int i = 0; i < count; ++i)
		{
			int addBuff = BuffMgr.Instance.AddBuff(effect.asset as BuffPrototype, caster, actualTarget, scale);
			// A zero result from AddBuff skips the event for that attempt, but the remaining
			// attempts still run.
			if (addBuff == 0)
			{
				continue;
			}
			args.Add(new EffectEventArgs(actualTarget.isPlayer, 0, ability, effect));
		}

		return args.ToArray();
	}
	
	private static EffectEventArgs[] ApplyEffectDelBuff(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{
		if (effect.asset == null || effect.asset.GetType() != typeof(BuffPrototype))
		{
			return null;
		}
		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		List<EffectEventArgs> args = new List<EffectEventArgs>();
		// Same truncated repeat count as AddBuff; scale is forwarded to each removal.
		int count = (int)modifier;
		for (int i = 0; i < count; ++i)
		{
			BuffInstance delBufffer = BuffMgr.Instance.DelBuff(actualTarget, effect.asset as BuffPrototype, scale);
			// Stops at the first failed removal, so the event count equals the number of instances
			// actually removed.
			if (delBufffer == null)
			{
				break;
			}
			args.Add(new EffectEventArgs(actualTarget.isPlayer, 0, ability, effect));
		}

		return args.ToArray();
	}
	
	private static EffectEventArgs[] ApplyEffectStunValue(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{
		int val;
		if (!int.TryParse(effect.value1, out val))
		{
			// Unlike the other handlers, this one logs the bad value before returning null.
			CLog.LogError(effect + " value1 \"" + effect.value1 + "\" can not be parsed as int");
			return null;
		}
		// Scaled and rounded like fury, so a stun value of 4 with 2 stacks at scale 1 gives 8.
		val = Mathf.RoundToInt(val * modifier * scale);
		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		FightMgr.Instance.ModifyStun(actualTarget, val);
		
		return SingleEvent(actualTarget.isPlayer, val, ability, effect);
	}
	
	private static EffectEventArgs[] ApplyEffectFreeze(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{
		// Reads no value and ignores modifier and scale; the recipient's controller is frozen and
		// the event carries 0.
		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		EntityController controller = actualTarget.controller;
		controller.Freeze();
		return SingleEvent(actualTarget.isPlayer, 0, ability, effect);
	}
	
	private static EffectEventArgs[] ApplyEffectUnfreeze(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{
		// Mirror of the freeze handler: no value, no scaling, event value 0.
		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		EntityController controller = actualTarget.controller;
		controller.Unfreeze();
		return SingleEvent(actualTarget.isPlayer, 0, ability, effect);
	}

	private static EffectEventArgs[] ApplyEffectProperty(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{
		// Here value1 names the property and value2 holds the amount, the reverse of the other
		// handlers.
		string prop = effect.value1;
		int val;
		if (!int.TryParse(effect.value2, out val))
		{
			return null;
		}
		val = Mathf.RoundToInt(val * modifier * scale);
		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		if (!actualTarget.IsAlive)
		{
			return null;
		}

		// The scaled amount is added to the current value through the properties indexer, so 5
		// with 2 stacks raises the named property by 10.
		actualTarget.properties[prop] = actualTarget.properties[prop] + val;

		return SingleEvent(actualTarget.isPlayer, val, ability, effect);
	}
	
	private static EffectEventArgs[] ApplyEffectBuffExtValue(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{
		// Changes the extra value of the named buff already on the recipient. On success it
		// returns an empty array, so it produces no events either way.
		if (effect.asset == null || effect.asset.GetType() != typeof(BuffPrototype))
		{
			return null;
		}
		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		List<EffectEventArgs> args = new List<EffectEventArgs>();
		
		BuffPrototype buff = effect.asset as BuffPrototype;
			
		// The buff lookup comes before parsing, so a recipient without the buff gives null even
		// when value1 is valid.
		BuffInstance buffer = BuffMgr.Instance.FindBuff(actualTarget, buff);
		if (buffer == null)
		{
			return null;
		}
		
		int modifyValue;
		if (!int.TryParse(effect.value1, out modifyValue))
		{
			return null;
		}
		// Scaled and rounded like the other numeric handlers before being handed to the buff
		// instance.
		modifyValue = Mathf.RoundToInt(modifyValue * modifier * scale);
		buffer.ModifyExtValue(modifyValue);
		
		return args.ToArray();
	}
	
	private static EffectEventArgs[] ApplyEffectPlayFX(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{

		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		// value1 is handed to PlayEffect as the effect path; modifier and scale are ignored and
		// the event carries 0.
		string path = effect.value1;
		PlayEffect.PlayFX(actualTarget, path, 0f, null);
		return SingleEvent(actualTarget.isPlayer, 0, ability, effect);
	}
	
	private static EffectEventArgs[] ApplyEffectStopFX(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{

		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		// Same path convention as PlayFX, so the same value1 stops what PlayFX started on that
		// fighter.
		string path = effect.value1;
		PlayEffect.StopFX(actualTarget, path, 0f);
		return SingleEvent(actualTarget.isPlayer, 0, ability, effect);
	}
	
	private static EffectEventArgs[] ApplyEffectAction(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{
		//Hard Code
		string actionName = effect.value1;
		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		// Only ClearAttackQueue is recognised; any other name does nothing but still returns an
		// event.
		switch (actionName)
		{
		case "ClearAttackQueue":
			// A recipient without a controller is skipped silently.
			if (actualTarget.controller != null)
			{
				actualTarget.controller.ClearAttackQueue();
			}
			break;
		default:
			break;
		}
		return SingleEvent(actualTarget.isPlayer, 0, ability, effect);
	}
	
	/// <summary>
	/// Damage as a percentage of the caster's total damage. With totalDamage 80, value1 150,
	/// modifier 2 and scale 1, the result is 80 × 150 / 100 × 2 = 240 before type and power are
	/// applied. value2 picks the damage type.
	/// </summary>
	private static EffectEventArgs[] ApplyEffectBaseDamage(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
	{
		int percent;
		if (!int.TryParse(effect.value1, out percent))
		{
			return null;
		}
		float casterDamage = caster.properties.totalDamage;
		// Float math before rounding keeps fractions: 55 damage at 3 percent is 1.65, which rounds
		// to 2.
		int damageValue = Mathf.RoundToInt(casterDamage * percent / 100f * modifier * scale);
		DamageType damageType = StringToEnum.StringToDamageType(effect.value2);
		FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);

		// For buff-driven calls the ability is null, so power is 1.
		float power = GetPower(ability);
		// Uses this class's CaculateDamage, so buff filtering applies before the formula.
		int realDamage = CaculateDamage(caster, actualTarget, damageValue, damageType, power);

		FightMgr.Instance.ModifyHP(actualTarget, -realDamage);
		
		return SingleEvent(actualTarget.isPlayer, -realDamage, ability, effect);
	}

	/// <summary>
	/// Moves a percentage of the recipient's current fury to the caster. For example, 30 percent of
	/// 50 fury is 15: the recipient loses 15 and the caster gains 15.
	/// </summary>
	private static EffectEventArgs[] ApplyEffectStealFury(FightRuntimeInfo caster, FightRuntimeInfo target, AbilityPrototype ability, AbilityEffect effect, float modifier, float scale)
    {
        float percent;

		// Parsed as float, so fractional percentages are allowed.
		if (!float.TryParse(effect.value1, out percent))
		{
			return null;
		}
		// Scaling happens before the cap, so 40 percent with 3 stacks becomes 120 and is capped to
		// 100; zero or negative results give no effect.
		percent = percent * modifier * scale;
		if (percent > 100)
		{
			percent = 100;
		}
		else if (percent <= 0)
		{
			return null;
		}
        FightRuntimeInfo actualTarget = GetTarget(caster, target, effect);
		
		int realValue = Mathf.RoundToInt(actualTarget.fury * percent / 100f);
        // An amount that rounds to 0, such as 1 percent of 40 fury (0.4), moves nothing and
        // produces no events.
        if (realValue <= 0)
        {
            return null;
        }
        FightMgr.Instance.ModifyFury(actualTarget, -realValue);
        FightMgr.Instance.ModifyFury(caster, realValue);

		// Two events: the caster's gain and the matching negative amount under actualTarget.isPlayer.
		return new EffectEventArgs[]
        {
			new EffectEventArgs(caster.isPlayer, realValue, ability, effect),
            new EffectEventArgs(actualTarget.isPlayer, -realValue, ability, effect)
        };
    }

	/// <summary>
	/// Gets the power.
	/// </summary>
	/// <returns>The power.</returns>
	/// <param name="ability">Ability.</param>
	public static float GetPower(AbilityPrototype ability)
	{
		// With no ability, as in buff-driven effects, power defaults to 1.
		float power = ability == null ? 1f : ability.movePowerLevel;
		
		return power;
	}
}
