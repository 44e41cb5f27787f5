/*
 * Lazily creates one shared instance, which parses the bundled jockey table on first access and
 * then looks up parsed entries by jockey level; if the asset is missing, the table stays null.
 */
using UnityEngine;
using FileHelpers;

public class MonsterUnlockMgr
{
	private static MonsterUnlockMgr _instance = null;

	public static MonsterUnlockMgr Instance
	{
		get
		{
			if ( _instance == null )
			{
				_instance = new MonsterUnlockMgr ();
			}
			return _instance;
		}
	}

	private MonsterUnlockMgr()
	{
		Load ();
	}

	private JockeyEntry[] m_entries;
	public JockeyEntry[] Entries
	{
		get{ return m_entries; }
	}

	private void Load()
	{
		TextAsset txt = ResourceMgr.Load( "chaos", "jockeys_cfg", typeof(TextAsset) ) as TextAsset;
		if ( txt == null )
		{
			return;
		}
		
		var engine = new FileHelperEngine( typeof( JockeyEntry ) );
		// Rows keep file order, which the lookup below relies on when levels repeat.
		m_entries = engine.ReadString( txt.text ) as JockeyEntry[];
	}

	public JockeyEntry GetJockeyEntryByLevel( int level )
	{
		if ( m_entries == null || m_entries.Length == 0 )
		{
			return null;
		}

		// This is a linear scan, so the first row with a matching level wins; null means no match
		// or no table.
		foreach ( JockeyEntry t in m_entries )
		{
			if ( t != null && t.jockeyLevel == level )
			{
				return t;
			}
		}

		return null;
	}
}
