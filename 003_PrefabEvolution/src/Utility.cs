using System;
using UnityEngine;

public static class Utility
{
    static readonly DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    public static void ClearChildren(Transform trans)
    {
        TransformUtil.Clear(trans);
    }

    /// <summary>
    /// The first transform named name at any depth below trans, searched depth first.
    /// </summary>
    public static Transform FindChild(Transform trans, string name)
    {
        for (int i = 0; i < trans.childCount; i++)
        {
            Transform child = trans.GetChild(i);
            if (child.name == name)
            {
                return child;
            }

            Transform found = FindChild(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>
    /// The color as NGUI's RRGGBB text color code.
    /// </summary>
    public static string ColorToString(Color color)
    {
        int r = Mathf.RoundToInt(Mathf.Clamp01(color.r) * 255f);
        int g = Mathf.RoundToInt(Mathf.Clamp01(color.g) * 255f);
        int b = Mathf.RoundToInt(Mathf.Clamp01(color.b) * 255f);
        return string.Format("{0:X2}{1:X2}{2:X2}", r, g, b);
    }

    /// <summary>
    /// Seconds since 1970-01-01 UTC.
    /// </summary>
    public static int DateTimeToTimestamp(DateTime time)
    {
        return (int)(time.ToUniversalTime() - UNIX_EPOCH).TotalSeconds;
    }
}
