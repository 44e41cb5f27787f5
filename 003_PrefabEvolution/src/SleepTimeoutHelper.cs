using UnityEngine;

/// <summary>
/// Keeps the screen on while the game runs in the foreground and gives the choice back to the
/// system while it is paused.
/// </summary>
public static class SleepTimeoutHelper
{
    public static void PreventSleepTimeout()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    public static void RestoreSleepTimeout()
    {
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
    }
}
