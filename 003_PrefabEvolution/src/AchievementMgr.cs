/*
 * The central store and checker for achievements. In Awake it builds achievementInfoDic from
 * AchievementCfg, with one AchievementInfo per prototype grouped by type, and subscribes to game
 * events and screen changes. A game event selects the achievements whose trigger matches it.
 * Completed ones join the pending list completedAchievement, are added to the PlayerPrefs badge,
 * are announced through onAchievementsCompleted and are passed to AchievementReminder. The rest go
 * to onAchievementsCheckCompleted. The reminder sends pending ids to the server with
 * GP_ACHIEVEMENT_TAG_REQ, empties the list and, off the overlay platform, shows a message box.
 * Server replies overwrite PlayerDataMgr's tag fields.
 */
using UnityEngine;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class AchievementMgr : MonoBehaviour
{
    /// <summary>
    /// While one of these screens is open, reminders are held back. Switching to one of them
    /// flushes the pending list.
    /// </summary>
    public List<UIObjects.UIScreen> triggerScreens;

    /// <summary>
    /// Completions waiting to be sent and shown. SaveTags empties this list.
    /// </summary>
    private List<AchievementInfo> completedAchievement = new List<AchievementInfo>();

    //每种类型成就的数据
    public Dictionary<AchievementType, List<AchievementInfo>> achievementInfoDic;
    private static AchievementMgr m_instance;

    public static AchievementMgr Instance
    {
        get
        {
            return m_instance;
        }
    }

    /// <summary>
    /// 检测同步成就与领取成就唯一的区别就是， 前者是不弹窗
    /// </summary>
    public delegate void onAchievementsCompletedHandler(List<AchievementInfo> infos);
    /// <summary>
    /// 捕获检测完成但不满足显示条件，不弹窗
    /// </summary>
    public delegate void onAchievementsCheckCompletedHandler(List<AchievementInfo> infos);

    /// <summary>
    /// 捕获完成成就时，弹窗
    /// </summary>
    public event onAchievementsCompletedHandler onAchievementsCompleted;
    /// <summary>
    /// 只有捕获毁灭触发条件时才会触发
    /// 不会进行弹窗
    /// </summary>
    public event onAchievementsCheckCompletedHandler onAchievementsCheckCompleted;

    void Awake()
    {
        // Both singletons are used here, so GameEventMgr.Instance must exist when this Awake runs,
        // and AchievementCfg must already hold its data.
        TUIScreenMgr.OnScreenChanged += OnScreenChangedHanler;
        m_instance = this;
        SetData();
        GameEventMgr.Instance.onCheckAchievement += OnCheckAchievement;

        
    }
    void Start()
    {
        
    }

    void OnDestroy()
    {
        TUIScreenMgr.OnScreenChanged -= OnScreenChangedHanler;
        GameEventMgr.Instance.onCheckAchievement -= OnCheckAchievement;
    }


    void OnCheckAchievement(GameEvent gameEvent)
    {
        List<AchievementInfo> list = GetAchievemntInfoByEvent(gameEvent);
        Check(list);
    }


    void Check(List<AchievementInfo> infos)
    {
        // Also covers the null returned by GetAchievemntInfoByEvent when no data was loaded.
        if (infos == null || infos.Count == 0)
            return;

        List<AchievementInfo> checkCompletedList = new List<AchievementInfo>();

        //计算
        foreach (AchievementInfo info in infos)
        {
            // Completion is decided by CheckIsCompleted. Matches that are not yet complete are
            // reported separately below.
            if (!info.CheckIsCompleted)
            {
                checkCompletedList.Add(info);
            }
            else
            {
                completedAchievement.Add(info);
            }
        }
        // The whole pending list is sorted, counted and announced, including items held back from
        // earlier events.
        if (completedAchievement.Count > 0)
        {
            completedAchievement.Sort(Sort);

            //设置已完成未领取缓存的值
            AchievementCompletionTrigger.SetRegeditData(completedAchievement.Count);

            //触发UI更新
            if (onAchievementsCompleted != null)
            {
                onAchievementsCompleted(completedAchievement);
            }

            // Passing true skips the reminder while a trigger screen is open, leaving the list for
            // OnScreenChangedHanler.
            AchievementReminder(true);
        }

        // Fires only for achievements that matched the event but are not complete.
        if (checkCompletedList.Count > 0 && onAchievementsCheckCompleted != null)
        {
            onAchievementsCheckCompleted(checkCompletedList);
        }
    }


    public List<AchievementInfo> GetAllTypeCompletedAchievements()
    {
        if (completedAchievement == null)
            return null;

        // A copy is returned, so AchievementReminder can still show its list after SaveTags clears
        // the original.
        List<AchievementInfo> list = new List<AchievementInfo>();
        list.AddRange(completedAchievement);
        return list;
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    void SetData()
    {
        Dictionary<int, AchievementPrototype> dataDic = AchievementCfg.Instance.Getata();
        if (dataDic == null)
            return;
        // The dictionary is only built when config data exists. Otherwise it stays null, the query
        // methods return null, and GetAllAchievements returns an empty list.
        achievementInfoDic = new Dictionary<AchievementType, List<AchievementInfo>>();

        foreach (KeyValuePair<int, AchievementPrototype> kvp in dataDic)
        {
            AchievementInfo info = new AchievementInfo(kvp.Value);

            AchievementType achievementType = info.GetAchievementType;
            // Groups achievements by type, keeping the config's enumeration order within each type
            // until a query sorts them.
            if (achievementInfoDic.ContainsKey(achievementType))
            {
                achievementInfoDic[achievementType].Add(info);
            }
            else
            {
                List<AchievementInfo> infos = new List<AchievementInfo>();
                infos.Add(info);
                achievementInfoDic.Add(achievementType, infos);
            }
        }
    }

    /// <summary>
    /// Get a specified type of achievement
    /// </summary>
    /// <param name="achievementType"></param>
    /// <returns></returns>
    public List<AchievementInfo> GetAchievementsByType(AchievementType achievementType)
    {
        if (achievementInfoDic == null)
            return null;
        // An unknown type yields a new empty list. A known type's stored list is sorted in place
        // and returned by reference.
        List<AchievementInfo> infos = new List<AchievementInfo>();
     
           
     

        if(achievementInfoDic.ContainsKey(achievementType))
        {
            infos = achievementInfoDic[achievementType];
        }
        infos.Sort(Sort);
        return infos;
    }
    
    public AchievementInfo GetAchievementsById(int id)
    {
        if (achievementInfoDic == null)
            return null;

        // A linear search across all types. The first id match wins, and null is returned if none
        // matches.
        foreach( KeyValuePair<AchievementType, List<AchievementInfo>> kvp in achievementInfoDic)
        {
            List<AchievementInfo> infos = kvp.Value;
            foreach (AchievementInfo info in infos)
            {
                if (id == info.GetId)
                    return info;
            }
        }
        return null;
        
    }


    public List<AchievementInfo> GetAchievemntInfoByState(AchievementState state)
    {
        if(achievementInfoDic == null)
            return null;
        List<AchievementInfo> infos = new List<AchievementInfo>();
        foreach(KeyValuePair<AchievementType, List<AchievementInfo>> kvp in achievementInfoDic)
        {
            List<AchievementInfo> achievementInfos = kvp.Value;
            foreach(AchievementInfo info in achievementInfos)
            {
                // Matches against the parameterless State() overload.
                if(state == info.State())
                    infos.Add(info);
            }
        }
        return infos;
    }
   

    /// <summary>
    /// 根据传入事件 ，获得成就信息
    /// </summary>
    /// <param name="gameEvent">事件类型</param>
    /// <returns>包含所有匹配的成就信息</returns>
    public List<AchievementInfo> GetAchievemntInfoByEvent(GameEvent gameEvent)
    {
        if (achievementInfoDic == null)
            return null;
        List<AchievementInfo> infos = new List<AchievementInfo>();
        foreach (KeyValuePair<AchievementType, List<AchievementInfo>> kvp in achievementInfoDic)
        {
            List<AchievementInfo> achievementInfos = kvp.Value;
            foreach (AchievementInfo info in achievementInfos)
            {
                if (gameEvent == info.GetTrigger)
                    infos.Add(info);
            }
        }

        // The shared result list is ordered by ascending weight before Check walks it.
        infos.Sort(Sort);
        return infos;
    }


    /// <summary>
    /// Orders by ascending weight, so weights 5, 1, 3 become 1, 3, 5. List.Sort is not stable, so
    /// items with equal weights may swap.
    /// </summary>
    private static int Sort(AchievementInfo info1, AchievementInfo info2)
    {
        if (info1.GetWeight == info2.GetWeight)
            return 0;
        return info1.GetWeight > info2.GetWeight ? 1 : -1;
    }




    public void HandleAchievementRSP(Message msg)
    {
        // An EXISTED error leaves the player's tags untouched. Any other code goes on to read the
        // tag reply body.
        if (msg.head.error_code == ErrorCode.EXISTED)
        {
            return;
        }
        else
        {
            GpAchievementTagRsp rsq = msg.body.gpAchievementTagRsp;

            // Both the completion tags and the sync flags are replaced with the server's values.
            PlayerDataMgr.Instance.AchievementTags = rsq.achievementTag;
            PlayerDataMgr.Instance.AchievementSyncFlags = rsq.achievementSyncTag;
        }
    }

    private void SaveTags()
    {
        if (completedAchievement == null || completedAchievement.Count == 0)
            return;

        List<int> tags = new List<int>();

        foreach (AchievementInfo info in completedAchievement)
        {
            tags.Add(info.GetId);
        }

        // The list is cleared before the request is sent, so a later reminder will not resend
        // these ids.
        completedAchievement.Clear();
        SaveAchievementTag(tags);
    }

    void SaveAchievementTag(List<int> ids, bool sync = false)
    {
        GpAchievementTagReq req = new GpAchievementTagReq();
        req.achievementIds.Clear();

        for (int i = 0; i < ids.Count; i++)
        {
            req.achievementIds.Add(ids[i]);
        }

        req.characterId = PlayerDataMgr.Instance.CurrentCharacterId;

        // sync defaults to false, and SaveTags always sends false.
        req.sync = sync;

        MessageBody messageBody = new MessageBody();
        messageBody.gpAchievementTagReq = req;
        NetworkClient.RequestServer(MessageId.GP_ACHIEVEMENT_TAG_REQ, messageBody, BusyIndicator.Mode.Blocked);
    }

    //射击关卡不弹框
    void OnScreenChangedHanler(UIObjects.UIScreen fromScreen, UIObjects.UIScreen toScreen)
    {
        // Entering a listed screen runs the reminder without the current-screen check, flushing
        // anything held back.
        if (!triggerScreens.Contains(toScreen))
            return;
        //打开各个界面的时候检测
        AchievementReminder(false);
    }

    /// <summary>
    /// 成就提示
    /// </summary>
    private void AchievementReminder(bool checkCurrentScreen)
    {
        if (checkCurrentScreen && TUIScreenMgr.Instance.IsContainScreen(triggerScreens))
        {
            return;
        }

        List<AchievementInfo> infos = GetAllTypeCompletedAchievements();
        if (infos == null || infos.Count == 0)
            return;
        
        // Tags are sent on every platform. Only the message box is skipped on the overlay
        // platform, where AchievementCompletionTrigger reads the PlayerPrefs count instead.
        SaveTags();

        if (PlatformOverlayTriggler.CheckPlatform())
            return;

        MessageBox.ShowCompletionAchievement(infos, null);

    }


    /// <summary>
    /// 获得全部已完成的成就
    /// </summary>
    /// <returns></returns>
    public List<AchievementInfo> GetAllCompletedAchievements()
    {
        if (achievementInfoDic == null)
            return null;
        List<AchievementInfo> infos = new List<AchievementInfo>();
        foreach (KeyValuePair<AchievementType, List<AchievementInfo>> kvp in achievementInfoDic)
        {
            List<AchievementInfo> achievementInfos = kvp.Value;
            foreach (AchievementInfo info in achievementInfos)
            {
                // Uses CheckCompletion(), a separate check from the CheckIsCompleted property used
                // in Check and from State().
                if(info.CheckCompletion())
                    infos.Add(info);
            }
        }
        return infos;
    }
    /// <summary>
    /// 获得所有成就
    /// </summary>
    /// <param name="filterSync">是否过滤已同步的成就</param>
    /// <returns></returns>
    public List<AchievementInfo> GetAllAchievements(bool filterSync = false)
    {
        List<AchievementInfo> list = new List<AchievementInfo>();
        // Unlike the other queries, this returns an empty list rather than null when no data was
        // loaded.
        if (achievementInfoDic == null)
            return list;

        var playerData = PlayerDataMgr.Instance;

        foreach (var kv in achievementInfoDic)
        {
            if (kv.Value == null || kv.Value.Count == 0)
                continue;

            foreach (var info in kv.Value)
            {
                // With filterSync set, any achievement whose id CheckTags finds in
                // AchievementSyncFlags is left out.
                if (filterSync && AchievementInfo.CheckTags(playerData.AchievementSyncFlags, info.GetId))
                {
                    //filter
                }
                else
                {
                    //add
                    list.Add(info);
                }
            }
        }

        return list;
    }
}
