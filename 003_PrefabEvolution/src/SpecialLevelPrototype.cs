/*
 * Holds one level of a special and resolves its ability from the pool in directory "abilities"
 * under "spell_" plus the research's ability name; on a miss it logs a warning and Ability stays
 * null.
 */
using UnityEngine;

public class SpecialLevelPrototype : DataLevelPrototype
{
	private AbilityPrototype ability;

	public SpecialLevelPrototype( ResearchPrototype research )
	{
		this.research = research;
	}

	public void LoadAbility( ResPool abilityLib )
	{
		string dir		= "abilities";
		string path		= "spell_" + research.abilityName;
		this.ability	= abilityLib.Get( dir, path, true ) as AbilityPrototype;
		if ( ability == null )
		{
			CLog.LogWarning( string.Format( "Can't find {0} in {1}", path, dir ) );
		}
	}

	public AbilityPrototype Ability
	{
		get
		{
			return ability;
		}
	}
}
