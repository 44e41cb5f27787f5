/// <summary>
/// Clears what the game stored on the device for the previous player (PlayerPrefs), when another
/// player signs in on it.
/// </summary>
public static class UpdateRegeditData
{
    public static void ClearRegeditData()
    {
        AchievementCompletionTrigger.ClearRegeditData();
        BossFightDialogTagMgr.ClearRegeditData();
    }
}
