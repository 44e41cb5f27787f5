// Stands in for the game's server: the daily reward and the milestone bonus (GP_DAILYREWARD_REQ).
using System.Collections.Generic;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// The login counts PlayerState keeps pick the rows: the day of the login streak is a row of
    /// chaos/dailyreward_cfg (by order), the cumulative login count reaches the rows of
    /// chaos/milestonebonus_cfg whose day it has passed.
    /// </summary>
    public class DailyRewardRequests
    {
        private const string DAILY_REWARDS = "chaos/dailyreward_cfg";
        private const string MILESTONE_BONUSES = "chaos/milestonebonus_cfg";

        private readonly PlayerState m_player;
        private readonly GameData m_data;

        public DailyRewardRequests(MessageHandler handler, PlayerState player, GameData data)
        {
            m_player = player;
            m_data = data;
            handler.On(MessageId.GP_DAILYREWARD_REQ, HandleDailyReward);
        }

        /// <summary>
        /// GP_DAILYREWARD_REQ: pays the reward of today's row once (FAIL when it is paid already),
        /// and the last milestone bonus the cumulative login count has reached when it isn't paid
        /// yet. The answer names both rows; the milestone's reward only when it was paid now.
        /// </summary>
        private Message HandleDailyReward(Message request)
        {
            GpDailyRewardReq req = request.body == null ? null : request.body.gpDailyRewardReq;
            List<Dictionary<string, string>> days = m_data.Rows(DAILY_REWARDS);
            int dayIndex = m_player.ContinuousLoginCount - 1;
            if (req == null || dayIndex < 0 || dayIndex >= days.Count
                || m_player.DailyRewardTags[dayIndex] == (int)SharedConst.REWARD_CLAIMED)
            {
                return MessageHandler.Reply(request, MessageId.GP_DAILYREWARD_RSP, ErrorCode.FAIL, null);
            }

            GpDailyRewardRsp rsp = new GpDailyRewardRsp();
            rsp.dailyRewardIndex = dayIndex;
            rsp.dailyRewardStr = days[dayIndex]["reward"];
            m_player.DailyRewardTags[dayIndex] = (int)SharedConst.REWARD_CLAIMED;
            Rewards.Pay(m_player, rsp.dailyRewardStr, req.characterId);

            List<Dictionary<string, string>> milestones = m_data.Rows(MILESTONE_BONUSES);
            for (int i = 0; i < milestones.Count && int.Parse(milestones[i]["day"]) <= m_player.CumulativeLoginCount; i++)
            {
                rsp.milestoneBonusIndex = i;
            }
            if (milestones.Count > 0 && int.Parse(milestones[rsp.milestoneBonusIndex]["day"]) <= m_player.CumulativeLoginCount
                && m_player.MilestoneBonusTags[rsp.milestoneBonusIndex] == (int)SharedConst.REWARD_UNCLAIMED)
            {
                rsp.milestoneBonusStr = milestones[rsp.milestoneBonusIndex]["reward"];
                m_player.MilestoneBonusTags[rsp.milestoneBonusIndex] = (int)SharedConst.REWARD_CLAIMED;
                Rewards.Pay(m_player, rsp.milestoneBonusStr, req.characterId);
            }

            MessageBody body = new MessageBody();
            body.gpDailyRewardRsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_DAILYREWARD_RSP, body);
        }
    }
}
