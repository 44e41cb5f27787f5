/*
 * Damage elements numbered from zero in declared order. All is last, so adding an element before
 * it changes All's number. Caustic is 2 here but 4 in ComboType.
 */
using UnityEngine;

public enum DamageType
{
	/// <summary>
	/// Swordsman hit / miner hit / The broken arrow from the Caustic elf
	/// </summary>
	Bashing, 
	
	/// <summary>
	/// Dragon breath / Sorcerer’s rage skill / Burning branch 
	/// </summary>
	Burning,  
	
	/// <summary>
	/// Elf arrow / future goo / Bow and Arrow 
	/// </summary>
	Caustic,  

	/// <summary>
	/// Golem ice mace / ice potion/ frost bomb
	/// </summary>
	Frost, 
	
	/// <summary>
	/// Shocking arrow / bird electroshock / electrode
	/// </summary>
	Shock,  

	/// <summary>
	/// Any damage.
	/// </summary>
	All
}
