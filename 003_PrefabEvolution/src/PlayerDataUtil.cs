/*
 * Tells whether the current character's level has reached the minimum the monster configuration
 * sets for unlocking the combo or gene screen; both checks read that configuration and share one
 * level comparison.
 */
using UnityEngine;

public static class PlayerDataUtil
{
    public static bool IsCurMonsterReachMinLevelForUnlockComboScreen()
    {
        MonsterConfiguration cfg = MonsterMgr.Instance.configuration;
        return cfg != null && IsCurMonsterReachLevel(cfg.minLevelForUnlockComboScreen);
    }

    public static bool IsCurMonsterReachMinLevelForUnlockGeneScreen()
    {
        MonsterConfiguration cfg = MonsterMgr.Instance.configuration;
        return cfg != null && IsCurMonsterReachLevel(cfg.minLevelForUnlockGeneScreen);
    }

    private static bool IsCurMonsterReachLevel(int level)
    {
        CharacterDataWrapper wrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        // False when there is no current character; reaching the minimum counts, so level 5
        // against a minimum of 5 is true.
        return wrapper != null && wrapper.Level >= level;
    }
}
