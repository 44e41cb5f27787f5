using UnityEngine;

/// <summary>
/// Attack speed factors (1 = the animation's own speed). A fighter's factor is the base speed of
/// the attack's category, plus agilityFactor per point of agility over the other fighter's,
/// changed by the fighter's speed property (percent) and kept within [min, max]. The settings come
/// from the game configuration (LoadCfg): LightAttackSpeedBase, HeavyAttackSpeedBase,
/// AttackSpeedAgilityFactor, AttackSpeedMin, AttackSpeedMax.
/// </summary>
public static class SpeedCalculator
{
    const float SPEED_MIN_DEFAULT = 0.1f;
    const float SPEED_MAX_DEFAULT = 10f;

    static float s_lightBase = 1f;
    static float s_heavyBase = 1f;
    static float s_agilityFactor = 0f;
    static float s_min = SPEED_MIN_DEFAULT;
    static float s_max = SPEED_MAX_DEFAULT;

    /// <summary>
    /// The last factor computed for a light attack, for the debug display.
    /// </summary>
    public static float lightAttackSpeed = 1f;

    /// <summary>
    /// The last factor computed for a heavy attack, for the debug display.
    /// </summary>
    public static float heavyAttackSpeed = 1f;

    public static void LoadCfg()
    {
        GameConfiguration config = GameCore.Config;
        if (config == null || config.configCache == null)
        {
            CLog.LogWarning("SpeedCalculator: no game configuration, default speeds");
            return;
        }

        ConfigCache cache = config.configCache;
        s_lightBase = cache.GetFloat("LightAttackSpeedBase", 1f);
        s_heavyBase = cache.GetFloat("HeavyAttackSpeedBase", 1f);
        s_agilityFactor = cache.GetFloat("AttackSpeedAgilityFactor", 0f);
        s_min = cache.GetFloat("AttackSpeedMin", SPEED_MIN_DEFAULT);
        s_max = cache.GetFloat("AttackSpeedMax", SPEED_MAX_DEFAULT);
    }

    public static float GetSpeedFactor(MonsterProperties properties, float opponentAgility, float playerAgility, bool isPlayer, AttackCategory category)
    {
        float own = isPlayer ? playerAgility : opponentAgility;
        float other = isPlayer ? opponentAgility : playerAgility;

        float baseSpeed = category == AttackCategory.HeavySlow ? s_heavyBase : s_lightBase;
        float speed = Clamp(baseSpeed + (own - other) * s_agilityFactor, properties);

        if (category == AttackCategory.HeavySlow)
        {
            heavyAttackSpeed = speed;
        }
        else
        {
            lightAttackSpeed = speed;
        }
        return speed;
    }

    /// <summary>
    /// The player's counter-attack speed: the light base changed by the speed property.
    /// </summary>
    public static float GetPlayerSpeedFactor(MonsterProperties properties)
    {
        return Clamp(s_lightBase, properties);
    }

    static float Clamp(float speed, MonsterProperties properties)
    {
        return Mathf.Clamp(MonsterProperties.GetValueByPercent(speed, properties.speed), s_min, s_max);
    }
}
