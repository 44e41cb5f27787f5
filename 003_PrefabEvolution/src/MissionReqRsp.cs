/*
 * Sends the four mission network requests and applies their responses to the current player's
 * MissionMgr and related player data. Each Send method wraps a request object in a MessageBody
 * under its MessageId. The matching Handle method reads the error code from the message head and
 * the payload from the body. Reward and check responses add or remove missions one at a time. The
 * request response and several failure responses call Set to replace the local mission state with
 * what the server returned. Commit progress and mission request are sent with the busy indicator
 * turned off.
 */
using com.belnera.smash.proto;


using com.belnera.smash.proto;
using System.Collections.Generic;


public class MissionReqRsp
{
    public MissionReqRsp()
    {
    }

    public static void SendMissionRewardReq(int missionId)
    {
        GpMissionRewardReq req = new GpMissionRewardReq();
        req.missionId = missionId;
        // The character id is read when the request is built, so the reward is requested for
        // whichever character is current at that moment.
        req.characterId = PlayerDataMgr.Instance.CurrentCharacterId;

        MessageBody body = new MessageBody();
        body.gp_mission_reward_req = req;

        NetworkClient.RequestServer(MessageId.GP_MISSION_REWARD_REQ, body);
    }

    public static void HandleMissionRewardRsp(Message msg)
    {
        ErrorCode error = msg.head.error_code;
        GpMissionRewardRsp rsp = msg.body.gp_mission_reward_rsp;

        PlayerDataMgr pdm = PlayerDataMgr.Instance;
        MissionMgr mgr = pdm.GetMissionMgr();

        switch (error)
        {
            case ErrorCode.SUCCESS:
                {
                    foreach (ItemData data in rsp.itemsChanged)
                    {
                        pdm.Inventory.Update(data);
                    }
                    // The resource list is read by position: index 0 becomes soft currency and
                    // index 1 hard currency, so it must hold at least two entries.
                    pdm.SoftCurrency = rsp.resources[0];
                    pdm.HardCurrency = rsp.resources[1];

                    // 当前完成任务
                    int currentMissionId = rsp.missionId;
                    // The rewarded mission is removed before its successor is added, and its id is
                    // passed along to the new-mission notification.
                    mgr.RemoveMission(currentMissionId);

                    // 刚解锁的任务
                    int newMissionId = rsp.newMissionId;
                    Mission newMission = Mission.CreateMission(newMissionId);
                    // When CreateMission returns null, no mission is added and no new-mission
                    // event fires.
                    if (newMission != null)
                    {
                        mgr.AddMission(newMission);
                        MissionMgr.NotifyEventMissionNew(newMission, currentMissionId);
                    }

                    // User data is optional in the response and is applied only when present.
                    if (rsp.userData != null)
                        pdm.Set(rsp.userData, null);

                    pdm.UpdateFamePoint(rsp.famePoint);
                }
                break;
            case ErrorCode.MISSION_NOT_EXIST:
                {
                    // The server's mission data overwrites the local set, so the client stops
                    // showing a mission that the server does not have.
                    mgr.Set(rsp.missionDatas);
                    MessageBox.Show(Localization.Localize("Mission_Reward_Fail_MissionNotExist"));
                }
                break;
            case ErrorCode.MISSION_NOT_COMPELTE:
                {
                    mgr.Set(rsp.missionDatas);
                    MessageBox.Show(Localization.Localize("Mission_Reward_Fail_MissionNotComplete"));
                }
                break;
            case ErrorCode.GP_ITEM_INVENTORY_FULL:
                {
                    // Only a message is shown, and local missions and currencies are left
                    // untouched.
                    MessageBox.Show(Localization.Localize("Mission_Rewards_Fail_NotEnoughBagSpace"));
                }
                break;
            default:
                CLog.LogWarning("MissionReqRsp.HandleMissionRewardRsp() fail. Code: " + error);
                break;
        }
    }

    public static void SendMissionCommitProgressReq()
    {
        GpMissionCommitProgressReq req = new GpMissionCommitProgressReq();
        MissionMgr mgr = PlayerDataMgr.Instance.GetMissionMgr();
        // The list returned by ToBuilder is copied into the request in full.
        List<MissionData> dataList = mgr.ToBuilder();
        req.missionDatas.AddRange(dataList);

        MessageBody body = new MessageBody();
        body.gp_mission_commit_progress_req = req;

        NetworkClient.RequestServer(MessageId.GP_MISSION_COMMIT_PROGRESS_REQ,
                body, BusyIndicator.Mode.None);
    }

    public static void HandleMissionCommitProgressRsp(Message msg)
    {
        ErrorCode error = msg.head.error_code;
        GpMissionCommitProgressRsp rsp = msg.body.gp_mission_commit_progress_rsp;
        switch (error)
        {
            case ErrorCode.SUCCESS:
                {

                }
                break;
            default:
                {
                    // On any failure the client adopts the server's mission data, replacing the
                    // local progress it just tried to commit.
                    MissionMgr mgr = PlayerDataMgr.Instance.GetMissionMgr();
                    mgr.Set(rsp.missionDatas);
                    CLog.LogWarning("MissionReqRsp.HandleMissionCommitProgressRsp() fail. Code: " + error);
                }
                break;
        }
    }

    public static void SendMissionRequestReq()
    {
        GpMissionRequestReq req = new GpMissionRequestReq();
        req.characterId = PlayerDataMgr.Instance.CurrentCharacterId;

        MessageBody body = new MessageBody();
        body.gp_mission_request_req = req;

        NetworkClient.RequestServer(MessageId.GP_MISSION_REQUEST_REQ,
                body, BusyIndicator.Mode.None);
    }

    public static void HandleMissionRequestRsp(Message msg)
    {
        ErrorCode error = msg.head.error_code;
        GpMissionRequestRsp rsp = msg.body.gp_mission_request_rsp;
        switch (error)
        {
            case ErrorCode.SUCCESS:
                {
                    MissionMgr mgr = PlayerDataMgr.Instance.GetMissionMgr();
                    // Success replaces the local mission set using the returned mission ids.
                    mgr.Set(rsp.missionIds);
                }
                break;
            default:
                CLog.LogWarning("MissionReqRsp.HandleMissionRequestRsp() fail. Code: " + error);
                break;
        }
    }

    public static void SendMissionCheckReq()
    {
        GpMissionCheckReq req = new GpMissionCheckReq();
        req.characterId = PlayerDataMgr.Instance.CurrentCharacterId;

        MessageBody body = new MessageBody();
        body.gp_mission_check_req = req;

        NetworkClient.RequestServer(MessageId.GP_MISSION_CHECK_REQ, body);

        if (UnityEngine.Debug.isDebugBuild)
            CLog.Log("SendMissionCheckReq");
    }

    public static void HandleMissionCheckRsp(Message msg)
    {
        ErrorCode error = msg.head.error_code;
        GpMissionCheckRsp rsp = msg.body.gp_mission_check_rsp;
        switch (error)
        {
            case ErrorCode.SUCCESS:
                {
                    // Nothing is changed when the server reports no change, and this break leaves
                    // the switch.
                    if (!rsp.isMissionChanged)
                        break;

                    PlayerDataMgr pdm = PlayerDataMgr.Instance;
                    MissionMgr mm = pdm.GetMissionMgr();

                    #region - 更新已被定制的任务列表 -
                    int delCount = rsp.deletedMissionIds.Count;
                    // Removals run before additions, so an id that appears in both lists is
                    // removed and then re-added as a freshly created mission.
                    for (int i = delCount - 1; i >= 0; --i)
                    {
                        int missionId = rsp.deletedMissionIds[i];
                        mm.RemoveMission(missionId);
                    }

                    foreach (int missionId in rsp.newMissionIds)
                    {
                        Mission m = Mission.CreateMission(missionId);
                        // Ids that CreateMission cannot turn into a mission are skipped without a
                        // log.
                        if (m != null)
                            mm.AddMission(m);
                    }
                    #endregion
                }
                break;
            default:
                CLog.LogWarning("MissionReqRsp.HandleMissionCheckRsp() fail. Code: " + error);
                break;
        }
    }
}
