using UnityEngine;

/// <summary>
/// How hard an opponent is, from its aniform's level against the player's: lower is easy, the
/// same level medium, one level above hard, more extreme.
/// </summary>
public static class FightDifficulty
{
    public static PitFightDifficultyController.Difficulty GetFightDifficulty(OpponentInfo opponent)
    {
        CharacterDataWrapper player = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        int playerLevel = player != null ? player.Level : 1;
        return GetDifficulty(opponent.monster.level - playerLevel);
    }

    /// <summary>
    /// Against the aniform the player fights with, when it is not the current one (daily fights).
    /// </summary>
    public static PitFightDifficultyController.Difficulty GetFightDifficulty(OpponentInfo opponent, OpponentInfo player)
    {
        if (player == null)
        {
            return GetFightDifficulty(opponent);
        }
        return GetDifficulty(opponent.monster.level - player.monster.level);
    }

    private static PitFightDifficultyController.Difficulty GetDifficulty(int levelDifference)
    {
        if (levelDifference < 0)
        {
            return PitFightDifficultyController.Difficulty.Easy;
        }
        if (levelDifference == 0)
        {
            return PitFightDifficultyController.Difficulty.Medium;
        }
        if (levelDifference == 1)
        {
            return PitFightDifficultyController.Difficulty.Hard;
        }
        return PitFightDifficultyController.Difficulty.Extreme;
    }
}
