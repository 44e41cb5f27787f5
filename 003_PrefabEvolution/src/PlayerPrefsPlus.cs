using UnityEngine;

/// <summary>
/// PlayerPrefs for the types it lacks; a bool is stored as the int 1 or 0.
/// </summary>
public static class PlayerPrefsPlus
{
    public static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    public static bool GetBool(string key, bool defaultValue)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return defaultValue;
        }
        return PlayerPrefs.GetInt(key) != 0;
    }
}
