// Stand-in for Prime31 Play Game Services' Prime31.PlayGameServices: no account is signed in (only
// a test may sign one in, LocalPlayer), so there is no local player and nothing reaches Google Play.
namespace Prime31
{
    public static class PlayGameServices
    {
        /// <summary>
        /// Stand-in only: the signed-in player; none here.
        /// </summary>
        public static GPGPlayerInfo LocalPlayer;

        public static GPGPlayerInfo getLocalPlayerInfo()
        {
            return LocalPlayer;
        }

        public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
        {
        }

        public static void submitScore(string leaderboardId, long score)
        {
        }
    }
}
