using System;
using UnityEngine;

/// <summary>
/// The player's frame rate setting, kept in PlayerPrefs: High runs at the platform's refresh rate,
/// Low at its limited one (ResolutionSelector's settings for the platform).
/// </summary>
public class FpsLimitCfg
{
    public enum FPSLimit
    {
        High,
        Low,
    }

    private const string FPS_LIMIT_KEY = "FpsLimit";

    private static FPSLimit m_fpsLimit = FPSLimit.High;

    static FpsLimitCfg()
    {
        Load();
    }

    public static FPSLimit fpsLimit
    {
        get
        {
            return m_fpsLimit;
        }
        set
        {
            if (m_fpsLimit == value)
            {
                return;
            }

            m_fpsLimit = value;
            Apply();
            PlayerPrefs.SetString(FPS_LIMIT_KEY, m_fpsLimit.ToString());
        }
    }

    /// <summary>
    /// Sets the frame rate of the current setting; nothing without ResolutionSelector settings for
    /// the platform.
    /// </summary>
    internal static void Apply()
    {
        if (ResolutionSelector.Instance == null)
        {
            return;
        }

        ResolutionSelector.ResolutionCfg cfg = ResolutionSelector.Instance.GetCfg(Application.platform);
        if (cfg == null)
        {
            return;
        }

        Application.targetFrameRate = m_fpsLimit == FPSLimit.Low ? cfg.limitedRefreshRate : cfg.refreshRate;
    }

    private static void Load()
    {
        try
        {
            m_fpsLimit = (FPSLimit)Enum.Parse(typeof(FPSLimit), PlayerPrefs.GetString(FPS_LIMIT_KEY, m_fpsLimit.ToString()));
        }
        catch (Exception e)
        {
            CLog.LogWarning("Load FpsLimit failed: " + e.Message);
        }
    }
}
