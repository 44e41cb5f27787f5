/*
 * Serializable configuration for monster characters, covering per-character asset names, combat
 * types, block and dodge timings, key/value config entries, and loaded ability and skill-tree
 * data. The characters are collected in a MonsterConfiguration asset that also holds global stat
 * caps. Prepare loads every skill tree, so it must run before a character's SkillEffectMgr is
 * used. Config lookups go through configCache, which BuildConfigCache builds from the current
 * configs array.
 */
using UnityEngine;
using System;

#region  Monsters
/// <summary>
/// Settings for one character; the block and dodge timings are kept separately for the player and
/// the opponent.
/// </summary>
[Serializable]
public class CharacterCfgEntry
{
	public string name;
    public string icon;			//图标
    public string card;			//卡片
	public string previewImage;
    public string model;
    public string animation;
    public int sortIndex;					// 排在在所有Opponent List里的位置
    public DefendCategory defendCategory;	// 防御值B
    public PhysicalMaterial physicalMaterial;	// 物理材质
	public MonstersType monstersType;		// 此怪物的类型，套装字段
	public DamageType primaryOffensiveType;	// 主要攻击类型
	public DamageType secondaryOffensiveType;	// 次要攻击类型
    public string attack;
    public string counterAttack;
    public string skillTree;
    public BlockTime blockTimePlayer;
    public DodgeTime dodgeTimePlayer;
    public BlockTime blockTimeOpponent;
    public DodgeTime dodgeTimeOpponent;

	public SkeletonData skeletonData;

	public string fxPrefabPath;
	public string sfxPrefabPath;


	public ConfigEntry[] configs;
	/// <summary>
	/// Built from configs by BuildConfigCache, which has to run again whenever configs is replaced,
	/// for example after SetDefaultCfgs.
	/// </summary>
	public ConfigCache configCache;

	public string element;

	private SkillNodeEffectMgr m_skillEffectMgr = null;

	public void BuildConfigCache()
	{
		configCache = new ConfigCache(configs);
	}

	/// <summary>
	/// The skin number is zero-padded to two digits: icon "foo" gives "foo_03" for skin 3 and
	/// "foo_12" for skin 12.
	/// </summary>
	public string GetIcon(int skin)
	{
		return string.Format("{0}_{1:d2}", icon, skin);
	}
	public string GetCard(int skin)
	{
		return string.Format("{0}_{1:d2}", card, skin);
	}

	public string GetPreview(int skin)
	{
		return string.Format("{0}_{1:d2}", previewImage, skin);
	}

	/// <summary>
	/// Skin 1 is the default, so these names end in "_01".
	/// </summary>
	public string DefaultIcon
	{
		get { return GetIcon(1); }
	}

	public string DefaultCard
	{
		get { return GetCard(1); }
	}

    public string DefaultPreview
    {
        get { return GetPreview(1); }
    }

	public AbilityConfiguration LoadAttackAbility()
	{
		return LoadAbility(attack);
	}

	public AbilityConfiguration LoadCounterAttack()
	{
		return LoadAbility(counterAttack);
	}

	private AbilityConfiguration LoadAbility(string name)
	{
		// Loads from the abilities resource group; the as cast yields null if the loaded asset is
		// not an AbilityConfiguration.
		return ResourceMgr.Load("abilities", name, typeof(AbilityConfiguration)) as AbilityConfiguration;
	}

	public void LoadSkillTree()
	{
		// Each call replaces the manager with a freshly loaded one; SkillEffectMgr is null before
		// the first call.
		m_skillEffectMgr = new SkillNodeEffectMgr();
		m_skillEffectMgr.Load("skilltrees", skillTree);
	}

	public SkillNodeEffectMgr SkillEffectMgr
	{
		get
		{
			return m_skillEffectMgr;
		}
	}
}

public class MonsterConfiguration : ScriptableObject
{
	public CharacterCfgEntry[] characters;

	public float maxInitStrength = 1;
	public float maxInitHP = 1;
	public float maxInitAgility = 1;
	public float maxStrength = 1;
	public float maxDefense = 1;
	public int maxAgility = 1;

	public int maxBashingResist = 100;
	public int maxBuringResist = 100;
	public int maxCausticResist = 100;
	public int maxFrostResist = 100;
	public int maxShockResist = 100;

	public int minLevelForUnlockComboScreen = 4;
	public int minLevelForUnlockGeneScreen = 5;

	public void Prepare()
	{
		// In array order, prepares each character's skeleton data and loads its skill tree.
		foreach (CharacterCfgEntry character in characters)
		{
			character.skeletonData.Prepare();
			character.LoadSkillTree();
		}
	}

	/// <summary>
	/// Runs from the component's context menu in the Unity editor.
	/// </summary>
	[ContextMenu("SetDefaultCfgs")]
	public void SetDefaultCfgs()
	{
		// keys and vals are paired by index and must stay the same length, because vals is read
		// with keys' index; all values are stored as strings.
		string[] keys = {"InitialStrength", "InitialDefense", "InitialAgility","BlockCountBase" ,"BlockCountMultiplier", "BlockRegainSpeedBase", "BlockRegainSpeedMultiplier", "BlockRegainSpeedMax","DodgeCountBase","DodgeCountMultiplier",  "DodgeRegainSpeedBase", "DodgeRegainSpeedMultiplier","DodgeRegainSpeedMax","DeflectCountBase","DeflectCountMultiplier","DeflectRegainSpeedBase","DeflectRegainSpeedMultiplier" };
		string[] vals = { "4",  "5", "7", "3", "0.02", "0.05", "0.01", "0.06","3", "0.03", "0.05", "0.02", "0.08", "3", "0.1", "0.05", "0.01" };

		foreach (CharacterCfgEntry character in characters)
		{
			System.Collections.Generic.List<ConfigEntry> cfgs = new System.Collections.Generic.List<ConfigEntry>();
			for (int i = 0; i < keys.Length; ++i)
			{
				ConfigEntry cfg = new ConfigEntry();
				cfg.key = keys[i];
				cfg.val = vals[i];
				cfgs.Add(cfg);
			}
			// Overwrites each character's existing configs with a fresh copy of the defaults.
			character.configs = cfgs.ToArray();
		}
	}

	[ContextMenu("Synchronous From Server Csv")]
	public void SynchronousFromServer()
	{
		CLog.LogWarning("this function haven't done yet");
	}
}
#endregion
