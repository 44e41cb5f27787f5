using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The build's plain text configuration: the TextAsset "config" in Resources
/// (&lt;dataPath&gt;/Resources/config.txt), one "key = value" per line. Blank lines and lines starting
/// with '#' are skipped. It is read on the first query, and again when Resources hands another
/// config asset (the data folder changed).
/// </summary>
public static class TxtCfgLoader
{
    const string CONFIG_ASSET = "config";

    static TextAsset s_asset;
    static Dictionary<string, string> s_values;

    public static string Get(string key)
    {
        string val;
        if (!Values.TryGetValue(key, out val))
        {
            return null;
        }
        return val;
    }

    public static bool GetBool(string key, bool defaultVal)
    {
        string valStr = Get(key);
        if (string.IsNullOrEmpty(valStr))
        {
            return defaultVal;
        }

        bool val;
        if (!bool.TryParse(valStr, out val))
        {
            return defaultVal;
        }
        return val;
    }

    static Dictionary<string, string> Values
    {
        get
        {
            TextAsset asset = Resources.Load(CONFIG_ASSET, typeof(TextAsset)) as TextAsset;
            if (s_values == null || asset != s_asset)
            {
                s_asset = asset;
                s_values = Load(asset);
            }
            return s_values;
        }
    }

    static Dictionary<string, string> Load(TextAsset asset)
    {
        Dictionary<string, string> values = new Dictionary<string, string>();

        if (asset == null)
        {
            CLog.LogError("TxtCfgLoader: config \"" + CONFIG_ASSET + "\" not found in Resources");
            return values;
        }

        string[] lines = asset.text.Split(new char[] { '\n' }, StringSplitOptions.None);
        foreach (string rawLine in lines)
        {
            string line = rawLine.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }

            int eq = line.IndexOf('=');
            if (eq <= 0)
            {
                CLog.LogWarning("TxtCfgLoader: bad line \"" + line + "\"");
                continue;
            }

            values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }
        return values;
    }
}
