/*
 * Caches loaded resources by key. Load loads an asset only if its key is absent, from Resources
 * when bundle is null and through ResourceMgr otherwise. Get can load on a miss. Release and
 * ReleaseAll only remove dictionary entries.
 */
using System.Collections.Generic;
using System;

[Serializable]
public class ResPool
{
    Dictionary<string, object> m_pool = new Dictionary<string, object>();

    // ----------

    public bool Load(string key)
    {
        return Load(null, key);
    }

    // bundle이 null일 경우 그냥 Resources.Load()만 하고, 아니면 AssetBundle에서 읽어오기.
    public bool Load(string bundle, string key)
    {
        // Entries are keyed by key alone, so a later Load of the same key from another bundle
        // returns the cached entry.
        if (ContainsKey(key))
        {
            return true;
        }

        object res = null;
        if (bundle != null)
        {
            res = ResourceMgr.Load(bundle, key);
        }
        else
        {
            res = UnityEngine.Resources.Load(key);
        }

        // A failed load is not cached, so the next Load or Get tries again.
        if (res == null)
        {
            return false;
        }

        m_pool.Add(key, res);

        return true;
    }

    public void Release(string key)
    {
        if (!ContainsKey(key))
        {
            return;
        }

        m_pool.Remove(key);
    }
    
    public void ReleaseAll()
    {
        m_pool.Clear();
    }

    // ----------

    public object Get(string key)
    {
        return Get(null, key);
    }

    public object Get(string bundle, string key, bool loadIfNotExist = true)
    {
        object res = null;

        // On a miss, it loads and then looks up again; the result stays null if the load failed or
        // loadIfNotExist is false.
        m_pool.TryGetValue(key, out res);

        if (res == null && loadIfNotExist)
        {
            Load(bundle, key);
            m_pool.TryGetValue(key, out res);
        }

        return res;
    }

    public bool ContainsKey(string key)
    {
        // Null or empty keys always count as absent, so Release ignores them.
        if (string.IsNullOrEmpty(key))
        {
            return false;
        }

        return m_pool.ContainsKey(key);
    }

    // ----------

    public int Count { get { return m_pool.Count; } }

    // ----------

    // Dictionary 참조자를 넘겨주는 함수. 불필요한 메모리 재할당을 방지하기 위함.
    public Dictionary<string, object> GetContentsRef()
    {
        return m_pool;
    }
}
