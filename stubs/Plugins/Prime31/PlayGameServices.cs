// Stand-in for Prime31 Play Game Services' Prime31.PlayGameServices: no account is signed in (only
// a test may sign one in, LocalPlayer), so there is no local player and nothing reaches Google Play;
// the achievements and scores the game hands on are written to the log ("Play Games: ...").
using UnityEngine;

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
            Debug.Log("Play Games: achievement \"" + achievementId + "\" unlocked");
        }

        public static void submitScore(string leaderboardId, long score)
        {
            Debug.Log("Play Games: score " + score + " on leaderboard \"" + leaderboardId + "\"");
        }
    }
}
