/*
 * The sign-in platform of this build. The build name names it the way LoginType does ("GOOGLE"
 * for LOGIN_GOOGLE, matched without regard to case); a build whose name matches no platform login
 * type, or one this source has no platform for, has none.
 */
using System;
using com.belnera.smash.proto;

public class PlatformMgr
{
    public static PlatformGoogle GetPlatformByLoginType()
    {
        switch (GetBuildLoginType())
        {
            case LoginType.LOGIN_GOOGLE:
                return PlatformGoogle.Instance;
        }
        return null;
    }

    /// <summary>
    /// The platform's name as the sign-in texts show it, or null without a platform.
    /// </summary>
    public static string GetPlatformString()
    {
        switch (GetBuildLoginType())
        {
            case LoginType.LOGIN_GOOGLE:
                return "Google Play";
        }
        return null;
    }

    private static LoginType GetBuildLoginType()
    {
        string buildName = GameCore.BuildName;
        if (!string.IsNullOrEmpty(buildName))
        {
            string name = "LOGIN_" + buildName.ToUpper();
            if (Enum.IsDefined(typeof(LoginType), name))
            {
                return (LoginType)Enum.Parse(typeof(LoginType), name);
            }
        }
        return LoginType.LOGIN_COMMON;
    }
}
