/*
 * Parses comma-separated manifest rows of asset name, CRC, size and version into entries, skipping
 * empty lines.
 */
using UnityEngine;
using FileHelpers;
using System;

[IgnoreEmptyLines]
[DelimitedRecord(",")]
public class AssetManifestEntry
{
	public string	asset;
	public uint		crc;
	public long		size;
    public int      version;

    public static AssetManifestEntry[] Load(string content)
    {
		try
		{
			var engine = new FileHelperEngine(typeof(AssetManifestEntry));
			var results = engine.ReadString(content);
			var entries = new AssetManifestEntry[results.Length];
			for (int i = 0; i < results.Length; i++)
			{
				entries[i] = results[i] as AssetManifestEntry;
			}

			return entries;
		}
		catch (Exception e)
		{
			CLog.LogWarning("Failed to load asset manifest: " + e.Message);
			// Any parse failure yields null rather than an empty array, after logging a warning.
			return null;
		}
    }

    public override string ToString()
    {
        // Size is left out of the text.
        return string.Format("[Asset {0} CRC({1}) VER({2})]", asset, crc, version);
    }
}
