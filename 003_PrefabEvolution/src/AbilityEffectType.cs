/*
 * Kinds of effect an ability can apply, numbered from zero in declared order.
 */
using UnityEngine;

public enum AbilityEffectType
{
	Damage,
	Heal,
	Fury,
	AddBuff,
	Property,
	StunValue,
	Freeze,
	Unfreeze,
	PlayFX,
	StopFX,
	DelBuff,
	BuffExtValue,
	Action,
	BaseDamage,
	StealFury

}
