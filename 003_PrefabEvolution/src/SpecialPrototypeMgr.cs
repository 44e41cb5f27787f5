/*
 * Parses the specials CSV into SpecialPrototype objects with one level per row and registers them
 * in the research item manager; GetIdByAbilidy maps an ability back to its special's id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using FileHelpers;

[IgnoreFirst]
[IgnoreEmptyLines]
[DelimitedRecord(",")]
public class SpecialPrototypeEntry
{
	/// <summary>
	/// An empty id cell reads as 0, which marks a continuation row for the previous special.
	/// </summary>
	[FieldNullValue(typeof(System.Int32), "0")]
	public int id;					
	[FieldNullValue(typeof(System.String), "")]
	public string name;	
	public int level;
	public string abilityName;		
}

public class SpecialPrototypeMgr : ResearchItemPrototypeMgr
{
	public SpecialPrototypeMgr() : base()
	{
		m_className = "SpecialPrototypeMgr";
	}

	public void LoadFile( string specialPrototypeLib )
	{
		TextAsset asset = ResourceMgr.Load( "abilities", specialPrototypeLib, typeof( TextAsset ) ) as TextAsset;
		if ( asset == null )
		{
			return;
		}

		Clear();

		FileHelperEngine	engine	= new FileHelperEngine( typeof( SpecialPrototypeEntry ) );
		SpecialPrototypeEntry[]	entries	= engine.ReadString(asset.text) as SpecialPrototypeEntry[];
		
		SpecialPrototype specialPrototype = null;
		// A row with a positive id starts a new special, and every row, including that one,
		// becomes the next level of the current special. For example, rows (5, a, 1, x) and ( , ,
		// 2, y) give special 5 with two levels. The first data row must therefore have a positive
		// id.
		for ( int i = 0; i < entries.Length; i++ )
		{
			SpecialPrototypeEntry entry = entries[i];
			if ( entry.id > 0 )
			{
				specialPrototype = new SpecialPrototype( entry.id, entry.name );
				AddPrototype( specialPrototype );
			}
			
			ResearchPrototype researchPrototype = new ResearchPrototype( entry );
			SpecialLevelPrototype levelPrototype = new SpecialLevelPrototype( researchPrototype );
			specialPrototype.Add( levelPrototype );
		}

		if ( Debug.isDebugBuild )
		{
			CLog.Log( specialPrototypeLib + ": " + Count + " special prototype loaded." );
		}
	}

	public int GetIdByAbilidy( AbilityPrototype specialAbility )
	{
		Dictionary<int, DataPrototype> dict = GetPrototypes();
		foreach ( DataPrototype protype in dict.Values )
		{
			// Compares level 0's ability by reference and returns the first matching id in
			// dictionary order, or 0.
			AbilityPrototype ap = protype.GetAbility( 0 ) as AbilityPrototype;
			if ( ap == specialAbility )
			{
				return protype.id;
			}
		}

		return 0;
	}
}
