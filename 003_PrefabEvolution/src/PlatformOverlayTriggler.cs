/*
 * Tells the game whether a sign-in platform's own overlay shows achievements and leaderboards:
 * true while the platform's leaderboard service is registered (GoogleServiceMgr registers it once
 * the platform account is bound). The game then leaves its in-game achievement popups and its
 * leaderboard tutorial to the platform.
 */
public class PlatformOverlayTriggler
{
    private static GoogleLeaderBoard s_leaderboardService;

    public static void Regist(GoogleLeaderBoard service)
    {
        s_leaderboardService = service;
    }

    public static void UnRegist(GoogleLeaderBoard service)
    {
        if (s_leaderboardService == service)
        {
            s_leaderboardService = null;
        }
    }

    public static bool CheckPlatform()
    {
        return s_leaderboardService != null;
    }
}
