using UnityEngine;

/// <summary>
/// 质量配置
/// 读取resources/chaos 目录下面的quality_config 质量配置文件作为依据
/// 当机型符合最大质量设置且符合其他质量设置的最低配置要求时 改变gamequalities中的最大质量设置
/// 这个必须是 永久性需要玩家确认
/// 其他等级不需要玩家确认 玩家每次开始game的时候 作为基础配置好即可。
/// </summary>

public class GameQualityConfiguration : ScriptableObject
{
    /// <summary>
    /// 多个判断条件 条件之间只是或关系
    /// </summary>
    public GameQualityConfigurationElement[] conditions;

    /// <summary>
    /// 多个判断标准 标准之间的关系 是&&关系
    /// </summary>
    [System.Serializable]
    public class GameQualityConfigurationElement
    {
        /// <summary>
        /// 满足这个条件时 游戏配置表现为高保真
        /// 当超过或者等于就满足
        /// </summary>
        public GameQualities.QualityLevel qualityLevel;

        /// <summary>
        /// 配置一 满足多个标准的时候才恩呢个作为是e该等级机器配置。
        /// </summary>
        public GameQualityConfigurationSet[] qualitySet;
    }

    public enum GameQualityStandard
    { 
        /// <summary>
        /// 显存大小
        /// </summary>
        GraphicsMemorySize,

        /// <summary>
        /// 系统内存大小
        /// </summary>
        SystemMemorySize,

        /// <summary>
        /// 核心数量
        /// </summary>
        ProcessorCount,
    }


    /// <summary>
    /// 满足同一质量等级下 多个机器配置判断同时满足  也是为了对疑难杂症机器适用
    /// </summary>
    [System.Serializable]
    public class GameQualityConfigurationSet
    {
        /// <summary>
        /// 判断标准
        /// </summary>
        public GameQualityStandard standard;

        /// <summary>
        /// 具体的值
        /// </summary>
        public int qualityValue;
    }


}
