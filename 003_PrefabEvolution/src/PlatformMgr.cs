/*
 * The sign-in platform of this build: Google Play, the one platform the game has, for every build
 * but those that sign in through a LoginInterface of their own (LoginFactory.FilterLogin, the MI
 * build), which have none. DialogEnterLinkCode takes the platform's login type and id for every
 * other build.
 */
using com.belnera.smash.proto;

public class PlatformMgr
{
    public static PlatformGoogle GetPlatformByLoginType()
    {
        if (LoginFactory.FilterLogin())
        {
            return null;
        }
        return PlatformGoogle.Instance;
    }

    /// <summary>
    /// The platform's name as the sign-in texts show it, or null without a platform.
    /// </summary>
    public static string GetPlatformString()
    {
        return GetPlatformByLoginType() == null ? null : "Google Play";
    }
}
