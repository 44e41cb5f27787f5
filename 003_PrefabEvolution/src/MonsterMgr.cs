/*
 * Loads the monster configuration asset once through a singleton and answers lookups of character
 * config entries by index or name. MonsterInfo holds display and record data for one monster.
 * LoadCfg must succeed before the lookups return anything: until then the count is 0 and both
 * GetCfg overloads return null.
 */
using System;

using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;


using com.belnera.smash.proto;


public class MonsterInfo
{
    public string name;
    public string firstName;
    public string lastName;
    public List<string> monsterNames;
    public string icon;
    public string[] monsterPreviews;
    public Texture background;

    public MonsterRace race;
    public int level;
    public int classDivision;
    public int winCount;
    public int loseCount;
	public int typeIndex;
    public int skin;

    public MonsterProperties properties;

	public int[] specialIds;


    /// <summary>
    /// Returns 0 with no games; 3 wins and 1 loss gives 0.75.
    /// </summary>
    public float winRate
    {
        get { return winCount + loseCount > 0 ? (float)winCount / (winCount + loseCount) : 0; }
    }

    /// <summary>
    /// Write-only. name is always replaced. firstName and lastName change only when FormatToNames
    /// returns exactly two parts, otherwise they keep their earlier values.
    /// </summary>
    public int nameId
    {
        set
        {
            name = InitMonsterObject.FormatToName(value);
            string[] losses = InitMonsterObject.FormatToNames(value);
            if (losses != null && losses.Length == 2)
            {
                firstName = losses[0];
                lastName = losses[1];
            }
        }
    }
}


public class MonsterMgr
{
	private const string CFG_ASSET_NAME = "monster_config";

	private static MonsterMgr s_instance;

	private MonsterConfiguration	m_cfg;

	private MonsterMgr()
	{
	}

	/// <summary>
	/// The static constructor creates the single instance before first use, and the private
	/// constructor blocks any other.
	/// </summary>
	static MonsterMgr()
	{
		s_instance = new MonsterMgr();
	}			

	public static MonsterMgr Instance
	{
		get
		{
			return s_instance;
		}
	}

	public MonsterConfiguration configuration
	{
		get
		{
			return m_cfg;
		}
	}


	/// <summary>
	/// On any failure m_cfg is left as it was and false is returned. Prepare runs before each entry
	/// builds its config cache.
	/// </summary>
	public bool LoadCfg()
	{
		Object asset = ResourceMgr.Load("chaos", CFG_ASSET_NAME, typeof(MonsterConfiguration));
		if (asset == null)
		{
            return false;
		}

		MonsterConfiguration config = asset as MonsterConfiguration;
		if (config == null)
		{
			return false;
		}

		m_cfg = config;

		m_cfg.Prepare();

		// Prepare cached data
		foreach (CharacterCfgEntry c in m_cfg.characters)
		{
			c.BuildConfigCache();
		}

        return true;
	}
	public int charactersCount
	{
		get 
		{
			if (configuration == null)
			{
				return 0;
			}
			return configuration.characters.Length;
		}
	}

	public CharacterCfgEntry GetCfg(int index)
	{
		if (configuration == null)
		{
			return null;
		}

		if (index < 0 || index >= configuration.characters.Length)
		{
			return null;
		}

		return configuration.characters[index];
	}

	/// <summary>
	/// Returns the first entry whose name matches exactly.
	/// </summary>
	public CharacterCfgEntry GetCfg(string name)
	{
		if (configuration == null)
		{
			return null;
		}

		foreach (CharacterCfgEntry c in configuration.characters)
		{
			if (c.name == name) 
			{
				return c;
			}
		}

		return null;
	}

    public static void SetClassDivisionIcon(UISprite sprite, int classDivision)
    {
        // d2 pads to two digits: 3 gives "aniform_class_icon_03", and 12 stays "12".
        string divisionName = string.Format("aniform_class_icon_{0:d2}", classDivision);
        UIUtil.SetSprite(sprite, divisionName, string.Empty);
    }
}
