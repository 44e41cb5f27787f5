/*
 * Mirrors the game's achievements onto Google Play Games. The game config names the Google id of
 * each achievement under "GPGAchievement_<achievement id>"; achievements without one stay in-game
 * only. Nothing is reported while Play Game Services has no signed-in player.
 */
using System.Collections.Generic;
using Prime31;

public class GoogleAchievement
{
    private const string GOOGLE_ID_KEY_PREFIX = "GPGAchievement_";

    private Dictionary<int, string> m_googleIds = new Dictionary<int, string>();

    public void Load()
    {
        m_googleIds.Clear();
        if (AchievementMgr.Instance == null || GameCore.Config == null)
        {
            return;
        }
        foreach (AchievementInfo info in AchievementMgr.Instance.GetAllAchievements())
        {
            string googleId = GameCore.Config.configCache.Get(GOOGLE_ID_KEY_PREFIX + info.GetId);
            if (!string.IsNullOrEmpty(googleId))
            {
                m_googleIds[info.GetId] = googleId;
            }
        }
    }

    public void StartListenEvents()
    {
        if (AchievementMgr.Instance != null)
        {
            AchievementMgr.Instance.onAchievementsCompleted += Unlock;
        }
    }

    public void StopListenEvents()
    {
        if (AchievementMgr.Instance != null)
        {
            AchievementMgr.Instance.onAchievementsCompleted -= Unlock;
        }
    }

    /// <summary>
    /// Catches up with the achievements completed before the player signed in.
    /// </summary>
    public void Prepare()
    {
        if (AchievementMgr.Instance != null)
        {
            Unlock(AchievementMgr.Instance.GetAllCompletedAchievements());
        }
    }

    private void Unlock(List<AchievementInfo> infos)
    {
        if (infos == null || PlayGameServices.getLocalPlayerInfo() == null)
        {
            return;
        }
        foreach (AchievementInfo info in infos)
        {
            string googleId;
            if (m_googleIds.TryGetValue(info.GetId, out googleId))
            {
                PlayGameServices.unlockAchievement(googleId, true);
            }
        }
    }
}
