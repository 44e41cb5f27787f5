/*
 * The game's data comes in asset bundles named after their content ("chaos", "buffs", "sounds",
 * a model...). A bundle is the file <root>/<name>.<asset_format>: root is the platform folder on
 * the asset server once BeginUpdate has been given one, else the local streaming assets folder.
 * The root's manifest (manifest.csv, AssetManifestEntry rows) gives each bundle its version and
 * CRC; a versioned bundle goes through the download cache (as AssetBundleLoader does), the highest
 * version is the content version, and an asset server's "update" reply (AssetDB) tells whether a
 * newer content version exists. A bundle stays loaded while one of its owners (a tag the loader
 * passes) holds it; the preloaded ones are held for good. Load reads from a loaded bundle, or,
 * while the game configuration says useEditorResources (or there is none), from
 * Resources/<bundle>/<name> and no bundle is downloaded at all.
 * Start-up runs BeginUpdate, BeginInitialize, BeginPreload one after the other; CurrentState and
 * Progress report where it is.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.belnera.proto;

public class ResourceMgr : MonoBehaviour
{
    public enum State
    {
        None,
        Updating,
        Updated,
        Initializing,
        Initialized,
        Preloading,
        AllDone,
        Error,
        // the manager was shut down
        Fini,
    }

    class BundleEntry
    {
        public AssetBundle bundle;
        public WWW loading;
        public HashSet<string> owners = new HashSet<string>();
    }

    const string MANIFEST_FILE = "manifest.csv";
    const string PRELOAD_OWNER = "Preload";
    const string LOCALS_BUNDLE = "locals";
    // One update request per check: the check waits this long for the reply, and AssetDB starts
    // no second request within it.
    const float UPDATE_CHECK_TIME = 30f;

    static ResourceMgr s_instance;
    static Dictionary<string, BundleEntry> s_bundles = new Dictionary<string, BundleEntry>();
    static Dictionary<string, AssetManifestEntry> s_manifest = new Dictionary<string, AssetManifestEntry>();
    static string s_root;
    static string s_format;
    static bool s_needUpdate;

    State m_state = State.None;
    float m_progress;
    int m_contentVersion = -1;
    AssetDB m_assetDB;

    public static ResourceMgr Instance
    {
        get { return s_instance; }
    }

    /// <summary>
    /// Set once a check has found newer content on the asset server.
    /// </summary>
    public static bool NeedUpdate
    {
        get { return s_needUpdate; }
    }

    public State CurrentState
    {
        get { return m_state; }
    }

    /// <summary>
    /// How far the current step is, from 0 to 1.
    /// </summary>
    public float Progress
    {
        get { return m_progress; }
    }

    /// <summary>
    /// The content version of the manifest, null while there is none.
    /// </summary>
    public string CurrentVersion
    {
        get { return m_contentVersion < 0 ? null : m_contentVersion.ToString(); }
    }

    public bool IsUpdating
    {
        get { return m_state == State.Updating; }
    }

    public bool IsInitializing
    {
        get { return m_state == State.Initializing; }
    }

    public bool IsPreloading
    {
        get { return m_state == State.Preloading; }
    }

    public bool IsDone
    {
        get { return m_state == State.AllDone || m_state == State.Error || m_state == State.Fini; }
    }

    public bool Success
    {
        get { return m_state == State.AllDone; }
    }

    static bool UseEditorResources
    {
        get { return GameCore.Config == null || GameCore.Config.useEditorResources; }
    }

    public static void Create()
    {
        if (s_instance != null)
        {
            return;
        }

        new GameObject("ResourceMgr").AddComponent<ResourceMgr>();
    }

    void Awake()
    {
        s_instance = this;
        DontDestroyOnLoad(gameObject);

        s_root = Application.streamingAssetsPath;
        s_format = TxtCfgLoader.Get("asset_format");
    }

    void OnDestroy()
    {
        foreach (BundleEntry entry in s_bundles.Values)
        {
            if (entry.loading != null)
            {
                entry.loading.Dispose();
            }
            if (entry.bundle != null)
            {
                entry.bundle.Unload(false);
            }
        }
        s_bundles.Clear();

        m_state = State.Fini;
    }

    // ----- assets -----

    public static Object Load(string bundle, string name)
    {
        return Load(bundle, name, typeof(Object));
    }

    /// <summary>
    /// The asset from the loaded bundle, or null when the bundle is not loaded or lacks it.
    /// </summary>
    public static Object Load(string bundle, string name, System.Type type)
    {
        if (UseEditorResources)
        {
            return Resources.Load(bundle + "/" + name, type);
        }

        BundleEntry entry;
        if (!s_bundles.TryGetValue(bundle, out entry) || entry.bundle == null)
        {
            CLog.LogWarning("ResourceMgr: bundle " + bundle + " is not loaded, asset " + name);
            return null;
        }

        return entry.bundle.Load(name, type);
    }

    /// <summary>
    /// Loads the bundle unless it is already, and holds it for owner. Loads of one bundle running at
    /// the same time share one download. A failed load is logged; Load then finds nothing.
    /// </summary>
    public static IEnumerator LoadAssetBundle(string bundle, string owner)
    {
        if (UseEditorResources)
        {
            yield break;
        }

        BundleEntry entry;
        if (!s_bundles.TryGetValue(bundle, out entry))
        {
            entry = new BundleEntry();
            s_bundles.Add(bundle, entry);
        }
        entry.owners.Add(owner);

        if (entry.bundle != null)
        {
            yield break;
        }

        if (entry.loading == null)
        {
            entry.loading = Download(bundle);
        }

        WWW www = entry.loading;
        yield return www;

        // The first of the waiting loads takes the result.
        if (entry.loading != www)
        {
            yield break;
        }
        entry.loading = null;

        if (!string.IsNullOrEmpty(www.error))
        {
            CLog.LogError("ResourceMgr: cannot load bundle " + bundle + " from " + www.url + ": " + www.error);
        }
        else
        {
            entry.bundle = www.assetBundle;
            if (entry.bundle == null)
            {
                CLog.LogError("ResourceMgr: " + www.url + " is not an asset bundle");
            }
        }
        www.Dispose();

        // Every owner let go while it was loading.
        if (entry.owners.Count == 0)
        {
            Release(bundle, entry);
        }
    }

    /// <summary>
    /// Lets go of the bundle for owner; the last owner unloads it (the assets taken from it stay).
    /// </summary>
    public static void UnloadAssetBundle(string bundle, string owner)
    {
        BundleEntry entry;
        if (!s_bundles.TryGetValue(bundle, out entry))
        {
            return;
        }

        entry.owners.Remove(owner);
        if (entry.owners.Count > 0 || entry.loading != null)
        {
            return;
        }

        Release(bundle, entry);
    }

    /// <summary>
    /// The bundle's URL, with its manifest version and CRC (0 and 0 when the manifest does not
    /// list it, and it is then downloaded without the cache).
    /// </summary>
    public static string GetAssetUrl(string bundle, out int version, out uint crc)
    {
        version = 0;
        crc = 0;

        AssetManifestEntry entry;
        if (s_manifest.TryGetValue(bundle, out entry))
        {
            version = entry.version;
            crc = entry.crc;
        }

        string root = s_root ?? Application.streamingAssetsPath;
        string file = string.IsNullOrEmpty(s_format) ? bundle : bundle + "." + s_format;
        return root + "/" + file;
    }

    static WWW Download(string bundle)
    {
        int version;
        uint crc;
        string url = GetAssetUrl(bundle, out version, out crc);
        return version == 0 ? new WWW(url) : WWW.LoadFromCacheOrDownload(url, version, crc);
    }

    static void Release(string bundle, BundleEntry entry)
    {
        s_bundles.Remove(bundle);
        if (entry.bundle != null)
        {
            entry.bundle.Unload(false);
            entry.bundle = null;
        }
    }

    static bool IsLoaded(string bundle)
    {
        BundleEntry entry;
        return s_bundles.TryGetValue(bundle, out entry) && entry.bundle != null;
    }

    // ----- start-up steps -----

    /// <summary>
    /// Reads the manifest of assetRoot (a server folder URL; null or empty keeps the local assets)
    /// and takes assetFormat as the bundles' file extension when given. A server without a
    /// manifest is an error; local assets may go without one.
    /// </summary>
    public void BeginUpdate(string assetRoot, string assetFormat)
    {
        bool remote = !string.IsNullOrEmpty(assetRoot);
        if (remote)
        {
            s_root = assetRoot.TrimEnd('/');
        }
        if (!string.IsNullOrEmpty(assetFormat))
        {
            s_format = assetFormat;
        }

        StartCoroutine(UpdateProcess(remote));
    }

    IEnumerator UpdateProcess(bool remote)
    {
        SetState(State.Updating, 0f);

        if (UseEditorResources)
        {
            SetState(State.Updated, 1f);
            yield break;
        }

        WWW www = new WWW(s_root + "/" + MANIFEST_FILE);
        yield return www;

        string error = www.error;
        string text = www.text;
        www.Dispose();

        if (!string.IsNullOrEmpty(error))
        {
            if (remote)
            {
                CLog.LogError("ResourceMgr: cannot read the manifest of " + s_root + ": " + error);
                SetState(State.Error, 1f);
                yield break;
            }

            CLog.Log("ResourceMgr: no manifest in " + s_root + ", bundles load without versions");
            SetState(State.Updated, 1f);
            yield break;
        }

        AssetManifestEntry[] entries = AssetManifestEntry.Load(text);
        if (entries == null)
        {
            SetState(State.Error, 1f);
            yield break;
        }

        s_manifest.Clear();
        m_contentVersion = 0;
        foreach (AssetManifestEntry entry in entries)
        {
            s_manifest[entry.asset] = entry;
            m_contentVersion = Mathf.Max(m_contentVersion, entry.version);
        }

        if (remote)
        {
            m_assetDB = new AssetDB(s_root + "/", UPDATE_CHECK_TIME);
        }

        SetState(State.Updated, 1f);
    }

    /// <summary>
    /// First run: downloads every versioned bundle of the manifest into the download cache.
    /// </summary>
    public void BeginInitialize()
    {
        if (m_state == State.Error)
        {
            return;
        }

        StartCoroutine(InitializeProcess());
    }

    IEnumerator InitializeProcess()
    {
        SetState(State.Initializing, 0f);

        List<string> bundles = new List<string>(s_manifest.Keys);
        for (int i = 0; i < bundles.Count; i++)
        {
            m_progress = (float)i / bundles.Count;

            int version;
            uint crc;
            string url = GetAssetUrl(bundles[i], out version, out crc);
            if (version == 0 || UseEditorResources || IsLoaded(bundles[i]))
            {
                continue;
            }

            WWW www = WWW.LoadFromCacheOrDownload(url, version, crc);
            yield return www;

            string error = www.error;
            www.Dispose();
            if (!string.IsNullOrEmpty(error))
            {
                CLog.LogError("ResourceMgr: cannot download " + url + ": " + error);
                SetState(State.Error, 1f);
                yield break;
            }
        }

        SetState(State.Initialized, 1f);
    }

    /// <summary>
    /// Loads the bundles and keeps them loaded for good. Any of them failing is an error.
    /// </summary>
    public void BeginPreload(string[] bundles)
    {
        if (m_state == State.Error)
        {
            return;
        }

        StartCoroutine(PreloadProcess(bundles));
    }

    IEnumerator PreloadProcess(string[] bundles)
    {
        SetState(State.Preloading, 0f);

        bool locals = false;
        for (int i = 0; i < bundles.Length; i++)
        {
            m_progress = (float)i / bundles.Length;

            yield return StartCoroutine(LoadAssetBundle(bundles[i], PRELOAD_OWNER));

            if (!UseEditorResources && !IsLoaded(bundles[i]))
            {
                SetState(State.Error, 1f);
                yield break;
            }

            if (bundles[i] == LOCALS_BUNDLE)
            {
                locals = true;
            }
        }

        // The language tables loaded at start came from the bundle as it was before the update.
        if (locals)
        {
            CheckLocalization.Check();
        }

        SetState(State.AllDone, 1f);
    }

    void SetState(State state, float progress)
    {
        m_state = state;
        m_progress = progress;
    }

    // ----- update check -----

    /// <summary>
    /// Asks the asset server whether content newer than the current version exists, waiting a while
    /// for the reply; NeedUpdate tells the answer. Without an asset server there is nothing to ask.
    /// </summary>
    public static IEnumerator CheckForUpdate()
    {
        if (s_instance == null || s_instance.m_assetDB == null)
        {
            yield break;
        }

        ResourceMgr mgr = s_instance;
        float endTime = Time.realtimeSinceStartup + UPDATE_CHECK_TIME;
        while (Time.realtimeSinceStartup < endTime)
        {
            AssetInfo[] updates = mgr.m_assetDB.CheckForUpdate(mgr.m_contentVersion);
            if (updates != null)
            {
                foreach (AssetInfo info in updates)
                {
                    CLog.Log("ResourceMgr: newer content " + info);
                }
                s_needUpdate = true;
                yield break;
            }

            yield return null;
        }
    }
}
