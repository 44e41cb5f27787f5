// Stand-in for Prime31 Play Game Services' Prime31.PlayGameServices: no account is signed in,
// so there is no local player and nothing reaches Google Play.
namespace Prime31
{
    public static class PlayGameServices
    {
        public static GPGPlayerInfo getLocalPlayerInfo()
        {
            return null;
        }

        public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
        {
        }

        public static void submitScore(string leaderboardId, long score)
        {
        }
    }
}
