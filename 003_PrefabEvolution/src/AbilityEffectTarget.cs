/*
 * Lists who an ability effect applies to: target, caster or opponent.
 */
using UnityEngine;

public enum AbilityEffectTarget
{
	Target,
	Caster,
	Opponent
}
