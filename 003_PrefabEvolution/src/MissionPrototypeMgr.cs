/*
 * Loads the mission definitions from a delimited text asset into a static registry, keyed by id
 * and also kept in load order. LoadResources must run before Count, GetByIndex or GetById, because
 * LoadMissions is the only place that creates the two collections.
 */
using System.Collections.Generic;
using FileHelpers;
using UnityEngine;


public class MissionPrototypeMgr
{
    private static Dictionary<int, MissionPrototype> m_missionDict;
    private static List<MissionPrototype> m_missionList;
    public static int Count { get { return m_missionList.Count; } }

    private MissionPrototypeMgr() { }

    public static void LoadResources()
    {
        LoadMissions("chaos", "missions_config");
    }

    private static void LoadMissions(string bundle, string assetPath)
    {
        m_missionDict = new Dictionary<int, MissionPrototype>();
        m_missionList = new List<MissionPrototype>();

        TextAsset file = ResourceMgr.Load(bundle, assetPath, typeof(TextAsset)) as TextAsset;
        // A missing asset still leaves both collections created and empty, so lookups return null
        // instead of throwing.
        if (file == null)
            return;

        FileHelperEngine helper = new FileHelperEngine(typeof(MissionEntry));
        MissionEntry[] entries = helper.ReadString(file.text) as MissionEntry[];
        foreach (MissionEntry entry in entries)
        {
            MissionPrototype mp = new MissionPrototype(entry);
            // The first row with a given id wins, and later duplicates are logged and skipped, so
            // the dictionary and the list stay in step.
            if (m_missionDict.ContainsKey(entry.id))
            {
                CLog.LogWarning("LoadMissions same missionId: " + entry.id);
                continue;
            }

            m_missionDict.Add(entry.id, mp);
            m_missionList.Add(mp);
        }
    }

    public static MissionPrototype GetByIndex(int index)
    {
        if (index < 0 || index >= Count)
            return null;

        return m_missionList[index];
    }

    public static MissionPrototype GetById(int id)
    {
        MissionPrototype mp = null;
        m_missionDict.TryGetValue(id, out mp);
        return mp;
    }
}
