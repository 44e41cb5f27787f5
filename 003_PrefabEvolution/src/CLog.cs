using UnityEngine;

/// <summary>
/// The game's log front: each level goes to Debug only while its flag is on. CLogConfig sets the
/// flags at start; until then only errors are written.
/// </summary>
public static class CLog
{
    public static bool enableLog = false;
    public static bool enableLogWarning = false;
    public static bool enableLogError = true;

    public static void Log(object message)
    {
        if (enableLog)
        {
            Debug.Log(message);
        }
    }

    public static void LogWarning(object message)
    {
        if (enableLogWarning)
        {
            Debug.LogWarning(message);
        }
    }

    public static void LogError(object message)
    {
        if (enableLogError)
        {
            Debug.LogError(message);
        }
    }
}
