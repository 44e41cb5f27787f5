// Stands in for the game's server: achievements marked seen (GP_ACHIEVEMENT_TAG_REQ) and their
// rewards (Gp_ACHIEVEMENT_REWARD_REQ).
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// An achievement is a row of chaos/achievement_cfg (id, conditions, relativeNumber, reward); it
    /// is reached when the player's count for its condition is at least the last number of
    /// relativeNumber, as AchievementInfo counts it. The player's marks are bits of
    /// AchievementData's tag lists, 31 to an int (AchievementInfo.CheckTags).
    /// </summary>
    public class AchievementRequests
    {
        private const string ACHIEVEMENTS = "chaos/achievement_cfg";
        private const int TAG_BITS = 31;
        private const int TOP_LEVEL = 50;

        private readonly PlayerState m_player;
        private readonly GameData m_data;

        public AchievementRequests(MessageHandler handler, PlayerState player, GameData data)
        {
            m_player = player;
            m_data = data;
            handler.On(MessageId.GP_ACHIEVEMENT_TAG_REQ, HandleTag);
            handler.On(MessageId.Gp_ACHIEVEMENT_REWARD_REQ, HandleReward);
        }

        /// <summary>
        /// GP_ACHIEVEMENT_TAG_REQ: the request's achievements that the player has reached are
        /// marked seen (and synced, when the request says so); the answer holds all the marks.
        /// </summary>
        private Message HandleTag(Message request)
        {
            GpAchievementTagReq req = request.body == null ? null : request.body.gpAchievementTagReq;
            if (req == null)
            {
                return MessageHandler.Error(request, ErrorCode.FAIL);
            }
            AchievementData achievements = m_player.Achievements;
            UserData user = m_player.BuildUserData();
            foreach (int id in req.achievementIds)
            {
                Dictionary<string, string> row = m_data.Row(ACHIEVEMENTS, "id", id.ToString());
                if (row != null && Reached(row, user))
                {
                    SetTag(achievements.achievementTag, id);
                    if (req.sync)
                    {
                        SetTag(achievements.achievementSyncTag, id);
                    }
                }
            }

            GpAchievementTagRsp rsp = new GpAchievementTagRsp();
            rsp.achievementTag.AddRange(achievements.achievementTag);
            rsp.achievementSyncTag.AddRange(achievements.achievementSyncTag);
            MessageBody body = new MessageBody();
            body.gpAchievementTagRsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_ACHIEVEMENT_TAG_RSP, body);
        }

        /// <summary>
        /// Gp_ACHIEVEMENT_REWARD_REQ: pays a reached achievement's reward once, its cup counted
        /// among the player's cups; EXISTED when it is paid already, an ERROR when it isn't
        /// reached. The answer carries the player as the payment left it.
        /// </summary>
        private Message HandleReward(Message request)
        {
            GpAchievementRewardReq req = request.body == null ? null : request.body.gpAchievementRewardReq;
            AchievementData achievements = m_player.Achievements;
            if (req != null && HasTag(achievements.achievementRewardTag, req.achievementId))
            {
                return MessageHandler.Reply(request, MessageId.Gp_ACHIEVEMENT_REWARD_RSP, ErrorCode.EXISTED, null);
            }
            Dictionary<string, string> row = req == null ? null : m_data.Row(ACHIEVEMENTS, "id", req.achievementId.ToString());
            if (row == null || !Reached(row, m_player.BuildUserData()))
            {
                return MessageHandler.Error(request, ErrorCode.FAIL);
            }

            SetTag(achievements.achievementTag, req.achievementId);
            SetTag(achievements.achievementRewardTag, req.achievementId);
            Rewards.Pay(m_player, row["reward"], 0);
            GpAchievementRewardRsp rsp = new GpAchievementRewardRsp();
            foreach (string reward in row["reward"].Split('#'))
            {
                string[] values = reward.Split(';');
                if (values[0] == "Cup")
                {
                    rsp.cupType = int.Parse(values[1]);
                    rsp.cupCount = AddCup((Cup)rsp.cupType);
                }
            }

            UserData user = m_player.BuildUserData();
            rsp.achievementId = req.achievementId;
            rsp.achievementReardTags.AddRange(achievements.achievementRewardTag);
            rsp.currency = user.resources[(int)ResourceType.SOFT_CURRENCY];
            rsp.allCurrency = user.resourceStatistic.resourcesAll[(int)ResourceType.SOFT_CURRENCY];
            rsp.items.AddRange(user.items);
            rsp.userData = user;
            MessageBody body = new MessageBody();
            body.gpAchievementRewardRsp = rsp;
            return MessageHandler.Reply(request, MessageId.Gp_ACHIEVEMENT_REWARD_RSP, body);
        }

        private int AddCup(Cup cup)
        {
            AchievementData achievements = m_player.Achievements;
            switch (cup)
            {
                case Cup.Golden:
                    return ++achievements.goldenCount;
                case Cup.Silver:
                    return ++achievements.silverCount;
                default:
                    return ++achievements.cuprumCup;
            }
        }

        private static bool Reached(Dictionary<string, string> row, UserData user)
        {
            string[] numbers = row["relativeNumber"].Split(';');
            int target = int.Parse(numbers[numbers.Length - 1]);
            return Count((AchievementConditions)Enum.Parse(typeof(AchievementConditions), row["conditions"]), user) >= target;
        }

        /// <summary>
        /// The player's count for a condition, from what this server keeps of the player; 0 for a
        /// condition it keeps nothing of.
        /// </summary>
        private static int Count(AchievementConditions condition, UserData user)
        {
            AchievementData achievements = user.achievementData;
            switch (condition)
            {
                case AchievementConditions.AccumulateWin:
                    return achievements.totalWinCount;
                case AchievementConditions.AccumulateLose:
                    return achievements.totalLoseCount;
                case AchievementConditions.SuccessionWin:
                    return (int)user.leaderBoardInfo.baseLeaderBoardData.longestWinStreak;
                case AchievementConditions.EjectAniform:
                    return achievements.delecteCharacterCount;
                case AchievementConditions.MonsterLevel:
                    return user.characters.FindAll(c => c.level == TOP_LEVEL).Count;
                case AchievementConditions.AniformKind:
                    HashSet<int> kinds = new HashSet<int>();
                    user.characters.ForEach(c => kinds.Add(c.index));
                    return kinds.Count;
                default:
                    return 0;
            }
        }

        private static bool HasTag(List<int> tags, int id)
        {
            return id / TAG_BITS < tags.Count && (tags[id / TAG_BITS] & (1 << (id % TAG_BITS))) != 0;
        }

        private static void SetTag(List<int> tags, int id)
        {
            while (tags.Count <= id / TAG_BITS)
            {
                tags.Add(0);
            }
            tags[id / TAG_BITS] |= 1 << (id % TAG_BITS);
        }
    }
}
