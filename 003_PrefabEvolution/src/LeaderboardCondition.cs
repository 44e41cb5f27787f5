using System;
using System.Collections.Generic;
using UnityEngine;
using com.belnera.smash.proto;

/// <summary>
/// The leaderboard conditions the screens offer and the answers already received for them. The
/// jockey leaderboards are kept per condition, the aniform ones per aniform (0 = all aniforms,
/// then character index + 1) and condition. Answers older than cacheSeconds are dropped by
/// ClearSaveData, which the panels call before they look for a kept answer.
/// </summary>
public class LeaderboardCondition : MonoBehaviour
{
    public enum ScreenConditionType
    {
        aniformCondition,
        otherCondition,
    }

    [Serializable]
    public class QualityCfg
    {
        public int id;
        // localization key
        public string condition;
    }

    public QualityCfg[] jockeyCondition;
    public QualityCfg[] AniformCondition;
    public float cacheSeconds = 300f;

    public int jockeyIndex = 0;
    public int aniformIndex = 0;
    public bool isChanged = false;
    public ScreenConditionType screenType = ScreenConditionType.aniformCondition;

    public static GpLeaderboardJockeyRsp[] jockeyData;
    public static GpLeaderboardAniformRsp[,] aniformData;

    private static float s_cacheTime;
    private static LeaderboardCondition s_instance;

    public static LeaderboardCondition Instance
    {
        get
        {
            // the panels ask for it in their OnEnable, which may run before this one's Awake
            if (s_instance == null)
            {
                s_instance = (LeaderboardCondition)FindObjectOfType(typeof(LeaderboardCondition));
            }
            return s_instance;
        }
    }

    void Awake()
    {
        s_instance = this;
    }

    public void ClearSaveData()
    {
        bool expired = Time.realtimeSinceStartup - s_cacheTime > cacheSeconds;
        if (jockeyData != null && aniformData != null && !expired)
        {
            return;
        }
        jockeyData = new GpLeaderboardJockeyRsp[jockeyCondition.Length];
        aniformData = new GpLeaderboardAniformRsp[MonsterMgr.Instance.charactersCount + 1, AniformCondition.Length];
        s_cacheTime = Time.realtimeSinceStartup;
    }

    public bool IsaniformConditionScreen()
    {
        return screenType == ScreenConditionType.aniformCondition;
    }

    public bool IsotherConditionScreen()
    {
        return screenType == ScreenConditionType.otherCondition;
    }

    /// <summary>
    /// The conditions of the leaderboard screen shown: the aniform or the jockey one.
    /// </summary>
    public QualityCfg[] GetOtherButtonNameCfg()
    {
        return LeaderboardCurrentGrid.Instance.IsAniformScreen() ? AniformCondition : jockeyCondition;
    }

    public string GetOtherButtonName()
    {
        QualityCfg[] cfg = GetOtherButtonNameCfg();
        if (cfg == null || jockeyIndex < 0 || jockeyIndex >= cfg.Length)
        {
            return string.Empty;
        }
        return Localization.Localize(cfg[jockeyIndex].condition);
    }

    public string GetAniformButtonName(int characterIndex)
    {
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(characterIndex);
        return cfg == null ? string.Empty : Localization.Localize("MonsterName_" + cfg.name);
    }

    public string GetAniformButtonIcon(int characterIndex)
    {
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(characterIndex);
        return cfg == null ? string.Empty : cfg.DefaultIcon;
    }

    /// <summary>
    /// The row of the player in the list, or -1.
    /// </summary>
    public static int GetMyIndexInLeader(List<JockeyLeaderboardDesc> leaderboard)
    {
        int myUserId = PlayerPrefs.GetInt(NetworkClient.USER_ID_KEY);
        for (int i = 0; i < leaderboard.Count; i++)
        {
            if (leaderboard[i].userId == myUserId)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// The rows of the player's aniforms in the list.
    /// </summary>
    public static List<int> GetMyIndexInLeader(List<AniformLeaderboardDesc> leaderboard)
    {
        int myUserId = PlayerPrefs.GetInt(NetworkClient.USER_ID_KEY);
        List<int> rows = new List<int>();
        for (int i = 0; i < leaderboard.Count; i++)
        {
            CharacterDesc desc = leaderboard[i].characterDesc;
            if (desc != null && desc.user_id == myUserId)
            {
                rows.Add(i);
            }
        }
        return rows;
    }
}
