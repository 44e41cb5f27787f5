// Stands in for the game's server: which of a social network's friends are players it keeps
// (GP_FRIEND_JUDGE_REQ).
using System.Collections.Generic;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    public class FriendRequests
    {
        private readonly PlayerState m_player;

        public FriendRequests(MessageHandler handler, PlayerState player)
        {
            m_player = player;
            handler.On(MessageId.GP_FRIEND_JUDGE_REQ, HandleFriendJudge);
        }

        /// <summary>
        /// GP_FRIEND_JUDGE_REQ: of the request's social network ids, those bound to another account
        /// this server keeps, each with that player's first Aniform.
        /// </summary>
        private Message HandleFriendJudge(Message request)
        {
            GpFriendJudgeReq req = request.body == null ? null : request.body.gp_friend_judge_req;
            GpFriendJudgeRsp rsp = new GpFriendJudgeRsp();
            if (req != null)
            {
                rsp.socialType = req.socialType;
                foreach (PlayerState account in m_player.Accounts.FindAll(a => a != m_player))
                {
                    string snId = account.SocialId(req.socialType);
                    if (snId != null && req.sn_number.Contains(snId) && account.Characters.Count > 0)
                    {
                        FriendItem friend = new FriendItem();
                        friend.openId = snId;
                        friend.userId = account.UserId;
                        friend.character = Desc(account, account.Characters[0]);
                        rsp.friends.Add(friend);
                    }
                }
            }
            MessageBody body = new MessageBody();
            body.gp_friend_judge_rsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_FRIEND_JUDGE_RSP, body);
        }

        /// <summary>
        /// The player's character as other players see it.
        /// </summary>
        public static CharacterDesc Desc(PlayerState player, CharacterData character)
        {
            CharacterDesc desc = new CharacterDesc();
            desc.user_id = player.UserId;
            desc.user_name = player.UserName;
            desc.character_id = character.character_id;
            desc.index = character.index;
            desc.level = character.level;
            desc.name = character.name;
            desc.icon = player.Icon;
            desc.skin = character.skin;
            desc.class_division = character.class_division;
            desc.elementType = character.elementType;
            desc.attributes = character.attributes;
            desc.statistic = character.statistic;
            desc.score = character.leaderBoardInfo == null ? 0 : character.leaderBoardInfo.score;
            return desc;
        }
    }
}
