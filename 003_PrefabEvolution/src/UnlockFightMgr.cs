/*
 * Loads unlock rules from a comma-separated text resource once, on first access to Instance. It
 * indexes them by FightType and returns the Number recorded for a given fight type.
 */
using UnityEngine;
using System.Collections.Generic;
using FileHelpers;


/// <summary>
/// FileHelpers skips the header line and empty lines, then maps each comma field in order to
/// FightType, Number and condition.
/// </summary>
[IgnoreFirst()]
[IgnoreEmptyLines()]
[DelimitedRecord(",")]
public  class UnlockFighEntry
{
    public string FightType;
    public int Number;
    public string condition;
}
public  class UnlockFightMgr
{
    private static UnlockFightMgr m_instance; 
    private static string ICON_FILE = "unlockFight";

    UnlockFighEntry[] entries;
    Dictionary<string,UnlockFighEntry> m_dict;

    private UnlockFightMgr()
    {
        Load();
    }
    public static UnlockFightMgr Instance
    {
        get
        {

            if (m_instance == null)
            {
                m_instance = new UnlockFightMgr();
            }
            return m_instance;
        }
    }
    public void Load()
    {
        TextAsset ta = ResourceMgr.Load(ResourcesConst.SubFolder_Chaos, ICON_FILE, typeof(TextAsset)) as TextAsset;
        if (ta == null)
        {
            return;
        }
        FileHelperEngine engine = new FileHelperEngine(typeof(UnlockFighEntry));
        entries = engine.ReadString(ta.text) as UnlockFighEntry[];

        m_dict = new Dictionary<string,UnlockFighEntry>() ;
        // FightType must be unique per row, since Dictionary.Add throws on a repeated key.
        foreach (UnlockFighEntry entry in entries)
            m_dict.Add(entry.FightType, entry);

        
    }

    public int GetUnlockFigthNumber(string fightType)
    {
        // An unknown fight type makes the indexer throw KeyNotFoundException.
        int num = m_dict[fightType].Number;
        return num;
    }
}
