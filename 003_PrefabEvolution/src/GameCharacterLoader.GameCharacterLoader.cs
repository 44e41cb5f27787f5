/*
 * Loads a character model and its animation parts from asset bundles. BeginLoad puts this
 * component on a fresh scene-persistent GameObject, and Start launches the LoadProcess coroutine.
 * The coroutine loads the model prefab and each requested animation part, then NotifyLoaded hands
 * the result to onLoaded and destroys the loader. Abort only raises a flag that the coroutine
 * checks after each wait, so the callback still fires, with null. The loader owns the instantiated
 * model until it is handed over, and OnDestroy deletes any model that was not handed over. A
 * static counter tracks how many loaders are alive.
 */
using System;
using System.Collections;
using UnityEngine;

public class GameCharacterLoader : MonoBehaviour
{
    public enum ModelResolution : int
    {
        Lowest = 0,
        Low,
        Medium,
        High,
    }

    const string ANIMATION_AB_SUFFIX = "anim_";

    /// <summary>
    /// Bit i selects index i of the suffix arrays below, so masks combine; for example, ESSENTIAL |
    /// DEFEND = 5 loads parts 0 and 2.
    /// </summary>
    public const int ANIM_MASK_ESSENTIAL	= (1 << 0);
    public const int ANIM_MASK_ATTACK		= (1 << 1);
    public const int ANIM_MASK_DEFEND		= (1 << 2);
    public const int ANIM_MASK_EXTRA		= (1 << 3);

    /// <summary>
    /// LoadProcess only examines the low bits that match the suffix arrays' length.
    /// </summary>
    public const int ANIM_MASK_ALL			= 0xFF;

    public const string MODEL_AB_SUFFIX = "model_";

    public const int TEXTURE_LOWEST_RES_POWER = 6;
    public const int TEXTURE_LOW_RES_POWER = 7;
    public const int TEXTURE_MEDIUM_RES_POWER = 8;
    public const int TEXTURE_HIGH_RES_POWER = 9;

    static string[] ANIM_AB_SUFFIXES = {
        "_essential", "_attack", "_defend", "_defend"
    };
    static string[] ANIM_ASSET_SUFFIXES = {
        "_essential", "_attack", "_defend", "_extra"
    };

    static int m_loaderCount = 0;
    /// <summary>
    /// Incremented in Awake and decremented in OnDestroy.
    /// </summary>
    public static int Count { get { return m_loaderCount; } }

    public CharacterCfgEntry cfg;
    public bool forFight;
    public int skinId;
    public int animationMask;
    /// <summary>
    /// An opaque value passed back unchanged to onLoaded.
    /// </summary>
    public object passby;

    /// <summary>
    /// The arguments are the loaded character (or null), passby, and whether the load was aborted.
    /// </summary>
    public event Action<GameObject, object, bool> onLoaded;

    GameObject m_loadedCharacter;
    bool m_success;
    bool m_aborting;

    public static GameObject BeginLoad(
        CharacterCfgEntry cfg,
        int skinId,
        int animationMask,
        bool forFight,
        Action<GameObject, object, bool> onLoaded)
    {
        return BeginLoad(cfg, skinId, animationMask, forFight, onLoaded, null);

    }

    public static GameObject BeginLoad(
        CharacterCfgEntry cfg, 
        int skinId,
        int animationMask,
        bool forFight,
        Action<GameObject, object, bool> onLoaded,
        object passby)
    {
        var go = new GameObject("Load Character [" + cfg.name + "]");

        var loader = go.AddComponent<GameCharacterLoader>();

        loader.cfg = cfg;
        loader.skinId = skinId;
        loader.forFight = forFight;
        loader.animationMask = animationMask;
        loader.passby = passby;

        // The callback is subscribed before Start runs, so it is in place before any loading
        // begins.
        loader.onLoaded += onLoaded;

        return go;
    }

    public static string GetModelBundleName(string name, int skinId)
    {
        // The skin id is padded to at least two digits: name "wolf" with skin 3 gives
        // "model_wolf_03".
        return MODEL_AB_SUFFIX + name + "_" + skinId.ToString("00");
    }

    public static string GetModelName(string name, int skinId)
    {
        return name + "_" + skinId.ToString("00");
    }

    public static string GetAnimationBundleName(string name, string suffix)
    {
        return ANIMATION_AB_SUFFIX + name + suffix;
    }

    void Awake()
    {
        ++m_loaderCount;
        // Keeps the loader alive across scene loads so an in-flight load still reports back.
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        StartCoroutine("LoadProcess");

        // The indicator is hidden again by Abort, or by OnDestroy for loads that were not aborted.
        if (!forFight)
            CharacterLoadingIndicator.Show();
    }

    public void Abort()
    {
        // Repeated calls are ignored, so the indicator is hidden only once.
        if (m_aborting) return;

        m_aborting = true;

        if (!forFight)
            CharacterLoadingIndicator.Hide();
    }

    public bool IsAborting
    {
        get { return m_aborting; }
    }

    IEnumerator LoadProcess()
    {
        int animToBeLoaded = animationMask;

        string modelBundle = GetModelBundleName(cfg.model, skinId);
        string modelName = GetModelName(cfg.model, skinId);

        // Bundle loads and unloads are tagged with a user name. Each exit path below unloads what
        // it loaded before notifying.
        yield return StartCoroutine(ResourceMgr.LoadAssetBundle(modelBundle, "CharacterLoaderModel"));

        if (m_aborting)
        {
            ResourceMgr.UnloadAssetBundle(modelBundle, "CharacterLoaderModel");
            NotifyLoaded();
            yield break;
        }

        var loadedObj = ResourceMgr.Load(modelBundle, modelName, typeof(GameObject));

        if (loadedObj == null)
        {
            ResourceMgr.UnloadAssetBundle(modelBundle, "CharacterLoaderModel");
            NotifyLoaded();
            yield break;
        }

        // The bundle is released right after instantiation, so only the copy is kept.
        loadedObj = Instantiate(loadedObj);
        ResourceMgr.UnloadAssetBundle(modelBundle, "CharacterLoaderModel");

        var character = loadedObj as GameObject;

        if (character == null)
        {
            NotifyLoaded();
            yield break;
        }

        CharacterHelper.RefreshShaders(character);

        // Stored before the shader wait, so an abort during that wait still lets OnDestroy delete
        // the copy.
        m_loadedCharacter = character;

        // Kept inactive while shader processing runs; processing is polled every 0.1 s below.
        character.SetActive(false);

        while (CharacterHelper.IsProcessing(character))
        {
            if (m_aborting)
            {
                NotifyLoaded();
                yield break;
            }

            yield return new WaitForSeconds(0.1f);
        }

        if (animToBeLoaded == 0)
        {
            NotifyLoaded();
            yield break;
        }
        
        AnimationConfiguration animationCfg = new AnimationConfiguration();

        for (int i = 0; i < ANIM_ASSET_SUFFIXES.Length; ++i)
        {
            int animMask = 1 << i;
            if ((animToBeLoaded & animMask) > 0)
            {
                animToBeLoaded &= ~animMask;

                string animBundle = GetAnimationBundleName(cfg.animation, ANIM_AB_SUFFIXES[i]);
                // With animation name "x" and i = 0, bundle "anim_x_essential" and asset
                // "x_essential" are used.
                string animAsset = cfg.animation + ANIM_ASSET_SUFFIXES[i];

                yield return StartCoroutine(ResourceMgr.LoadAssetBundle(animBundle, "CharacterLoaderAnim"));

                if (m_aborting)
                {
                    ResourceMgr.UnloadAssetBundle(animBundle, "CharacterLoaderAnim");
                    // Leaves the loop; the abort check after the loop sends the notification.
                    break;
                }

                var loadedAnimCfg = ResourceMgr.Load(animBundle, animAsset, typeof(AnimationCfgBase)) as AnimationCfgBase;

                // A missing part fails the whole load, and the callback receives null.
                if (loadedAnimCfg == null)
                {
                    ResourceMgr.UnloadAssetBundle(animBundle, "CharacterLoaderAnim");
                    NotifyLoaded();
                    yield break;
                }

                // Each part is copied into the same AnimationConfiguration, so all requested parts
                // accumulate into one setup.
                loadedAnimCfg.CopyTo(animationCfg);

                ResourceMgr.UnloadAssetBundle(animBundle, "CharacterLoaderAnim");
            }
        }

        if (m_aborting)
        {
            NotifyLoaded();
            yield break;
        }

        var controller = CharacterHelper.AddAnimationController(character, animationCfg);

        // Success requires that a controller be created from the merged animations.
        if (controller != null)
            m_success = true;

        NotifyLoaded();
    }

    void NotifyLoaded()
    {
        if (onLoaded != null)
        {
            // The character passes to the callback only on success without abort. Clearing the
            // field afterwards keeps OnDestroy from deleting it.
            if (m_success && !m_aborting)
            {
                onLoaded.Invoke(m_loadedCharacter, passby, m_aborting);
                m_loadedCharacter = null;
            }
            else
            {
                onLoaded.Invoke(null, passby, m_aborting);
            }
        }

        // Destroying the loader triggers OnDestroy, which cleans up and decrements the counter.
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        if (m_loadedCharacter)
        {
            DestroyImmediate(m_loadedCharacter);
            m_loadedCharacter = null;
        }

        // When aborting, Abort has already hidden the indicator.
        if (!m_aborting && !forFight)
            CharacterLoadingIndicator.Hide();

        --m_loaderCount;
    }
}
