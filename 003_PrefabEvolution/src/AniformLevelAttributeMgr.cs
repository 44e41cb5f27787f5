/*
 * Reads the level attribute CSV from the "chaos" resources into a dictionary keyed by level,
 * behind a lazily created singleton. LoadResources must run before Count or GetByLevel return
 * anything, and each call rebuilds the table from scratch.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FileHelpers;

public class AniformLevelAttributeMgr
{
    private static AniformLevelAttributeMgr m_instance = null;
    private Dictionary<int, AniformLevelAttribute> m_atrributeDict = new Dictionary<int, AniformLevelAttribute>();
    private string m_filePath = "aniform_level_attributes";

    private AniformLevelAttributeMgr()
    {
    }

    public static AniformLevelAttributeMgr Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new AniformLevelAttributeMgr();
            }

            return m_instance;
        }
    }

    public void LoadResources()
    {
        Load("chaos", m_filePath);
    }

    void Load(string rootPath, string filePath)
    {
        // Clearing comes before the null check, so a missing asset leaves the table empty rather
        // than holding rows from an earlier load.
        m_atrributeDict.Clear();
        TextAsset data = ResourceMgr.Load(rootPath, filePath, typeof(TextAsset)) as TextAsset;
        if (data == null)
        {
            return;
        }

        FileHelperEngine engine = new FileHelperEngine(typeof(AniformLevelAttribute));
        AniformLevelAttribute[] entries = engine.ReadString(data.text) as AniformLevelAttribute[];

        foreach (AniformLevelAttribute entry in entries)
        {
            // The first row for a level wins; later rows with the same level are logged and
            // dropped.
            if (m_atrributeDict.ContainsKey(entry.level))
            {
                string msg = String.Format("Load {0} warning! Same level: {1}", m_filePath, entry.level);
                CLog.LogWarning(msg);
                continue;
            }

            // A zero multiplier is replaced by 1 and the row is still stored, so level 3 with 0
            // ends up as level 3 with 1.
            if (Mathf.Approximately(entry.hpMultiplier, 0))
            {
                entry.hpMultiplier = 1;
                string msg = String.Format("Load {0} warning! hpMultiplier can't be zero. level: {1}", m_filePath, entry.level);
                CLog.LogWarning(msg);
            }

            m_atrributeDict.Add(entry.level, entry);
        }
    }

    public int Count
    {
        get
        {
            return m_atrributeDict.Count;
        }
    }

    public AniformLevelAttribute GetByLevel(int level)
    {
        // An unknown level returns null, because TryGetValue leaves entry at its default.
        AniformLevelAttribute entry = null;
        m_atrributeDict.TryGetValue(level, out entry);

        return entry;
    }

    public string FilePath
    {
        get
        {
            return m_filePath;
        }
    }
}
