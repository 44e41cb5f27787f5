// Stands in for the game's server: a fight's commit, answered with what the fight brought the
// player, from the opponent the server handed out (server/opponents) and the game's data.
using System;
using System.Collections.Generic;
using System.Globalization;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    public class FightRequests
    {
        private const int SECONDS_PER_DAY = 24 * 60 * 60;

        private readonly PlayerState m_player;
        private readonly GameData m_data;

        public FightRequests(MessageHandler handler, PlayerState player, GameData data)
        {
            m_player = player;
            m_data = data;
            handler.On(MessageId.GP_COMMIT_FIGHT_REQ, HandleCommitFight);
        }

        /// <summary>
        /// GP_COMMIT_FIGHT_REQ: the fight of the Aniform defender_character_id against the opponent
        /// last handed out. It keeps the HP the Aniform has left (not in a daily fight, fought with a
        /// lent Aniform) and counts the win or loss (PlayerState.CountFight). A win pays the
        /// opponent's baseXp and fame and its winRewards, a loss or surrender its loseRewards
        /// (Rewards' form); the Aniform goes up a level for each full level of experience
        /// (chaos/levels), with the new levels' skill points and the HP of its level
        /// (chaos/aniform_level_attributes). A win counts on the player's progress: pit fights won, the
        /// tournament round and the boss of the division; beating the division's last boss moves
        /// the player up to the next division that has an arena. A daily or challenge fight may be
        /// fought again a day later. The rank is S, A, B or C by the HP left after a win (C for a
        /// loss).
        /// </summary>
        private Message HandleCommitFight(Message request)
        {
            GpCommitFightReq req = request.body == null ? null : request.body.gp_commit_fight_req;
            CharacterData character = req == null ? null : m_player.Character(req.defender_character_id);
            // The commit ends the fight, as the game's FightMgr counts it: its revives, and the boosts used in it.
            m_player.ReviveCount = 0;
            if (character != null && character.buff != null)
            {
                character.buff.buffs.Clear();
            }
            if (character != null && m_player.FightOpponentUserId != 0)
            {
                return CommitPlayerFight(request, req, character);
            }
            Dictionary<string, string> row = m_data.Row(OpponentRequests.OPPONENTS, "id", m_player.FightOpponentId.ToString());
            if (character == null || row == null || req.attacker_character_id != m_player.FightOpponentId)
            {
                return MessageHandler.Reply(request, MessageId.GP_COMMIT_FIGHT_RSP, ErrorCode.CHARACTER_NOT_EXIST, null);
            }
            FightType type = OpponentRequests.TypeOf(row);
            if (type != FightType.DailyFight)
            {
                character.hp_value = Math.Max(0, req.hp_value);
            }

            bool won = req.result == FightResultType.WIN;
            m_player.CountFight(character, won);
            Reward reward = new Reward();
            reward.reason = RewardReason.NORMAL;
            if (won)
            {
                int xp = GameData.Int(row["baseXp"]);
                int fame = GameData.Int(row["fame"]);
                m_player.AddExp(character.character_id, xp);
                m_player.AddFame(fame);
                reward.entries.Add(Rewards.Entry(RewardType.REWARD_XP, xp));
                reward.entries.Add(Rewards.Entry(RewardType.REWARD_FAME, fame));
            }
            string rewards = won ? row["winRewards"] : row["loseRewards"];
            Rewards.Pay(m_player, rewards, character.character_id, reward);
            int level = character.level;
            int skillPoints = m_player.LevelUp(character, m_data.Rows("chaos/levels"));
            Dictionary<string, string> levelAttributes = m_data.Row("chaos/aniform_level_attributes", "level", character.level.ToString());
            if (character.level > level && levelAttributes != null)
            {
                // The new level's HP: the defense times its hpMultiplier, as the game's Formular.CaculateTotalHP has it.
                character.attributes.baseHp = (float)Math.Round(character.attributes.defense_f * float.Parse(levelAttributes["hpMultiplier"], CultureInfo.InvariantCulture));
            }
            if (skillPoints > 0)
            {
                reward.entries.Add(Rewards.Entry(RewardType.REWARD_SKILLPOINT, skillPoints));
            }

            int division = GameData.Int(row["classDivision"]);
            if (won)
            {
                CountWin(type, division);
            }
            if (type == FightType.DailyFight)
            {
                m_player.DailyFightTime = MessageHandler.UnixNow() + SECONDS_PER_DAY;
            }
            else if (type == FightType.ChallangeFight)
            {
                m_player.ChallangeFightTime = MessageHandler.UnixNow() + SECONDS_PER_DAY;
            }

            // The fight ends here, once all it brought is kept.
            m_player.FightOpponentId = 0;
            GpCommitFightRsp rsp = CommitRsp(req, type);
            rsp.rewards.Add(reward);
            return Reply(request, rsp);
        }

        /// <summary>
        /// The fight against another player's Aniform: the player's Aniform keeps the HP it has
        /// left, and the result counts on both Aniforms (the player's fought by hand, the other by
        /// the game) and as the player's win or loss (PlayerState.CountFight); nothing is paid. The other Aniform comes back, with its owner's social
        /// network id, for the game's friend list.
        /// </summary>
        private Message CommitPlayerFight(Message request, GpCommitFightReq req, CharacterData character)
        {
            PlayerState owner = m_player.Accounts.Find(a => a.UserId == m_player.FightOpponentUserId);
            CharacterData opponent = owner == null ? null : owner.Character(m_player.FightOpponentId);
            if (opponent == null || req.attacker_id != owner.UserId || req.attacker_character_id != opponent.character_id)
            {
                return MessageHandler.Reply(request, MessageId.GP_COMMIT_FIGHT_RSP, ErrorCode.CHARACTER_NOT_EXIST, null);
            }
            character.hp_value = Math.Max(0, req.hp_value);
            bool won = req.result == FightResultType.WIN;
            m_player.CountFight(character, won);
            if (won)
            {
                character.statistic.manual_statistic.victory_count++;
                opponent.statistic.ai_statistic.defeated_count++;
            }
            else
            {
                character.statistic.manual_statistic.defeated_count++;
                opponent.statistic.ai_statistic.victory_count++;
            }

            // The fight ends here, once it is counted.
            m_player.FightOpponentId = 0;
            m_player.FightOpponentUserId = 0;
            GpCommitFightRsp rsp = CommitRsp(req, (FightType)req.fight_type);
            rsp.friendCharacterDesc = FriendRequests.Desc(owner, opponent);
            foreach (SocialNetworkType type in Enum.GetValues(typeof(SocialNetworkType)))
            {
                if (string.IsNullOrEmpty(rsp.friendOpenId))
                {
                    rsp.friendOpenId = owner.SocialId(type);
                }
            }
            return Reply(request, rsp);
        }

        /// <summary>
        /// The answer to a committed fight of that type: the player's data as it is now, and the
        /// fight's result and rank.
        /// </summary>
        private GpCommitFightRsp CommitRsp(GpCommitFightReq req, FightType type)
        {
            GpCommitFightRsp rsp = new GpCommitFightRsp();
            rsp.updated_user_data = m_player.BuildUserData();
            rsp.character_exts.AddRange(m_player.BuildCharacterExts(m_data.Rows("chaos/levels")));
            rsp.result = req.result;
            rsp.fightType = type;
            rsp.attacker_id = req.attacker_id;
            rsp.rank = (int)(req.result == FightResultType.WIN ? Rank(req.hp_value, req.total_hp_value) : FightRank.C);
            return rsp;
        }

        private static Message Reply(Message request, GpCommitFightRsp rsp)
        {
            MessageBody body = new MessageBody();
            body.gp_commit_fight_rsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_COMMIT_FIGHT_RSP, body);
        }

        private void CountWin(FightType type, int division)
        {
            if (type == FightType.PitFight)
            {
                m_player.PitFightWinCount++;
            }
            else if (type == FightType.Tournament)
            {
                Count(m_player.TournamentFight, division);
            }
            else if (type == FightType.BossFight)
            {
                int beaten = Count(m_player.BossFight, division);
                int bosses = m_data.Rows(OpponentRequests.OPPONENTS).FindAll(r => OpponentRequests.TypeOf(r) == FightType.BossFight
                    && GameData.Int(r["classDivision"]) == division).Count;
                if (beaten == bosses && division == m_player.ClassDivision && division + 1 < m_data.Rows("chaos/arenas_cfg").Count)
                {
                    m_player.PromoteClassDivision();
                }
            }
        }

        /// <summary>
        /// One more win in the division's entry of the progress list; answers the new count.
        /// </summary>
        private static int Count(List<int> progress, int division)
        {
            while (progress.Count <= division)
            {
                progress.Add(0);
            }
            return ++progress[division];
        }

        private static FightRank Rank(int hp, int totalHp)
        {
            float left = totalHp > 0 ? (float)hp / totalHp : 0f;
            return left >= 0.9f ? FightRank.S : left >= 0.6f ? FightRank.A : left >= 0.3f ? FightRank.B : FightRank.C;
        }
    }
}
