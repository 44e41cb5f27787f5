using UnityEngine;

/// <summary>
/// Identifiers of scripted sequences, numbered from 1 with 12 left unused, so a zero value matches
/// no member.
/// </summary>
public enum ScriptFileName
{
	Script_Block = 1,
	Script_Dodge = 2,
	Script_Deflect = 3,
	Script_Stun = 4,
	Script_Practice_Fight_Win = 5,
	Script_Practice_Fight_Lose = 6,
	Script_Combo_Teach = 7,
	Script_Combo_Succeed = 8,
	Script_Special_Teach = 9,
	Script_Special = 10,
	Script_Special_Succeed = 11,
	Script_OpponentSpecialDodge = 13,
	Script_OpponentSpecialBlock = 14,
	Script_Begin = 15,

	//** Champion Battle **//
	Script_Fight1 = 16,
	Script_Fight2 = 17,
}
