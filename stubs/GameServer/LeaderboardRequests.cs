// Stands in for the game's server: the jockey and Aniform leaderboards
// (GP_LEADERBOARD_JOCKEY_REQ, GP_LEADERBOARD_ANIFORM_REQ).
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// The server ranks the players it knows: the accounts it keeps (the player among them) and the
    /// opponents of its table server/opponents (userName, icon, index, skin, family, given, fame,
    /// levelOffset, power), highest first. The measure is the request's condition, by the ids the
    /// game's LeaderboardCondition lists: a jockey's fame (0) or number of Aniforms (1), an
    /// Aniform's level (0) or strength (1). An opponent's level is 1 + its levelOffset and its
    /// strength its power.
    /// </summary>
    public class LeaderboardRequests
    {
        private const string OPPONENTS = "server/opponents";
        private const int WORLD_ROWS = 20;      // a world board of more is cut, as the panels read it
        private const int TOP_ROWS = 10;        // (JockeyListGlobalPanel): the top ten, a gap row
        private const int AROUND_ROWS = 10;     // and the rows around the player

        private readonly PlayerState m_player;
        private readonly GameData m_data;

        public LeaderboardRequests(MessageHandler handler, PlayerState player, GameData data)
        {
            m_player = player;
            m_data = data;
            handler.On(MessageId.GP_LEADERBOARD_JOCKEY_REQ, HandleJockeys);
            handler.On(MessageId.GP_LEADERBOARD_ANIFORM_REQ, HandleAniforms);
        }

        /// <summary>
        /// GP_LEADERBOARD_JOCKEY_REQ: the world's jockeys (World), and the request's friends with
        /// the player, ranked among themselves.
        /// </summary>
        private Message HandleJockeys(Message request)
        {
            GpLeaderboardJockeyReq req = request.body == null ? null : request.body.gpLeaderboardJockeyReq;
            if (req == null)
            {
                return MessageHandler.Error(request, ErrorCode.FAIL);
            }
            List<JockeyLeaderboardDesc> all = new List<JockeyLeaderboardDesc>();
            foreach (PlayerState player in m_player.Accounts)
            {
                all.Add(Jockey(player.UserId, player.UserName, player.Icon,
                    req.condition == 0 ? player.BuildUserData().famePoint : player.Characters.Count));
            }
            foreach (Dictionary<string, string> row in m_data.Rows(OPPONENTS))
            {
                all.Add(Jockey(Field(row, "id"), row["userName"], Field(row, "icon"), req.condition == 0 ? Field(row, "fame") : 1));
            }
            List<JockeyLeaderboardDesc> friends = all.FindAll(j => j.userId == m_player.UserId || req.friendUserIds.Contains(j.userId));

            GpLeaderboardJockeyRsp rsp = new GpLeaderboardJockeyRsp();
            rsp.condition = req.condition;
            rsp.worldLeaderboards.AddRange(World(Ranked(all, j => j.value, (j, rank) => j.rank = rank), j => j.userId == m_player.UserId, Jockey(0, "", 0, 0)));
            rsp.friendsLeaderboards.AddRange(Ranked(friends.ConvertAll(Copy), j => j.value, (j, rank) => j.rank = rank));
            rsp.totalNumberInWorld = all.Count;
            rsp.totalNumberInFriends = friends.Count;
            MessageBody body = new MessageBody();
            body.gpLeaderboardJockeyRsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_LEADERBOARD_JOCKEY_RSP, body);
        }

        /// <summary>
        /// GP_LEADERBOARD_ANIFORM_REQ: the world's Aniforms (of the request's kind when it names one;
        /// World), and those of the request's friends and the player, ranked among themselves.
        /// </summary>
        private Message HandleAniforms(Message request)
        {
            GpLeaderboardAniformReq req = request.body == null ? null : request.body.gpLeaderboardAniformReq;
            if (req == null)
            {
                return MessageHandler.Error(request, ErrorCode.FAIL);
            }
            List<AniformLeaderboardDesc> all = new List<AniformLeaderboardDesc>();
            foreach (PlayerState player in m_player.Accounts)
            {
                foreach (CharacterData character in player.Characters)
                {
                    int value = req.condition == 0 ? character.level : (int)character.attributes.strength_f;
                    all.Add(Aniform(FriendRequests.Desc(player, character), value));
                }
            }
            foreach (Dictionary<string, string> row in m_data.Rows(OPPONENTS))
            {
                CharacterDesc desc = new CharacterDesc();
                desc.user_id = Field(row, "id");
                desc.user_name = row["userName"];
                desc.character_id = Field(row, "id");
                desc.index = Field(row, "index");
                desc.level = Math.Max(1, 1 + Field(row, "levelOffset"));
                desc.name = (Field(row, "family") << 16) | Field(row, "given");
                desc.icon = Field(row, "icon");
                desc.skin = Field(row, "skin");
                all.Add(Aniform(desc, req.condition == 0 ? desc.level : Field(row, "power")));
            }
            if (req.characterIndexSpecified)
            {
                all = all.FindAll(a => a.characterDesc.index == req.characterIndex);
            }
            List<AniformLeaderboardDesc> friends = all.FindAll(a => a.characterDesc.user_id == m_player.UserId || req.friendUserIds.Contains(a.characterDesc.user_id));

            GpLeaderboardAniformRsp rsp = new GpLeaderboardAniformRsp();
            rsp.condition = req.condition;
            if (req.characterIndexSpecified)
            {
                rsp.characterIndex = req.characterIndex;
            }
            rsp.worldLeaderboards.AddRange(World(Ranked(all, a => a.value, (a, rank) => a.rank = rank), a => a.characterDesc.user_id == m_player.UserId, new AniformLeaderboardDesc()));
            rsp.friendsLeaderboards.AddRange(Ranked(friends.ConvertAll(a => Aniform(a.characterDesc, a.value)), a => a.value, (a, rank) => a.rank = rank));
            rsp.totalNumberInWorld = all.Count;
            rsp.totalNumberInFriends = friends.Count;
            MessageBody body = new MessageBody();
            body.gpLeaderboardAniformRsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_LEADERBOARD_ANIFORM_RSP, body);
        }

        /// <summary>
        /// The rows by value, highest first (ties in the order given), numbered from 1.
        /// </summary>
        private static List<T> Ranked<T>(List<T> rows, Func<T, int> value, Action<T, int> setRank)
        {
            List<T> ranked = new List<T>(rows);
            for (int i = 1; i < ranked.Count; i++)
            {
                for (int j = i; j > 0 && value(ranked[j]) > value(ranked[j - 1]); j--)
                {
                    T moved = ranked[j];
                    ranked[j] = ranked[j - 1];
                    ranked[j - 1] = moved;
                }
            }
            for (int i = 0; i < ranked.Count; i++)
            {
                setRank(ranked[i], i + 1);
            }
            return ranked;
        }

        /// <summary>
        /// The ranked world board as the global panels show it: whole up to WORLD_ROWS rows, else the
        /// TOP_ROWS first, the gap row (a blank the panels skip) and AROUND_ROWS around the player's
        /// first row (mine).
        /// </summary>
        private static List<T> World<T>(List<T> ranked, Predicate<T> mine, T gap)
        {
            if (ranked.Count <= WORLD_ROWS)
            {
                return ranked;
            }
            int around = Math.Max(TOP_ROWS, Math.Min(ranked.FindIndex(mine) - AROUND_ROWS / 2, ranked.Count - AROUND_ROWS));
            List<T> world = ranked.GetRange(0, TOP_ROWS);
            world.Add(gap);
            world.AddRange(ranked.GetRange(around, AROUND_ROWS));
            return world;
        }

        private static JockeyLeaderboardDesc Jockey(int userId, string name, int icon, int value)
        {
            JockeyLeaderboardDesc jockey = new JockeyLeaderboardDesc();
            jockey.userId = userId;
            jockey.name = name;
            jockey.icon = icon;
            jockey.value = value;
            // EldaNor writes this message's optional fields by their own Specified flags.
            jockey.userIdSpecified = true;
            jockey.valueSpecified = true;
            jockey.rankSpecified = true;
            return jockey;
        }

        private static JockeyLeaderboardDesc Copy(JockeyLeaderboardDesc j)
        {
            return Jockey(j.userId, j.name, j.icon, j.value);
        }

        private static AniformLeaderboardDesc Aniform(CharacterDesc desc, int value)
        {
            AniformLeaderboardDesc aniform = new AniformLeaderboardDesc();
            aniform.characterDesc = desc;
            aniform.value = value;
            return aniform;
        }

        private static int Field(Dictionary<string, string> row, string column)
        {
            string text;
            int value;
            return row.TryGetValue(column, out text) && int.TryParse(text, out value) ? value : 0;
        }
    }
}
