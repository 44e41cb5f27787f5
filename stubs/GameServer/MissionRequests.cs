// Stands in for the game's server: the player's missions (GP_MISSION_REQUEST_REQ,
// GP_MISSION_CHECK_REQ, GP_MISSION_COMMIT_PROGRESS_REQ, GP_MISSION_REWARD_REQ).
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// A mission is a row of chaos/missions_config; its requirements (parted by '$') each start
    /// with "var;required", a variable of the game's VarPool (var, var1, var2) and the value it must
    /// reach. The player holds up to MISSIONS_HELD of them at a time, handed in the table's order
    /// from those not yet rewarded; the game reports their progress (its own count of the events
    /// the requirements name) and the server keeps it within the requirements.
    /// </summary>
    public class MissionRequests
    {
        private const string MISSIONS = "chaos/missions_config";
        private const int MISSIONS_HELD = 3;
        private static readonly string[] VARS = { "var", "var1", "var2" };

        private readonly PlayerState m_player;
        private readonly GameData m_data;

        public MissionRequests(MessageHandler handler, PlayerState player, GameData data)
        {
            m_player = player;
            m_data = data;
            handler.On(MessageId.GP_MISSION_REQUEST_REQ, HandleRequest);
            handler.On(MessageId.GP_MISSION_CHECK_REQ, HandleCheck);
            handler.On(MessageId.GP_MISSION_COMMIT_PROGRESS_REQ, HandleCommitProgress);
            handler.On(MessageId.GP_MISSION_REWARD_REQ, HandleReward);
            handler.Push(AdvanceByItems);
        }

        /// <summary>
        /// The bag's events this server answers itself (items bought, used, sold) advance the held
        /// missions whose requirements count them (their Add and AddCheck triggers), as the game's
        /// TriggerHandler does. Pushes nothing.
        /// </summary>
        private Message AdvanceByItems(Message request, Message reply)
        {
            MessageBody body = request.body;
            if (reply.head.error_code != ErrorCode.SUCCESS || body == null)
            {
                return null;
            }
            string gameEvent = null;
            int count = 0;
            switch (request.head.message_id)
            {
                case MessageId.GP_ITEM_BUY_REQ:
                    gameEvent = "BuyItem";
                    count = body.gp_item_buy_req.count;
                    break;
                case MessageId.GP_ITEM_USE_REQ:
                    gameEvent = "UseItem";
                    count = body.gp_item_use_req.count;
                    break;
                case MessageId.GP_ITEM_SELL_REQ:
                    gameEvent = "SellItem";
                    count = body.gp_item_sell_req.count;
                    break;
            }
            foreach (MissionData mission in gameEvent == null ? new List<MissionData>() : m_player.Missions)
            {
                string[] requirements = Requirements(mission.missionId);
                for (int r = 0; r < requirements.Length; r++)
                {
                    string[] parts = requirements[r].Split('#');
                    for (int t = 1; t < parts.Length; t++)
                    {
                        string[] op = parts[t].Split('@')[0].Split(';');
                        if (op[0] == gameEvent && (op[1] == "Add" || op[1] == "AddCheck"))
                        {
                            int value = op[2] == "sell_item_count" ? count : int.Parse(op[2]);
                            string[] varInfo = parts[0].Split(';');
                            SetProgress(mission, r, varInfo, Value(mission, r, varInfo) + value);
                        }
                    }
                }
                mission.isCompleted = mission.progresses.TrueForAll(p => p.isCompleted);
            }
            return null;
        }

        /// <summary>
        /// GP_MISSION_REQUEST_REQ: the player's missions, handed up to MISSIONS_HELD.
        /// </summary>
        private Message HandleRequest(Message request)
        {
            Hand();
            GpMissionRequestRsp rsp = new GpMissionRequestRsp();
            rsp.missionIds.AddRange(m_player.Missions.ConvertAll(m => m.missionId));
            MessageBody body = new MessageBody();
            body.gp_mission_request_rsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_MISSION_REQUEST_RSP, body);
        }

        /// <summary>
        /// GP_MISSION_CHECK_REQ: hands missions where the player holds fewer than MISSIONS_HELD,
        /// and says which.
        /// </summary>
        private Message HandleCheck(Message request)
        {
            GpMissionCheckRsp rsp = new GpMissionCheckRsp();
            rsp.newMissionIds.AddRange(Hand());
            rsp.isMissionChanged = rsp.newMissionIds.Count > 0;
            MessageBody body = new MessageBody();
            body.gp_mission_check_rsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_MISSION_CHECK_RSP, body);
        }

        /// <summary>
        /// GP_MISSION_COMMIT_PROGRESS_REQ: the game's progress of the player's missions, each
        /// requirement's variable kept within 0 and its required value, and complete when it
        /// reaches it. FAIL, with the server's missions for the game to take, when the game reports
        /// a mission the player doesn't hold, misses one, or counts one complete that isn't.
        /// </summary>
        private Message HandleCommitProgress(Message request)
        {
            GpMissionCommitProgressReq req = request.body == null ? null : request.body.gp_mission_commit_progress_req;
            List<MissionData> committed = req == null ? new List<MissionData>() : req.missionDatas;
            bool agreed = committed.Count == m_player.Missions.Count;
            foreach (MissionData data in committed)
            {
                MissionData kept = m_player.Missions.Find(m => m.missionId == data.missionId);
                if (kept == null)
                {
                    agreed = false;
                    continue;
                }
                Advance(kept, data);
                agreed &= kept.isCompleted == data.isCompleted;
            }

            GpMissionCommitProgressRsp rsp = new GpMissionCommitProgressRsp();
            rsp.missionDatas.AddRange(m_player.Missions);
            MessageBody body = new MessageBody();
            body.gp_mission_commit_progress_rsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_MISSION_COMMIT_PROGRESS_RSP, agreed ? ErrorCode.SUCCESS : ErrorCode.FAIL, body);
        }

        /// <summary>
        /// GP_MISSION_REWARD_REQ: pays a complete mission's rewards once (XP to the request's
        /// character) and hands the next mission in its place. MISSION_NOT_EXIST for a mission the
        /// player doesn't hold (a rewarded one included), MISSION_NOT_COMPELTE for one not complete.
        /// </summary>
        private Message HandleReward(Message request)
        {
            GpMissionRewardReq req = request.body == null ? null : request.body.gp_mission_reward_req;
            MissionData mission = req == null ? null : m_player.Missions.Find(m => m.missionId == req.missionId);
            GpMissionRewardRsp rsp = new GpMissionRewardRsp();
            MessageBody body = new MessageBody();
            body.gp_mission_reward_rsp = rsp;
            if (mission == null || !mission.isCompleted)
            {
                rsp.missionDatas.AddRange(m_player.Missions);
                ErrorCode refused = mission == null ? ErrorCode.MISSION_NOT_EXIST : ErrorCode.MISSION_NOT_COMPELTE;
                return MessageHandler.Reply(request, MessageId.GP_MISSION_REWARD_RSP, refused, body);
            }

            string rewards = m_data.Row(MISSIONS, "id", mission.missionId.ToString())["rewards"];
            Rewards.Pay(m_player, rewards, req.characterId);
            m_player.Missions.Remove(mission);
            m_player.MissionsDone.Add(mission.missionId);
            List<int> handed = Hand();

            UserData user = m_player.BuildUserData();
            rsp.missionId = mission.missionId;
            rsp.newMissionId = handed.Count > 0 ? handed[0] : 0;
            rsp.resources.AddRange(user.resources);
            rsp.itemsChanged.AddRange(user.items.FindAll(i => rewards.Contains("Item;" + i.tid + ";")));
            rsp.famePoint = user.famePoint;
            rsp.userData = user;
            return MessageHandler.Reply(request, MessageId.GP_MISSION_REWARD_RSP, body);
        }

        /// <summary>
        /// Hands the player missions of the table, in its order, that they neither hold nor were
        /// rewarded for, up to MISSIONS_HELD; answers their ids.
        /// </summary>
        private List<int> Hand()
        {
            List<int> handed = new List<int>();
            foreach (Dictionary<string, string> row in m_data.Rows(MISSIONS))
            {
                int id = int.Parse(row["id"]);
                if (m_player.Missions.Count >= MISSIONS_HELD || m_player.MissionsDone.Contains(id)
                    || m_player.Missions.Exists(m => m.missionId == id))
                {
                    continue;
                }
                MissionData mission = new MissionData();
                mission.missionId = id;
                foreach (string requirement in Requirements(id))
                {
                    RequirementProgressData progress = new RequirementProgressData();
                    progress.varPool = new VarPoolData();
                    progress.varPool.varValues.AddRange(new int[VARS.Length]);
                    mission.progresses.Add(progress);
                }
                m_player.Missions.Add(mission);
                handed.Add(id);
            }
            return handed;
        }

        /// <summary>
        /// Takes the reported progress of a held mission, requirement by requirement.
        /// </summary>
        private void Advance(MissionData kept, MissionData reported)
        {
            string[] requirements = Requirements(kept.missionId);
            for (int r = 0; r < requirements.Length && r < reported.progresses.Count; r++)
            {
                string[] varInfo = requirements[r].Split('#')[0].Split(';');
                SetProgress(kept, r, varInfo, Value(reported, r, varInfo));
            }
            kept.isCompleted = kept.progresses.TrueForAll(p => p.isCompleted);
        }

        /// <summary>
        /// The value of the requirement's variable ("var;required") in the mission's progress r.
        /// </summary>
        private static int Value(MissionData mission, int r, string[] varInfo)
        {
            List<int> values = mission.progresses[r].varPool.varValues;
            int var = Array.IndexOf(VARS, varInfo[0]);
            return var < values.Count ? values[var] : 0;
        }

        /// <summary>
        /// Sets the requirement's variable within 0 and its required value; the requirement is
        /// complete when it reaches it.
        /// </summary>
        private static void SetProgress(MissionData mission, int r, string[] varInfo, int value)
        {
            int required = int.Parse(varInfo[1]);
            RequirementProgressData progress = mission.progresses[r];
            progress.varPool.varValues[Array.IndexOf(VARS, varInfo[0])] = Math.Max(0, Math.Min(required, value));
            progress.isCompleted = value >= required;
        }

        private string[] Requirements(int missionId)
        {
            return m_data.Row(MISSIONS, "id", missionId.ToString())["requirements"].Split('$');
        }
    }
}
