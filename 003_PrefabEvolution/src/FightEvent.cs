/*
 * Fight event kinds and fight event flags, each using zero for the plain case.
 */
using UnityEngine;

public enum FightEventType
{
	Attack = 0,
	Effect = 1,
}

public enum FightEventFlag
{
	None = 0,
	Critical = 1,
}
