/*
 * Registers DataPrototype objects by id. The first prototype added for an id is kept, and later
 * ones with the same id are dropped with a warning. GetPrototype returns null for an unknown id
 * instead of throwing.
 */
using com.belnera.smash.proto;
using System.Collections.Generic;
using UnityEngine;

public class ResearchItemPrototypeMgr {
    protected string m_className = "ResearchItemPrototypeMgr";
    
    // 등록된 유닛들이의 프로토타입넘들.
    private Dictionary<int, DataPrototype> m_prorotypeDict = new Dictionary<int, DataPrototype>();

    // -----------

    public void AddPrototype(DataPrototype prototype)
    {
        int id = prototype.id;
        // Duplicate ids are logged and ignored rather than overwriting, so the earlier
        // registration stays.
        if (m_prorotypeDict.ContainsKey(id))
        {
            CLog.LogWarning(m_className + ".AddPrototype() error! Key[id] same: " + id);
            return;
        }

        m_prorotypeDict.Add(prototype.id, prototype);
    }

    public DataPrototype GetPrototype(int id)
    {
        DataPrototype prototype;
        if (!m_prorotypeDict.TryGetValue(id, out prototype))
        {
            return null;
        }

        return prototype;
    }

    public Dictionary<int, DataPrototype> GetPrototypes()
    {
        // Returns the live dictionary, not a copy.
        return m_prorotypeDict;
    }

    public int Count
    {
        get { return m_prorotypeDict.Count; }
    }

    public void Clear()
    {
        m_prorotypeDict.Clear();
    }
}
