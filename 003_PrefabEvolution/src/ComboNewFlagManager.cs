/*
 * Keeps a per-combo "new" flag for one character. Init marks combos already unlocked at the given
 * level as not new and still-locked ones as new, the setter overwrites or adds freely, and unknown
 * ids read as not new.
 */
using UnityEngine;
using System.Collections.Generic;

public class ComboNewFlagManager
{
    private Dictionary<int, bool> m_attrNew;

    public ComboNewFlagManager()
    {
        m_attrNew = new Dictionary<int, bool>();
    }

    public void Init(List<AttackSequenceConfig> combos, int characterLevel)
    {
        m_attrNew.Clear();
        if (combos == null)
            return;

        foreach (var curConfig in combos)
        {
            bool isUnlocked = ComboSetMgr.IsComboUnlocked(curConfig, characterLevel);
            if (isUnlocked)
            {
                // Dictionary.Add throws if two configs share an id.
                m_attrNew.Add(curConfig.id, false);
            }
            else
            {
                m_attrNew.Add(curConfig.id, true);
            }
        }
    }

    public void SetComboNewFlag(int comboId, bool isNew)
    {
        m_attrNew[comboId] = isNew;
    }

    public bool GetComboNewFlag(int comboId)
    {
        if (!m_attrNew.ContainsKey(comboId))
            return false;
        return m_attrNew[comboId];
    }
}
