/*
 * Effect kinds with explicit int values, where zero means none.
 */
using UnityEngine;

public enum ChameberEffectType : int
{
	none = 0,
	normalEffect = 1,
	opentEffect = 2,
	closeEffect = 3,
	lockedEffect = 4,
	unlockedEffect = 5
}
