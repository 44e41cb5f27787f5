/*
 * Combo kinds numbered 0 to 13. These values differ from DamageType, where Frost is 3, not 2.
 */
using UnityEngine;

public enum ComboType
{
	Bashing = 0, 
	
	Burning = 1,  
	
	Frost = 2,  
	
	Shock = 3,  
	
	Caustic = 4,  
	
	Bleed = 5, 
	
	Blaze = 6, 
	
	Chill = 7, 
	
	Jolt = 8, 
	
	Poison = 9, 
	
	Paralyze = 10, 

	Drain = 11, 
	
	Mend = 12, 

	Adaptation = 13 
}
