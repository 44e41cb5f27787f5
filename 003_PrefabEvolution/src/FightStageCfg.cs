/*
 * Reads the fight stage table from CSV into FightStageEntry records, and looks entries up by
 * monster type, stage name and guardian flag through a lazily created singleton.
 */
using System;
using UnityEngine;
using FileHelpers;


/// <summary>
/// FileHelpers maps columns to fields in declaration order, skipping the header row and blank
/// lines.
/// </summary>
[DelimitedRecord( "," )]
[IgnoreFirst]
[IgnoreEmptyLines]
public class FightStageEntry
{
	// monsterName
	public string monsterName;

	// monsterTypeIndex
	public int monsterTypeIndex;

	// guardian
	public int guardian;

	// stageName
	public string stageName;

	// stageOverTime
	public float stageOverTime;

	// cameraPaths
	public string cameraPaths;

	// stageCameraRotatedAngle
	public float stageCameraRotatedAngle;

	/// <summary>
	/// Any non-zero guardian value, not just 1, counts as guardian scale.
	/// </summary>
	public bool IsGuardianScale()
	{
		if ( this.guardian != 0 )
		{
			return true;
		}
		return false;
	}
}

public class FightStageCfg
{
	static private FightStageCfg m_instance;

	private FightStageEntry[] m_entries;

	private FightStageCfg()
	{
	}

	static public FightStageCfg Instance
	{
		get
		{
			if ( m_instance == null )
				m_instance = new FightStageCfg();
			return m_instance;
		}
	}

	/// <summary>
	/// If the asset is missing, the previous entries are kept; otherwise they are replaced.
	/// </summary>
	public void Load()
	{
		TextAsset asset = ResourceMgr.Load( "chaos", "fight_stage_cfg", typeof( TextAsset ) ) as TextAsset;
		if ( asset == null )
		{
			return;
		}
		Clear();

		FileHelperEngine engine				= new FileHelperEngine( typeof(FightStageEntry) );
		FightStageEntry[]	entries			= engine.ReadString(asset.text) as FightStageEntry[];

		m_entries							= entries;
	}

	public void Clear()
	{
		m_entries							= null;
	}

	/// <summary>
	/// Returns the first match in file order, or null. Load must have succeeded first, since a null
	/// table makes the loop throw.
	/// </summary>
	public FightStageEntry Find( int monsterTypeIndex, string stageName, bool isGuardianScale )
	{
		foreach ( FightStageEntry entry in m_entries )
		{
			if ( entry.monsterTypeIndex == monsterTypeIndex && entry.stageName.Equals( stageName ) && entry.IsGuardianScale() == isGuardianScale )
			{
				return entry;
			}
		}

		return null;
	}
}
