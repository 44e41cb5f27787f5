/*
 * Loads the node effect CSV from a resource bundle into a dictionary keyed by node id and a list
 * in file order, then serves lookups by id, by index and by research type. Load must run before a
 * SkillTree is built from this manager, because the tree creates its nodes from exactly these
 * entries.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using FileHelpers;

public class SkillNodeEffectMgr
{
    public SkillNodeEffectMgr()
    {
        m_dict = new Dictionary<int, SkillNodeEffect>();
        m_list = new List<SkillNodeEffect>();
    }

    public void Load(string bundle, string assetPath)
    {
        // Clearing first makes a second Load replace the table; a missing asset leaves both
        // collections empty.
        m_dict.Clear();
        m_list.Clear();

        TextAsset txtAsset = ResourceMgr.Load(bundle, assetPath, typeof(TextAsset)) as TextAsset;
        if (txtAsset == null)
        {
            return;
        }

        FileHelperEngine fileHelperEngine = new FileHelperEngine(typeof(SkillNodeEffectEntry));
        SkillNodeEffectEntry[] entries = fileHelperEngine.ReadString(txtAsset.text) as SkillNodeEffectEntry[];
        foreach (SkillNodeEffectEntry entry in entries)
        {
            SkillNodeEffect effect = new SkillNodeEffect(entry);
            // A repeated node id keeps the first row and skips the later ones, so the dictionary
            // and the list stay the same size and Count fits both.
            if (m_dict.ContainsKey(entry.nodeId))
            {
                CLog.LogWarning("Exist same node effect. id: " + entry.nodeId);
                continue;
            }
            m_dict.Add(entry.nodeId, effect);
            m_list.Add(effect);
        }
    }

    public int Count
    {
        get
        {
            return m_dict.Count;
        }
    }

    public SkillNodeEffect GetById(int id)
    {
        SkillNodeEffect effect = null;
        m_dict.TryGetValue(id, out effect);
        return effect;
    }

    public SkillNodeEffect GetByIndex(int index)
    {
        if (index < 0 || index >= this.Count)
        {
            return null;
        }
        return m_list[index];
    }

    /// <summary>
    /// Results keep file order, and an empty list means no row has that type.
    /// </summary>
    public List<SkillNodeEffect> Filter(com.belnera.smash.proto.ResearchType type) 
    {
        List<SkillNodeEffect> result = new List<SkillNodeEffect>();
        for (int i=0; i<Count; i++)
        {
            SkillNodeEffect effect = this.GetByIndex(i);
            if (effect.rtype == type)
            {
                result.Add(effect);
            }
        }
        return result;
    }

    private Dictionary<int, SkillNodeEffect> m_dict;
    private List<SkillNodeEffect> m_list;
}
