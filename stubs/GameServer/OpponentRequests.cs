// Stands in for the game's server: the opponents a player may fight, the arena lists, one
// opponent's fight data and the practice fight's opponent, made from the server's table of opponents (server/opponents) scaled to
// the player's Aniform, with the Aniforms' elements of the game's chaos/monster_config.
using System;
using System.Collections.Generic;
using System.Globalization;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// An opponent row (id, fightType, classDivision, the trainer's userName and icon, the Aniform
    /// index and skin, the family and given name numbers, levelOffset, power, arena, baseXp, fame,
    /// costSoftCurrency, winRewards, loseRewards) fights at the level of the player's Aniform plus
    /// levelOffset (at least 1), with power percent of its strength, defense, agility and HP. The
    /// trainers are the server's, not players: user id 0.
    /// </summary>
    public class OpponentRequests
    {
        public const string OPPONENTS = "server/opponents";

        private readonly PlayerState m_player;
        private readonly GameData m_data;

        public OpponentRequests(MessageHandler handler, PlayerState player, GameData data)
        {
            m_player = player;
            m_data = data;
            handler.On(MessageId.GP_NEW_LIST_CHARACTER_REQ, HandleNewListCharacter);
            handler.On(MessageId.GP_CHARACTER_DATA_REQ, HandleCharacterData);
            handler.On(MessageId.GP_TUTORIAL_DATA_REQ, HandleTutorialData);
        }

        /// <summary>
        /// GP_NEW_LIST_CHARACTER_REQ: the opponents of every class division, a locked arena's too
        /// (each arena counts its division's, SceneItem), each in the list of its fight type, in the
        /// table's order, scaled to the Aniform character_id.
        /// </summary>
        private Message HandleNewListCharacter(Message request)
        {
            GpNewListCharacterReq req = request.body == null ? null : request.body.gp_new_list_character_req;
            CharacterData character = req == null ? null : m_player.Character(req.character_id);
            if (character == null)
            {
                return MessageHandler.Reply(request, MessageId.GP_NEW_LIST_CHARACTER_RSP, ErrorCode.CHARACTER_NOT_EXIST, null);
            }

            GpNewListCharacterRsp rsp = new GpNewListCharacterRsp();
            foreach (Dictionary<string, string> row in m_data.Rows(OPPONENTS))
            {
                CharacterDesc desc = Desc(row, character);
                switch (TypeOf(row))
                {
                    case FightType.PitFight: rsp.pit_fight_characters.Add(desc); break;
                    case FightType.DailyFight: rsp.daily_fight_characters.Add(desc); break;
                    case FightType.Tournament: rsp.tournament_characters.Add(desc); break;
                    case FightType.BossFight: rsp.boss_fight_characters.Add(desc); break;
                    case FightType.ChallangeFight: rsp.challangeFightCharacters.Add(desc); break;
                }
            }
            MessageBody body = new MessageBody();
            body.gp_new_list_character_rsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_NEW_LIST_CHARACTER_RSP, body);
        }

        /// <summary>
        /// GP_CHARACTER_DATA_REQ: the opponent character_index for the player's Aniform
        /// selfCharacterId, which the player pays the opponent's costSoftCurrency for; it is the
        /// opponent of the fight the player commits next. In a daily fight the player fights with
        /// the lent Aniform my_character_index (the daily list's second entry).
        /// </summary>
        private Message HandleCharacterData(Message request)
        {
            GpCharacterDataReq req = request.body == null ? null : request.body.gp_character_data_req;
            if (req != null && req.user_id != 0)
            {
                return HandlePlayerCharacterData(request, req);
            }
            CharacterData character = req == null ? null : m_player.Character(req.selfCharacterId);
            Dictionary<string, string> row = req == null ? null : m_data.Row(OPPONENTS, "id", req.character_index.ToString(CultureInfo.InvariantCulture));
            if (character == null || row == null || GameData.Int(row["classDivision"]) > m_player.ClassDivision)
            {
                return MessageHandler.Reply(request, MessageId.GP_CHARACTER_DATA_RSP, ErrorCode.CHARACTER_NOT_EXIST, null);
            }
            if (!m_player.Spend(ResourceType.SOFT_CURRENCY, GameData.Int(row["costSoftCurrency"])))
            {
                return MessageHandler.Reply(request, MessageId.GP_CHARACTER_DATA_RSP, ErrorCode.RESOURCE_NOT_ENOUGH, null);
            }
            m_player.FightOpponentId = GameData.Int(row["id"]);

            Dictionary<string, string> lent = req.my_character_index == req.selfCharacterId ? null
                : m_data.Row(OPPONENTS, "id", req.my_character_index.ToString(CultureInfo.InvariantCulture));
            return CharacterDataReply(request, Data(row, character), lent == null ? character : Data(lent, character));
        }

        /// <summary>
        /// GP_CHARACTER_DATA_REQ for another player's Aniform (user_id, character_index), as a
        /// friend of the friend list is: the fight costs nothing, and that Aniform is the opponent
        /// of the fight the player commits next.
        /// </summary>
        private Message HandlePlayerCharacterData(Message request, GpCharacterDataReq req)
        {
            PlayerState owner = m_player.Accounts.Find(a => a != m_player && a.UserId == req.user_id);
            CharacterData opponent = owner == null ? null : owner.Character(req.character_index);
            CharacterData character = m_player.Character(req.selfCharacterId);
            if (opponent == null || character == null)
            {
                return MessageHandler.Reply(request, MessageId.GP_CHARACTER_DATA_RSP, ErrorCode.CHARACTER_NOT_EXIST, null);
            }
            m_player.FightOpponentId = opponent.character_id;
            m_player.FightOpponentUserId = owner.UserId;

            return CharacterDataReply(request, opponent, character);
        }

        /// <summary>
        /// The answer to GP_CHARACTER_DATA_REQ: the opponent, the Aniform the player fights with,
        /// and the player's resources left.
        /// </summary>
        private Message CharacterDataReply(Message request, CharacterData opponent, CharacterData mine)
        {
            GpCharacterDataRsp rsp = new GpCharacterDataRsp();
            rsp.character_data = opponent;
            rsp.my_character_data = mine;
            for (int i = 0; i < (int)ResourceType.COUNT; i++)
            {
                rsp.resources.Add(m_player.Resource((ResourceType)i));
            }
            MessageBody body = new MessageBody();
            body.gp_character_data_rsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_CHARACTER_DATA_RSP, body);
        }

        /// <summary>
        /// GP_TUTORIAL_DATA_REQ: the practice fight's opponent (the Tutorial row) for the player's
        /// first Aniform; it is the opponent of the fight the player commits next.
        /// </summary>
        private Message HandleTutorialData(Message request)
        {
            Dictionary<string, string> row = m_data.Row(OPPONENTS, "fightType", FightType.Tutorial.ToString());
            if (row == null || m_player.Characters.Count == 0)
            {
                return MessageHandler.Reply(request, MessageId.GP_TUTORIAL_DATA_RSP, ErrorCode.CHARACTER_NOT_EXIST, null);
            }
            m_player.FightOpponentId = GameData.Int(row["id"]);

            GpTutorialDataRsp rsp = new GpTutorialDataRsp();
            rsp.tutorialData = Data(row, m_player.Characters[0]);
            rsp.tutorialDesc = Desc(row, m_player.Characters[0]);
            MessageBody body = new MessageBody();
            body.gpToturialDataRsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_TUTORIAL_DATA_RSP, body);
        }

        public static FightType TypeOf(Dictionary<string, string> row)
        {
            return (FightType)Enum.Parse(typeof(FightType), row["fightType"]);
        }

        /// <summary>
        /// The opponent as the arena lists show it.
        /// </summary>
        public CharacterDesc Desc(Dictionary<string, string> row, CharacterData character)
        {
            CharacterDesc desc = new CharacterDesc();
            desc.user_id = 0;
            desc.user_name = row["userName"];
            desc.character_id = GameData.Int(row["id"]);
            desc.index = GameData.Int(row["index"]);
            desc.level = Level(row, character);
            desc.name = (GameData.Int(row["family"]) << 16) | GameData.Int(row["given"]);
            desc.attributes = Attributes(row, character);
            desc.icon = GameData.Int(row["icon"]);
            desc.statistic = PlayerState.NewStatistic();
            desc.skin = GameData.Int(row["skin"]);
            desc.class_division = GameData.Int(row["classDivision"]);
            desc.fight_type = (int)TypeOf(row);
            desc.elementType = Element(desc.index);
            desc.arena = GameData.Int(row["arena"]);
            desc.baseXp = GameData.Int(row["baseXp"]);
            desc.fame = GameData.Int(row["fame"]);
            desc.costSoftCurrency = GameData.Int(row["costSoftCurrency"]);
            return desc;
        }

        /// <summary>
        /// The opponent as it fights.
        /// </summary>
        public CharacterData Data(Dictionary<string, string> row, CharacterData character)
        {
            AniformLeaderboardData leaderboard = new AniformLeaderboardData();
            leaderboard.baseLeaderBoardData = new BaseLeaderboardData();

            CharacterData data = new CharacterData();
            data.character_id = GameData.Int(row["id"]);
            data.index = GameData.Int(row["index"]);
            data.skin = GameData.Int(row["skin"]);
            data.name = (GameData.Int(row["family"]) << 16) | GameData.Int(row["given"]);
            data.level = Level(row, character);
            data.attributes = Attributes(row, character);
            data.hp_value = (int)data.attributes.baseHp;
            data.statistic = PlayerState.NewStatistic();
            data.limit = new CharacterLimitationData();
            data.class_division = GameData.Int(row["classDivision"]);
            data.elementType = Element(data.index);
            data.leaderBoardInfo = leaderboard;
            data.skillTreeData = new SkillTreeData();
            return data;
        }

        private static int Level(Dictionary<string, string> row, CharacterData character)
        {
            return Math.Max(1, character.level + GameData.Int(row["levelOffset"]));
        }

        private static CharacterAttributesData Attributes(Dictionary<string, string> row, CharacterData character)
        {
            float power = GameData.Int(row["power"]) / 100f;
            CharacterAttributesData attributes = new CharacterAttributesData();
            attributes.strength_f = character.attributes.strength_f * power;
            attributes.defense_f = character.attributes.defense_f * power;
            attributes.agility_f = character.attributes.agility_f * power;
            attributes.baseHp = character.attributes.baseHp * power;
            return attributes;
        }

        private ElementType Element(int index)
        {
            string element = m_data.Asset("chaos/monster_config").RootElement.GetProperty("characters")[index].GetProperty("element").GetString();
            return (ElementType)Enum.Parse(typeof(ElementType), element);
        }
    }
}
