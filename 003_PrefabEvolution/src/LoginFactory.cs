/*
 * Picks the login implementation from GameCore.BuildName; only MI maps to an implementation,
 * MiLogin.Instance.
 */
using System;

public class LoginFactory
{
    public enum LoginType
    {
        MI = 0
    }
    public static string[] loginFilters = new String[] { "MI" };
    public static LoginInterface GetLoginInterface(LoginType type)
    {
        switch (type)
        {
            case LoginType.MI:
                return MiLogin.Instance;
        }
        return null;
    }

    public static LoginInterface GetLoginInterface()
    {
        // Enum.Parse throws if BuildName names no LoginType, so check FilterLogin first.
        LoginType type = (LoginType)Enum.Parse(typeof(LoginType), GameCore.BuildName);
        return GetLoginInterface(type);
    }

    /// <summary>
    /// True only when GameCore.Instance exists and BuildName equals an entry of loginFilters.
    /// </summary>
    public static bool FilterLogin()
    {
        if (GameCore.Instance == null || GameCore.BuildName == null)
            return false;
        foreach (string s in loginFilters)
        {
            if (GameCore.BuildName.Equals(s))
            {
                return true;
            }
        }
        return false;
    }
}
