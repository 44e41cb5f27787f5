/*
 * A special whose levels are SpecialLevelPrototype objects, each carrying its own ability;
 * LoadAbility resolves all of them, and GetAbility returns one level's ability or null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.belnera.smash.proto;

public class SpecialPrototype : DataPrototype
{
	public SpecialPrototype( int id, string name )
	{
		LOCAL_NAME_KEY_PREFIX = "Special_";
		LOCAL_DESC_KEY_PREFIX = "SpecialDesc_";

		this.id = id;
		this.name = name;

		this.levelPrototypes = new List<DataLevelPrototype>();
	}

	public void LoadAbility( ResPool abilityLib )
	{
		// The typed foreach casts every level, so a level of any other type throws here.
		foreach ( SpecialLevelPrototype levelPrototype in levelPrototypes )
		{
			levelPrototype.LoadAbility( abilityLib );
		}
	}

	public override System.Object GetAbility( int level )
	{
		SpecialLevelPrototype levelPrototype = GetLevelPrototype( level ) as SpecialLevelPrototype;
		if ( levelPrototype == null )
		{
			return null;
		}

		return levelPrototype.Ability;
	}
}
