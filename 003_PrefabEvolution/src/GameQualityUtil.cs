using UnityEngine;

/// <summary>
/// Picks the quality level a device can take: the highest level of the configuration whose
/// conditions it meets. A condition is met when the device reaches every value it names (memory in
/// MB, processor count); with none met the level is Low.
/// </summary>
public class GameQualityUtil
{
    private static GameQualityUtil s_instance;

    public static GameQualityUtil Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new GameQualityUtil();
            }
            return s_instance;
        }
    }

    public GameQualities.QualityLevel GetRecommendQuality(GameQualityConfiguration config)
    {
        GameQualities.QualityLevel level = GameQualities.QualityLevel.Low;
        if (config == null || config.conditions == null)
        {
            return level;
        }

        foreach (GameQualityConfiguration.GameQualityConfigurationElement condition in config.conditions)
        {
            if (condition == null || condition.qualityLevel <= level)
            {
                continue;
            }

            if (Meets(condition))
            {
                level = condition.qualityLevel;
            }
        }
        return level;
    }

    private bool Meets(GameQualityConfiguration.GameQualityConfigurationElement condition)
    {
        if (condition.qualitySet == null)
        {
            return true;
        }

        foreach (GameQualityConfiguration.GameQualityConfigurationSet set in condition.qualitySet)
        {
            if (GetDeviceValue(set.standard) < set.qualityValue)
            {
                return false;
            }
        }
        return true;
    }

    private int GetDeviceValue(GameQualityConfiguration.GameQualityStandard standard)
    {
        switch (standard)
        {
            case GameQualityConfiguration.GameQualityStandard.GraphicsMemorySize:
                return SystemInfo.graphicsMemorySize;
            case GameQualityConfiguration.GameQualityStandard.SystemMemorySize:
                return SystemInfo.systemMemorySize;
            case GameQualityConfiguration.GameQualityStandard.ProcessorCount:
                return SystemInfo.processorCount;
        }
        return 0;
    }
}
