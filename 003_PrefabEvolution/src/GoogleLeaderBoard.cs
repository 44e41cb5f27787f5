/*
 * Puts the player's fame score on the Google Play Games leaderboard whose id the game config
 * names under "GPGLeaderboard_Fame", now and whenever the leaderboard data changes. While
 * registered it is the platform overlay that PlatformOverlayTriggler reports. Nothing is submitted
 * while Play Game Services has no signed-in player.
 */
using Prime31;

public class GoogleLeaderBoard
{
    private const string FAME_LEADERBOARD_KEY = "GPGLeaderboard_Fame";

    private string m_fameLeaderboardId;

    public void Load()
    {
        m_fameLeaderboardId = GameCore.Config == null ? null : GameCore.Config.configCache.Get(FAME_LEADERBOARD_KEY);
    }

    public void RegistService()
    {
        PlatformOverlayTriggler.Regist(this);
    }

    public void UnRegistService()
    {
        PlatformOverlayTriggler.UnRegist(this);
    }

    public void StartListenEvents()
    {
        PlayerDataMgr.Instance.onLeaderboardChanged += SubmitScore;
    }

    public void StopListenEvents()
    {
        PlayerDataMgr.Instance.onLeaderboardChanged -= SubmitScore;
    }

    public void Prepare()
    {
        SubmitScore();
    }

    private void SubmitScore()
    {
        if (string.IsNullOrEmpty(m_fameLeaderboardId) || PlayGameServices.getLocalPlayerInfo() == null)
        {
            return;
        }
        PlayGameServices.submitScore(m_fameLeaderboardId, PlayerDataMgr.Instance.Score);
    }
}
