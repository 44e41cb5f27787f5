/*
 * Lazily created singleton giving access to special prototypes and their abilities. The private
 * getters read the special table from "aniform_specials" and create the ability pool on first use.
 * Lookups then resolve abilities into that shared pool before returning.
 */
using System.Collections.Generic;
using UnityEngine;
using com.belnera.smash.proto;
using FileHelpers;

public class SpecialPrototypeLoader
{
	static private SpecialPrototypeLoader m_instance;

	private SpecialPrototypeMgr m_specialLib;
	private ResPool m_abilityLib;
	private string m_specialLibFile = "aniform_specials";

	private SpecialPrototypeLoader()
	{
	}

	static public SpecialPrototypeLoader Instance
	{
		get
		{
			if ( m_instance == null )
				m_instance = new SpecialPrototypeLoader();
			return m_instance;
		}
	}

	public AbilityPrototype GetSpecialPrototypeAbility( int id, int level )
	{
		SpecialPrototype specialPrototype	= this.GetSpecialPrototype( id );
		if ( specialPrototype == null )
		{
			return null;
		}

		AbilityPrototype ability = specialPrototype.GetAbility( level ) as AbilityPrototype;
		return ability;
	}

	/// <summary>
	/// Resolves abilities for every level of the special on each call, not only the first time.
	/// </summary>
	public SpecialPrototype GetSpecialPrototype( int id )
	{
		SpecialPrototypeMgr specialLib	= this.GetSpecialLib();
		ResPool abilityLib				= this.GetAbilityLib();
		SpecialPrototype specialPrototype	= specialLib.GetPrototype( id ) as SpecialPrototype;
		if ( specialPrototype != null )
		{
			specialPrototype.LoadAbility( abilityLib );
		}
		return specialPrototype;
	}

	/// <summary>
	/// Returns the field without the lazy getter, so it is null until some lookup or Load has run.
	/// </summary>
	public ResearchItemPrototypeMgr PrototypeMgr()
	{
		return m_specialLib;
	}

	public void Load( SkillNodeEffectMgr skillNodeEffectMgr )
	{
		SpecialPrototypeMgr specialLib			= this.GetSpecialLib();
		ResPool		abilityLib	= this.GetAbilityLib();
		// Only specials referenced by skill node effects of the SPECIALS type are preloaded; ids
		// with no prototype are skipped.
		List<SkillNodeEffect> effectList	= skillNodeEffectMgr.Filter( ResearchType.SPECIALS );

		foreach ( SkillNodeEffect effect in effectList )
		{
			SpecialPrototype prototype = specialLib.GetPrototype( effect.rid ) as SpecialPrototype;
			if ( prototype == null )
			{
				continue;
			}
			prototype.LoadAbility( abilityLib );
		}
	}

	private SpecialPrototypeMgr GetSpecialLib()
	{
		if ( m_specialLib == null )
		{
			m_specialLib = new SpecialPrototypeMgr();
			m_specialLib.LoadFile( m_specialLibFile );
		}
		return m_specialLib;
	}

	private ResPool GetAbilityLib()
	{
		if ( m_abilityLib == null )
		{
			m_abilityLib = new ResPool();
		}
		return m_abilityLib;
	}
}
