/*
 * Loads one asset from a downloadable asset bundle on a throwaway GameObject and reports it
 * through onLoaded. BeginLoad creates the object and fills in the request. Start arms the optional
 * timeout and runs the LoadProcess coroutine. Every outcome ends in NotifyAndDestroy, which hands
 * the result, or null, to the callback and destroys the loader. Downloaded bundles go into a
 * static cache keyed by path and version, shared by all loaders, and the least recently used entry
 * is evicted first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AssetBundleLoader : MonoBehaviour
{
    public class CachedAssetBundle
    {
        public AssetBundle  bundle;
        /// <summary>
        /// Time.time of the last lookup or store; the entry with the smallest value is evicted
        /// first.
        /// </summary>
        public float        time;
    }

    public string       bundlePath;
    public string       assetName;
    public System.Type  assetType;
    public float        timeout;

    private string      m_path;
    private WWW         m_www;

    private AssetBundle m_assetBundle;
    /// <summary>
    /// Zero means no timeout is armed.
    /// </summary>
    private float       m_timeoutTime;
    private int         m_version;

    static public bool  DEBUG = false;
    static private Dictionary<string, CachedAssetBundle> s_assetBundles = new Dictionary<string, CachedAssetBundle>();
    /// <summary>
    /// Maximum number of cached bundles; 0 disables caching, so every bundle is unloaded after its
    /// load.
    /// </summary>
    static private int  s_cacheSize = 10;

    public event System.Action<Object> onLoaded;

    void Awake()
    {
        // Keeps the loader alive across scene loads, so a pending download still reaches its
        // callback.
        DontDestroyOnLoad(this.gameObject);
    }

    void Start()
    {
        if (timeout > 0)
        {
            m_timeoutTime = Time.time + timeout;
        }

        this.StartCoroutine("LoadProcess");
    }

    void Update()
    {
        UpdateTimeout();
    }

    static public GameObject BeginLoad(string bundlePath, string assetName, System.Type type, System.Action<Object> onLoaded)
    {
        return BeginLoad(bundlePath, assetName, type, onLoaded, 0);
    }

    static public GameObject BeginLoad(string bundlePath, string assetName, System.Type type, System.Action<Object> onLoaded, float timeout)
    {
        GameObject loaderObj = new GameObject("Load [" + assetName + "] from [" + bundlePath + "]");
        AssetBundleLoader loader = loaderObj.AddComponent<AssetBundleLoader>();
        loader.bundlePath = bundlePath;
        loader.assetName = assetName;
        loader.assetType = type;
        loader.onLoaded += onLoaded;
        loader.timeout = timeout;

        return loaderObj;
    }

    private IEnumerator LoadProcess()
    {
        uint crc;
        var path = ResourceMgr.GetAssetUrl(bundlePath, out m_version, out crc);
        m_path = path;

        Object loadedObj = null;
        var ab = FindCachedAssetBundle(path, m_version);
        if (ab == null)
        {
            // Version 0 downloads directly; any other version goes through Unity's versioned cache
            // and is checked against the CRC.
            var www = m_version == 0 ? new WWW(path) : WWW.LoadFromCacheOrDownload(path, m_version, crc);
            m_www = www;
            yield return www;

            if (!string.IsNullOrEmpty(www.error))
            {
                NotifyAndDestroy(loadedObj, www.error);
                yield break;
            }

            ab = www.assetBundle;
            if (DEBUG)
            {
            }
        }
        else
        {
            if (DEBUG)
            {
            }
        }

        m_assetBundle = ab;
        if (ab == null)
        {
            NotifyAndDestroy(loadedObj);
            yield break;
        }

        var abRequest = ab.LoadAsync(assetName, assetType);
        yield return abRequest; 
        if (DEBUG)
        {
        }

        var loadedAsset = abRequest.asset;
        if (loadedAsset != null)
        {
            // The callback receives an instantiated copy named after the asset, not the bundle's
            // asset itself; it gets null when the asset was not found.
            loadedObj = Instantiate(loadedAsset);
            loadedObj.name = assetName;
        }

        NotifyAndDestroy(loadedObj);
    }

    private void NotifyAndDestroy(Object loadedObj)
    {
        NotifyAndDestroy(loadedObj, string.Empty);
    }

    private void NotifyAndDestroy(Object loadedObj, string error)
    {
        if (!string.IsNullOrEmpty(error))
        {
        }
        
        // Cleanup runs before the callback, so the bundle is already cached or unloaded by then;
        // Unload(false) keeps any assets already loaded from it.
        Cleanup();

        if (onLoaded != null)
        {
            onLoaded(loadedObj);
        }
        
        // Destroying the object also triggers OnDestroy, whose Cleanup finds the fields already
        // nulled and does nothing.
        Destroy(this.gameObject);
    }

    private void Cleanup()
    {
        if (m_assetBundle != null)
        {
            if (!UpdateCache(m_assetBundle, m_path, m_version))
            {
                m_assetBundle.Unload(false);
            }
            m_assetBundle = null;
        }

        if (m_www != null)
        {
            m_www.Dispose();
            m_www = null;
        }
    }

    void OnDestroy()
    {
        Cleanup();
    }

    private void UpdateTimeout()
    {
        // Returns when no timeout is armed or it has not passed yet. Otherwise the timeout is
        // disarmed before notifying, so it fires once, and the callback receives null.
        if (m_timeoutTime == 0 || m_timeoutTime > Time.time)
        {
            return;
        }

        m_timeoutTime = 0;
        NotifyAndDestroy(null);
    }

    static public void SetCacheSize(int size)
    {
        s_cacheSize = size;
    }

    static private string GetAssetBundleKey(string path, int version)
    {
        // Bundles with the same path but different versions are cached separately.
        return path + "_" + version;
    }

    static private AssetBundle FindCachedAssetBundle(string path, int version)
    {
        var key = GetAssetBundleKey(path, version);
        CachedAssetBundle entry = null;
        if (!s_assetBundles.TryGetValue(key, out entry))
        {
            return null;
        }
        
        entry.time = Time.time;
        return entry.bundle;
    }

    static private bool UpdateCache(AssetBundle ab, string path, int version)
    {
        if (s_cacheSize == 0)
        {
            CachedAssetBundle cached = null;
            var cachedKey = GetAssetBundleKey(path, version);
            if (s_assetBundles.TryGetValue(cachedKey, out cached) && cached.bundle == ab)
            {
                s_assetBundles.Remove(cachedKey);
            }
            return false;
        }
        
        var key = GetAssetBundleKey(path, version);
        CachedAssetBundle entry = null;
        if (s_assetBundles.TryGetValue(key, out entry))
        {
            if (entry.bundle != ab)
            {
                return false;
            }
            entry.bundle = ab;
            entry.time = Time.time;
        }
        else
        {
            entry = new CachedAssetBundle();
            entry.bundle = ab;
            entry.time = Time.time;
            s_assetBundles.Add(key, entry);
            
            // Only one entry is retired per addition; with a size of 10, the eleventh distinct key
            // evicts the entry with the oldest time.
            if (s_assetBundles.Count > s_cacheSize)
            {
                RetireOneFromCache();
            }
        }
        
        return true;
    }
    
    static private void RetireOneFromCache()
    {
        var time = float.MaxValue;
        string key = null;
        CachedAssetBundle entry = null;
        // Linear scan for the smallest time; the strict less-than keeps the first of several equal
        // times.
        foreach (var pair in s_assetBundles)
        {
            if (pair.Value.time < time)
            {
                time = pair.Value.time;
                key = pair.Key;
                entry = pair.Value;
            }
        }
        
        if (key != null)
        {
            entry.bundle.Unload(false);
            entry.bundle = null;
            if (DEBUG)
            {
            }
            s_assetBundles.Remove(key);
        }
    }
}
