/*
 * Logging helpers that return early outside debug builds and otherwise forward text to CLog.
 * Single-message calls append the current game time, while the list overload joins integers after
 * the message without a timestamp.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class DebugUtil
{
    private DebugUtil()
    {
    }

    public static void Log(string msg, List<int> list)
    {
        if (!Debug.isDebugBuild)
        {
            return;
        }
        StringBuilder temp = new StringBuilder();
        temp.Append(msg);
        foreach (int n in list)
        {
            // Every number gets a trailing space, so "ids: " with [1, 2] yields "ids: 1 2 ".
            temp.Append(n + " ");
        }
        string s = temp.ToString();
        CLog.Log(s);
    }

    public static void Log(string s)
    {
        if (!Debug.isDebugBuild)
        {
            return;
        }
        s = format(s);
        CLog.Log(s);
    }

    public static void LogWarning(string s)
    {
        if (!Debug.isDebugBuild)
        {
            return;
        }
        s = format(s);
        CLog.LogWarning(s);
    }

    private static string format(string s)
    {
        // Time.time is seconds since the game started, separated from the message by one space.
        return s + " " + Time.time;
    }
}
