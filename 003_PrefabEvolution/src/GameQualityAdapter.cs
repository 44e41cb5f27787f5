///This script control all the quality in terms of gameobject activation
using UnityEngine;
using System;

/// <summary>
/// 不再利用预制体及子物体变化调整配置，直接操作基础组件
/// </summary>
public class GameQualityAdapter : MonoBehaviour
{
    [Serializable]
    public class CfgEntry
    {
        public MonoBehaviour component;
        /// <summary>
        /// 控制该模块是否开启的质量。多个选项时表示在该模式下都开启
        /// </summary>
        public GameQualities.QualityLevel[] levels;
    }

    public CfgEntry[] configs;

    void Start()
    {
        ApplyConfigs(GameQualities.Level);

        // Subscribes after the first apply so later level changes are followed; OnDestroy removes
        // the handler so the static event stops calling a destroyed adapter.
        GameQualities.onQualityLevelChange += OnQualityLevelChange;
    }

    void OnDestroy()
    {
        GameQualities.onQualityLevelChange -= OnQualityLevelChange;
    }

    void OnQualityLevelChange(GameQualities.QualityLevel level)
    {
        ApplyConfigs(level);
    }

    void ApplyConfigs(GameQualities.QualityLevel level)
    {
        foreach (CfgEntry entry in configs)
        {
            // A component is enabled only when its levels array contains the level; an empty array
            // leaves it disabled at every level.
            bool enable = Array.Exists(entry.levels, l => l == level);
            entry.component.enabled = enable;
        }
    }
}
