/*
 * A game settings asset plus a list of free-form string key/value entries. ConfigCache indexes
 * those entries by key and parses values on demand. It returns the caller's default when a key is
 * missing, empty or unparsable. configCache is built at runtime, so BuildConfigCache must be
 * called whenever the asset is loaded or replaced.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class ConfigEntry
{
	public string key;
	public string val;
}

public class ConfigCache
{
	private Dictionary<string, ConfigEntry> m_dict = new Dictionary<string, ConfigEntry>();
	
	
	public ConfigCache(IEnumerable<ConfigEntry> configs)
	{
		foreach (var config in configs)
		{
			// Dictionary.Add throws on a duplicate key, so keys in configs must be unique.
			m_dict.Add(config.key, config);
		}
	}
	
	public string Get(string key, string defaultVal = "")
	{
		ConfigEntry config;
		if (!m_dict.TryGetValue(key, out config))
			return defaultVal;
		
		return config.val;
	}
	
	public int GetInt(string key, int defaultVal = 0)
	{
		var valStr = Get(key, string.Empty);
		
		if (string.IsNullOrEmpty(valStr))
			return defaultVal;
		
		int val = 0;
		// Parsed with the current culture, unlike GetFloat.
		if (!int.TryParse(valStr, out val))
			return defaultVal;
		
		return val;
	}
	
	public float GetFloat(string key, float defaultVal = 0)
	{
		var valStr = Get(key, string.Empty);
		
		if (string.IsNullOrEmpty(valStr))
			return defaultVal;
		
		float val = 0;
		// Uses the invariant culture with exponents and thousands separators allowed, so "1,500.5"
		// gives 1500.5 on any device.
		if (!float.TryParse(valStr, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out val))
			return defaultVal;
		
		return val;
	}
	
	public bool GetBool(string key, bool defaultVal = false)
	{
		var valStr = Get(key, string.Empty);
		
		if (string.IsNullOrEmpty(valStr))
			return defaultVal;
		
		bool val = false;
		// Accepts "true" or "false" in any letter case; values such as "1" or "yes" fall back to
		// the default.
		if (!bool.TryParse(valStr, out val))
			return defaultVal;
		
		return val;
	}
}

public class GameConfiguration : ScriptableObject
{
	public string version;
	public string buildDescription;
	public string serverAddress;
	public string assetAddress;
	public bool assetFromWeb;
	public bool backgroundMusicOn = true;
	public bool useEditorResources = true;
	public bool monsterLocked = true;
	/// <summary>
	/// In seconds; GameCore compares it against Time.realtimeSinceStartup, so 600 means ten
	/// minutes.
	/// </summary>
	public float checkForUpdateInterval = 10 * 60;
	public string introVideoUrl;
	public string flurryAPIKey;
	public bool initializeForTheFirstTime = true;
	public bool allowRecreateCharacter;
	public bool ignoreResearchCost;
	public bool DebugControlLabel;
	public ConfigEntry[] configs;
	public string[] modules;
	
	public ConfigCache configCache;
	
	public void BuildConfigCache()
	{
		configCache = new ConfigCache(configs);
	}
}
