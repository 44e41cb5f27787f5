///this script control all quality impact on effect(particle,animator)
///and some other things like model selection
using UnityEngine;
using System;

public class GameQualities
{
    public enum QualityLevel
    {
        Low = 0,
        Medium = 1,
        High = 2,
    }

    #region events and properties
    /// <summary>
    /// Raised by the Level setter after the Unity quality level has been applied and before the new
    /// value is saved; Load sets the field directly, so it never raises this event.
    /// </summary>
    public static event Action<QualityLevel> onQualityLevelChange;

    public static QualityLevel Level
    {
        get { return m_qualityLevel; }
        set
        {
            // Assigning the current value returns here, so a repeated assignment applies no
            // settings, raises no event and writes nothing to PlayerPrefs.
            if (m_qualityLevel == value)
            {
                return;
            }

            m_qualityLevel = value;
            ApplyQualitySettings();

            if (onQualityLevelChange != null)
            {
                onQualityLevelChange(value);
            }

            SaveQualityLevel();
        }
    }

    /// <summary>
    /// Stays Low until Load reads a saved level or computes a recommended one.
    /// </summary>
    private static QualityLevel m_qualityLevel = QualityLevel.Low;

    #endregion

    /// <summary>
    /// Maps the enum to a Unity quality index (High to 2, Medium to 1, Low to 0); passing false to
    /// SetQualityLevel skips expensive changes such as anti-aliasing.
    /// </summary>
    private static void ApplyQualitySettings()
    {
        int level = 0;

        switch (m_qualityLevel)
        {
            case QualityLevel.High:
                level = 2;
                break;

            case QualityLevel.Medium:
                level = 1;
                break;

            case QualityLevel.Low:
                level = 0;
                break;
        }

        QualitySettings.SetQualityLevel(level, false);
    }

    #region  quality level save and loading

    private const string QUALITY_LEVEL_KEY = "QualityLevel";


    public static void Load()
    {
        try
        {
            GameQualityConfiguration config = ResourceMgr.Load("chaos", "quality_config", typeof(GameQualityConfiguration)) as GameQualityConfiguration;
            // On the first run there is no saved key, so the recommended level is stored straight
            // away; later runs always read the saved value instead of recomputing it.
            if (!PlayerPrefs.HasKey(QUALITY_LEVEL_KEY))
            {
                ///base recommend quality level on gpu mlg / system RAM / CPU number
                m_qualityLevel = GameQualityUtil.Instance.GetRecommendQuality(config);

                SaveQualityLevel();
            }
            else
            {
                // Enum.Parse matches names case-sensitively and throws on an unknown name, which
                // lands in the catch block and leaves the level and Unity settings unchanged.
                m_qualityLevel = (QualityLevel)Enum.Parse(typeof(QualityLevel), PlayerPrefs.GetString(QUALITY_LEVEL_KEY, m_qualityLevel.ToString()));
            }

            ApplyQualitySettings();
        }
        catch (Exception e)
        {
            // Any failure, including a failed config load or a bad saved string, is only logged,
            // so the game keeps running at the previous level.
            CLog.LogWarning("Load QualityLevel failed: " + e.Message);
        }
    }

    private static void SaveQualityLevel()
    {
        // Stores the enum name, for example "Medium", rather than its number; Load parses it back
        // by name.
        PlayerPrefs.SetString(QUALITY_LEVEL_KEY, m_qualityLevel.ToString());
    }

    #endregion

    #region model resolution
    public static GameCharacterLoader.ModelResolution SmallModelResolution
    {
        get
        {
            // Small models sit one step below large ones: High gives Medium, Medium gives Low, Low
            // gives Lowest.
            switch (m_qualityLevel)
            {
                case QualityLevel.High:
                    return GameCharacterLoader.ModelResolution.Medium;

                case QualityLevel.Medium:
                    return GameCharacterLoader.ModelResolution.Low;

                case QualityLevel.Low:
                    return GameCharacterLoader.ModelResolution.Lowest;
            }

            // Reached only by a value outside the three named members, for example an integer cast
            // to QualityLevel.
            return GameCharacterLoader.ModelResolution.Low;
        }
    }

    /// <summary>
    /// 主角（玩家）角色模型精度配置
    /// </summary>
    public static GameCharacterLoader.ModelResolution LargeModelResolution
    {
        get
        {
            switch (m_qualityLevel)
            {
                case QualityLevel.High:
                    return GameCharacterLoader.ModelResolution.High;

                case QualityLevel.Medium:
                    return GameCharacterLoader.ModelResolution.Medium;

                case QualityLevel.Low:
                    return GameCharacterLoader.ModelResolution.Low;
            }

            // Large models map one-to-one with the quality level; this fallback covers only values
            // outside the named members.
            return GameCharacterLoader.ModelResolution.Medium;
        }
    }
    #endregion
}
