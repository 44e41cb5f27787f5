/*
 * Shows a badge count of achievements that are done but not yet claimed. On the platform that
 * PlatformOverlayTriggler.CheckPlatform approves, the count is a PlayerPrefs integer that
 * SetRegeditData adds to and ClearRegeditData deletes. Elsewhere it is recounted from
 * AchievementMgr. It refreshes on enable and on AchievementMgr's completion event while enabled.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 是否有已完成的成就未领取
/// </summary>
public class AchievementCompletionTrigger : MonoBehaviour {


    public const string USER_COMPLETED_ACHIEVEMENT_TAG = "CompleteAchievementCount";

    public UILabel label;
    public UISprite bg;

    private static AchievementCompletionTrigger m_instance;

    public static AchievementCompletionTrigger Instance{
        get{
            return m_instance;
        }
    }

    void Awake()
    {
        m_instance = this;
    }

    void OnEnable()
    {
        Init();
        AchievementMgr.Instance.onAchievementsCompleted += OnAchievementsCompleted;
    }

    void OnDisable()
    {
        AchievementMgr.Instance.onAchievementsCompleted -= OnAchievementsCompleted;
    }

    void Init()
    {   
        // Passing null is fine because the handler never reads its argument before computing the
        // count itself.
        OnAchievementsCompleted(null);
    }

    void OnAchievementsCompleted(List<AchievementInfo> infos)
    {
        if(label == null)
            return;

        int value = 0;
        
        if(PlatformOverlayTriggler.CheckPlatform())
        {   
            value = PlayerPrefs.GetInt(USER_COMPLETED_ACHIEVEMENT_TAG, 0);
        }
        else
        {
            // The event's list is replaced, so the count covers every achievement in the
            // ReceiveReward state, not only those just completed.
            infos = AchievementMgr.Instance.GetAchievemntInfoByState(AchievementState.ReceiveReward);
            if (infos != null)
                value += infos.Count;
        }
        
        // A count of 3 shows the background and the text "3". A count of 0 hides the background
        // and blanks the label.
        if(bg != null) bg.enabled = value > 0;
        label.text = value > 0 ? value.ToString() : string.Empty;
    }

    /// <summary>
    /// 清空UI状态
    /// </summary>
    public void ClearUIState()
    {
        if( !PlatformOverlayTriggler.CheckPlatform())
            return;

        if(bg != null) bg.enabled = false;
        label.text = string.Empty;
        ClearRegeditData();
    }

    /// <summary>
    /// 清空缓存
    /// </summary>
    public static void ClearRegeditData()
    {
        PlayerPrefs.DeleteKey(USER_COMPLETED_ACHIEVEMENT_TAG);
    }

    /// <summary>
    /// 设置成就缓存的值
    /// </summary>
    /// <param name="achievementsCount"></param>
    public static void SetRegeditData(int achievementsCount)
    {

        // Accumulates: with 2 stored and 3 passed in, 5 is written back. A missing key starts at
        // 0.
        int value = PlayerPrefs.GetInt(USER_COMPLETED_ACHIEVEMENT_TAG, 0);
    
        value += achievementsCount;
    

        PlayerPrefs.SetInt(USER_COMPLETED_ACHIEVEMENT_TAG, value);
    }
}
