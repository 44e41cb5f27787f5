using UnityEngine;

/// <summary>
/// Which leaderboard the player looks at: the jockey or the aniform one, and in it the friends'
/// or the global grid.
/// </summary>
public class LeaderboardCurrentGrid
{
    /// <summary>
    /// The friends' grid is the player's own one ("My"): the friends panels select Friends and the
    /// answers are routed to them on My.
    /// </summary>
    public enum SelectName
    {
        My = 0,
        Friends = My,
        Global = 1,
    }

    private static LeaderboardCurrentGrid s_instance = null;

    public SelectName selectGrid = SelectName.Friends;

    private LeaderboardCurrentGrid()
    {
    }

    public static LeaderboardCurrentGrid Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new LeaderboardCurrentGrid();
            }
            return s_instance;
        }
    }

    public bool IsJockeyScreen()
    {
        return CurrentLeaderboardScreen == UIObjects.UIScreen.ScreenLeaderboards;
    }

    public bool IsAniformScreen()
    {
        return CurrentLeaderboardScreen == UIObjects.UIScreen.ScreenLeaderboardAniform;
    }

    public bool IsSelectFriends()
    {
        return selectGrid == SelectName.Friends;
    }

    public bool IsSelectGlobal()
    {
        return selectGrid == SelectName.Global;
    }

    private static UIObjects.UIScreen CurrentLeaderboardScreen
    {
        get { return TUIScreenMgr.Instance.GetNavigationBarCurItemScreen(UIObjects.UIScreen.LeaderBoardNavigationBar); }
    }
}
