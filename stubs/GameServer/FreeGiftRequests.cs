// Stands in for the game's server: the free gifts it hands while their dates run
// (GP_FREEGIFT_RSP, pushed).
using System.Collections.Generic;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// The free gifts are the rows of the server's table server/free_gifts (id, start, end,
    /// reward); each is given once to a player who comes for the daily reward while it runs.
    /// </summary>
    public class FreeGiftRequests
    {
        private const string FREE_GIFTS = "server/free_gifts";

        private readonly PlayerState m_player;
        private readonly GameData m_data;

        public FreeGiftRequests(MessageHandler handler, PlayerState player, GameData data)
        {
            m_player = player;
            m_data = data;
            handler.Push(PushFreeGift);
        }

        /// <summary>
        /// GP_FREEGIFT_RSP, with the answer to a daily reward claim: the running gifts the player
        /// hasn't had are paid, and the player as they leave them is sent.
        /// </summary>
        private Message PushFreeGift(Message request, Message reply)
        {
            if (request.head.message_id != MessageId.GP_DAILYREWARD_REQ)
            {
                return null;
            }
            GpDailyRewardReq claim = request.body == null ? null : request.body.gpDailyRewardReq;
            bool given = false;
            foreach (Dictionary<string, string> row in m_data.Rows(FREE_GIFTS))
            {
                int id = int.Parse(row["id"]);
                if (m_player.FreeGifts.Contains(id) || !FestivalRequests.Runs(row, MessageHandler.UnixNow()))
                {
                    continue;
                }
                m_player.FreeGifts.Add(id);
                Rewards.Pay(m_player, row["reward"], claim == null ? 0 : claim.characterId);
                given = true;
            }
            if (!given)
            {
                return null;
            }
            GpFreeGiftRsp rsp = new GpFreeGiftRsp();
            rsp.userData = m_player.BuildUserData();
            MessageBody body = new MessageBody();
            body.gpFreeGiftRsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_FREEGIFT_RSP, body);
        }
    }
}
