/*
 * Loads a comma-separated table of opponent buffs and applies them in a fight. Each row holds an
 * opponent level and ten buff strings, one for each user level 1 to 10. Load parses the
 * "opponent_buff" text asset into a dictionary keyed by opponent level. AddBuff later picks the
 * column for the user's level, splits it on ';' and adds each named buff through BuffMgr. Load
 * must run before AddBuff, since lookups go through that dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FileHelpers;

/// <summary>
/// FileHelpers maps the columns to the fields in declaration order; empty lines are ignored and the
/// first line, the header, is skipped.
/// </summary>
[DelimitedRecord(","), IgnoreEmptyLines(), IgnoreFirst()]
public class OpponentBuffEntry
{
    /// <summary>
    /// First column; Load uses it as the dictionary key.
    /// </summary>
    public int opponentLevel;
    public string jockeylevel_1;
    public string jockeylevel_2;
    public string jockeylevel_3;
    public string jockeylevel_4;
    public string jockeylevel_5;
    public string jockeylevel_6;
    public string jockeylevel_7;
    public string jockeylevel_8;
    public string jockeylevel_9;
    public string jockeylevel_10;
}

public class OpponentBuffMgr
{
    private static string BUFF_FILE = "opponent_buff";

    // [Start Singleton]
    static OpponentBuffMgr m_instance = null;
    public static OpponentBuffMgr Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new OpponentBuffMgr();
            }
            return m_instance;
        }
    }
    // [End Singleton]

    BuffDictionary m_entries = new BuffDictionary();

    public void Load()
    {
        // 파일 읽기.
        TextAsset textAsset = ResourceMgr.Load("chaos", BUFF_FILE, typeof(TextAsset)) as TextAsset;

        if (textAsset == null)
        {
            return;
        }

        // Clearing only after the asset is found means a failed load does not wipe the current
        // table.
        m_entries.Clear();

        // 상대 버프 정보를 파싱.
        FileHelperEngine engine = new FileHelperEngine(typeof(OpponentBuffEntry));
        OpponentBuffEntry[] buffEntries = engine.ReadString(textAsset.text) as OpponentBuffEntry[];

        // 상대 레벨별 버프 정보 수집.
        foreach (OpponentBuffEntry opBuff in buffEntries)
        {
            // A repeated opponent level is rejected by BuffDictionary.Add with a warning, so the
            // first row for that level is kept.
            m_entries.Add(opBuff.opponentLevel, opBuff);
        }
    }

    public void AddBuff(FightRuntimeInfo opponent, int userLevel)
    {
        string[] aBuffName = getBuffName(GetStringBuff(opponent.level, userLevel));
        // An empty column splits into one empty element, so this check skips rows that have no
        // buff for this user level.
        if (aBuffName[0] == string.Empty)
        {
            return;
        }
        foreach (string strBuffName in aBuffName)
        {
            // Each name is resolved to a prototype by BuffMgr, and the opponent is passed as both
            // of the last two arguments.
            BuffMgr.Instance.AddBuff(BuffMgr.Instance.GetPrototype(strBuffName), opponent, opponent);
        }
    }

    string[] getBuffName(string strBuff)
    {
        if (strBuff == null)
        {
            return null;
        }

        // Example: "buffA;buffB" gives two names, and "" gives a single empty string.
        string[] spBuff = strBuff.Split(new char[1] { ';' });
        int iArrySize = spBuff.Length;
        string[] aReturnBuff = new string[iArrySize];

        for (int i = 0; i < iArrySize; ++i)
        {
            aReturnBuff[i] = spBuff[i];
        }

        return aReturnBuff;
    }

    string GetStringBuff(int opponentLevel, int userLevel)
    {
        // User levels 1 to 10 pick the matching column; any other value, such as 0 or 11, falls
        // back to the level 1 column.
        switch (userLevel)
        {
            case 1:
                return m_entries.Get(opponentLevel).jockeylevel_1;
            case 2:
                return m_entries.Get(opponentLevel).jockeylevel_2;
            case 3:
                return m_entries.Get(opponentLevel).jockeylevel_3;
            case 4:
                return m_entries.Get(opponentLevel).jockeylevel_4;
            case 5:
                return m_entries.Get(opponentLevel).jockeylevel_5;
            case 6:
                return m_entries.Get(opponentLevel).jockeylevel_6;
            case 7:
                return m_entries.Get(opponentLevel).jockeylevel_7;
            case 8:
                return m_entries.Get(opponentLevel).jockeylevel_8;
            case 9:
                return m_entries.Get(opponentLevel).jockeylevel_9;
            case 10:
                return m_entries.Get(opponentLevel).jockeylevel_10;
            default:
                return m_entries.Get(opponentLevel).jockeylevel_1;
        }
    }
    

    public BuffDictionary Entries
    {
        get { return m_entries; }
    }

    /// <summary>
    /// Wraps a dictionary keyed by opponent level. It rejects duplicates with a warning instead of
    /// throwing, and Get returns null on a missing key.
    /// </summary>
    public class BuffDictionary
    {
        Dictionary<int, OpponentBuffEntry> m_dict;


        public BuffDictionary()
        {
            m_dict = new Dictionary<int, OpponentBuffEntry>();
        }

        public bool Add(int key, OpponentBuffEntry value)
        {
            if (m_dict.ContainsKey(key))
            {
                CLog.LogWarning("BuffDictionary.Add() error! Key is same: " + key);
                return false;
            }

            m_dict.Add(key, value);
            return true;
        }

        public OpponentBuffEntry Get(int key)
        {
            OpponentBuffEntry value;
            if (!m_dict.TryGetValue(key, out value))
            {
                return null;
            }

            return value;
        }

        public Dictionary<int, OpponentBuffEntry> GetAll()
        {
            // Returns the live dictionary, not a copy.
            return m_dict;
        }

        public void Clear()
        {
            m_dict.Clear();
        }

        public int Count
        {
            get { return m_dict.Count; }
        }
    }
}
