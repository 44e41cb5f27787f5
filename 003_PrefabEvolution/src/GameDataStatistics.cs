using UnityEngine;

/// <summary>
/// Reports to the analytics how far players get in the game; each flag is reported once per
/// device.
/// </summary>
public class GameDataStatistics
{
    public enum PlayGameFlag
    {
    }

    private const string KEY_PREFIX = "PlayGameFlag_";

    public static void SendPlayGameFlag(PlayGameFlag flag)
    {
        string key = KEY_PREFIX + flag;
        if (PlayerPrefs.GetInt(key, 0) != 0)
        {
            return;
        }
        EventLogger.logEvent("Play Game Flag", "Flag", flag.ToString());
        PlayerPrefs.SetInt(key, 1);
    }
}
