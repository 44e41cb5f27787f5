/*
 * Loads the neighbour CSV into a dictionary keyed by node id plus a list in file order, the same
 * scheme the effect and requirement managers use. Load clears both collections first and leaves
 * them empty if the asset is missing. For a repeated node id it logs a warning and keeps only the
 * first row.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using FileHelpers;

public class SkillNodeNeighborMgr
{
    public SkillNodeNeighborMgr()
    {
        m_dict = new Dictionary<int, SkillNodeNeighbor>();
        m_list = new List<SkillNodeNeighbor>();
    }

    public void Load(string bundle, string assetPath)
    {
        m_dict.Clear();
        m_list.Clear();

        TextAsset txtAsset = ResourceMgr.Load(bundle, assetPath, typeof(TextAsset)) as TextAsset;
        if (txtAsset == null)
        {
            return;
        }

        FileHelperEngine fileHelperEngine = new FileHelperEngine(typeof(SkillNodeNeighborEntry));
        SkillNodeNeighborEntry[] entries = fileHelperEngine.ReadString(txtAsset.text) as SkillNodeNeighborEntry[];
        foreach (SkillNodeNeighborEntry entry in entries)
        {
            SkillNodeNeighbor neighbor = new SkillNodeNeighbor(entry);
            if (m_dict.ContainsKey(entry.nodeId))
            {
                CLog.LogWarning("Exist same node neighbor. id: " + entry.nodeId);
                continue;
            }
            m_dict.Add(entry.nodeId, neighbor);
            m_list.Add(neighbor);
        }
    }

    public int Count
    {
        get
        {
            return m_dict.Count;
        }
    }

    public SkillNodeNeighbor GetById(int id)
    {
        SkillNodeNeighbor neighbor = null;
        m_dict.TryGetValue(id, out neighbor);
        return neighbor;
    }

    /// <summary>
    /// An out-of-range index returns null instead of throwing, and so does any index before Load
    /// has run.
    /// </summary>
    public SkillNodeNeighbor GetByIndex(int index)
    {
        if (index < 0 || index >= this.Count)
        {
            return null;
        }
        return m_list[index];
    }

    private Dictionary<int, SkillNodeNeighbor> m_dict;
    private List<SkillNodeNeighbor> m_list;
}
