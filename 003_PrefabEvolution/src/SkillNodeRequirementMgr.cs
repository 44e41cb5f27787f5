/*
 * Loads the requirement CSV into a dictionary keyed by node id and a list in file order, for
 * SkillTree to consult. Load clears both first and leaves them empty when the asset is missing. On
 * a repeated node id it logs a warning and keeps the first row.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using FileHelpers;

public class SkillNodeRequirementMgr
{
    public SkillNodeRequirementMgr()
    {
        m_dict = new Dictionary<int, SkillNodeRequirement>();
        m_list = new List<SkillNodeRequirement>();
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

        FileHelperEngine fileHelperEngine = new FileHelperEngine(typeof(SkillNodeRequirementEntry));
        SkillNodeRequirementEntry[] entries = fileHelperEngine.ReadString(txtAsset.text) as SkillNodeRequirementEntry[];
        foreach (SkillNodeRequirementEntry entry in entries)
        {
            // The row is parsed before the duplicate check, so a malformed prerequisite list
            // throws even on a row that would be skipped.
            SkillNodeRequirement requirement = new SkillNodeRequirement(entry);
            if (m_dict.ContainsKey(entry.nodeId))
            {
                CLog.LogWarning("Exist same node hierarchy. id: " + entry.nodeId);
                continue;
            }
            m_dict.Add(entry.nodeId, requirement);
            m_list.Add(requirement);
        }
    }

    public int Count
    {
        get
        {
            return m_dict.Count;
        }
    }

    /// <summary>
    /// Null means the node has no requirement row, and SkillTree then treats the node as unlocked.
    /// </summary>
    public SkillNodeRequirement GetById(int id)
    {
        SkillNodeRequirement requirement = null;
        m_dict.TryGetValue(id, out requirement);
        return requirement;
    }

    public SkillNodeRequirement GetByIndex(int index)
    {
        if (index < 0 || index >= this.Count)
        {
            return null;
        }
        return m_list[index];
    }

    private Dictionary<int, SkillNodeRequirement> m_dict;
    private List<SkillNodeRequirement> m_list;
}
