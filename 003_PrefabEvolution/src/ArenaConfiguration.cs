/*
 * Lazily loads arena rows from a comma-delimited text asset into a static dictionary keyed by
 * arena number, then answers lookups by class division, name or id. Each public lookup first makes
 * sure the dictionary is filled, and Load returns at once when it already holds entries.
 */
using UnityEngine;
using System.Collections.Generic;
using FileHelpers;

/// <summary>
/// FileHelpers maps each comma-separated line onto the four fields in declaration order, skipping
/// the header line and blank lines.
/// </summary>
[DelimitedRecordAttribute(",")]
[IgnoreFirstAttribute]
[IgnoreEmptyLines]
public class ArenaEntry
{
    public int arenaNumber;
    public string name;
    public int classDivision;
    public string arenaSpriteName;
};


public class ArenaMgr
{
    
    /// <summary>
    /// Null until the first lookup; stays empty if the asset can't be loaded, so the next lookup
    /// tries the load again.
    /// </summary>
    static Dictionary<int, ArenaEntry> arenaEntryDic = null;

    public static ArenaEntry GetArenaByClassDivision(int classDivision)
    {
        if(arenaEntryDic == null || arenaEntryDic.Count == 0)
            Load();

        foreach(KeyValuePair<int,ArenaEntry> kv in arenaEntryDic)
        {
            if(kv.Value.classDivision == classDivision)
            {
                return kv.Value;
            }
        }

        // With no division match, falls back to the entry whose arena number is 0.
        return arenaEntryDic[0];
    }

    public static ArenaEntry FindArenaByName(string arenaName)
    {
        if (arenaEntryDic == null || arenaEntryDic.Count == 0)
            Load();

        foreach (KeyValuePair<int, ArenaEntry> kv in arenaEntryDic)
        {
            // Exact, case-sensitive comparison.
            if (kv.Value.name.Equals(arenaName))
            {
                return kv.Value;
            }
        }

        return null;
    }

    private static void Load()
    {
        if (arenaEntryDic != null && arenaEntryDic.Count != 0)
            return;

        arenaEntryDic = new Dictionary<int, ArenaEntry>();

        TextAsset textAsset = ResourceMgr.Load("chaos", "arenas_cfg", typeof(TextAsset)) as TextAsset;

        if (textAsset == null)
            return;

        FileHelperEngine arenaFileEngine = new FileHelperEngine(typeof(ArenaEntry));

        ArenaEntry[] arenaEntrys = arenaFileEngine.ReadString(textAsset.text) as ArenaEntry[];
        if (arenaEntrys != null && arenaEntrys.Length != 0)
        {
            for (int i = 0; i < arenaEntrys.Length; i++)
            {
                // With duplicate arena numbers, the first row wins.
                if (!arenaEntryDic.ContainsKey(arenaEntrys[i].arenaNumber))
                    arenaEntryDic.Add(arenaEntrys[i].arenaNumber, arenaEntrys[i]);
            }
        }
    }

    public static string GetArenaNameById(int id )
    {
        ArenaEntry entry = GetArenaById(id);
        if (entry == null)
            return null;

        return entry.name;

          
    }
    public static ArenaEntry GetArenaById(int id)
    {

        Load();

        if (arenaEntryDic.ContainsKey(id))
            return arenaEntryDic[id];
        else
            return null;
    }
}
