using System;
using UnityEngine;

/// <summary>
/// Display settings per platform, set in the inspector; on start it applies the frame rate the
/// player chose (FpsLimitCfg).
/// </summary>
public class ResolutionSelector : MonoBehaviour
{
    [Serializable]
    public class ResolutionCfg
    {
        public RuntimePlatform platform;
        public int refreshRate = 60;
        public int limitedRefreshRate = 30;
    }

    public ResolutionCfg[] cfgs;

    private static ResolutionSelector s_instance;

    public static ResolutionSelector Instance
    {
        get { return s_instance; }
    }

    void Awake()
    {
        s_instance = this;
    }

    void Start()
    {
        FpsLimitCfg.Apply();
    }

    public ResolutionCfg GetCfg(RuntimePlatform platform)
    {
        if (cfgs == null)
        {
            return null;
        }

        foreach (ResolutionCfg cfg in cfgs)
        {
            if (cfg != null && cfg.platform == platform)
            {
                return cfg;
            }
        }
        return null;
    }
}
