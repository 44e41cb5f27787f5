// Stands in for the game's server: the game messages it keeps for its players (GP_MESSAGE_RSP,
// pushed) and the items attached to them (GP_EMAIL_ITEM_REQ).
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// The server's messages are the rows of its table server/messages (time, type, title,
    /// content, expire, attachments as tid:stack pairs); a message's time names it.
    /// </summary>
    public class InboxRequests
    {
        private const string MESSAGES = "server/messages";

        private readonly PlayerState m_player;
        private readonly GameData m_data;

        public InboxRequests(MessageHandler handler, PlayerState player, GameData data)
        {
            m_player = player;
            m_data = data;
            handler.On(MessageId.GP_EMAIL_ITEM_REQ, HandleEmailItem);
            handler.Push(PushMessages);
        }

        /// <summary>
        /// GP_MESSAGE_RSP, with the first answer of a session that finds messages the player
        /// hasn't been sent: those messages, once.
        /// </summary>
        private Message PushMessages(Message request, Message reply)
        {
            GpGameMessageRsp rsp = new GpGameMessageRsp();
            foreach (Dictionary<string, string> row in m_data.Rows(MESSAGES))
            {
                int time = int.Parse(row["time"]);
                if (m_player.DeliveredMessages.Contains(time))
                {
                    continue;
                }
                m_player.DeliveredMessages.Add(time);
                GameMessage message = new GameMessage();
                message.time = time;
                message.type = (int)Enum.Parse(typeof(GameMessageType), row["type"]);
                message.title = row["title"];
                message.content = row["content"];
                message.expire_time = int.Parse(row["expire"]);
                message.attachments.AddRange(Attachments(row));
                rsp.game_messages.Add(message);
            }
            if (rsp.game_messages.Count == 0)
            {
                return null;
            }
            MessageBody body = new MessageBody();
            body.gp_message_rsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_MESSAGE_RSP, body);
        }

        /// <summary>
        /// GP_EMAIL_ITEM_REQ: the items attached to the message of the request's time go into the
        /// bag once; EXISTED when they were taken already, FAIL for a message without items or one
        /// the player wasn't sent.
        /// </summary>
        private Message HandleEmailItem(Message request)
        {
            GpEmailItemReq req = request.body == null ? null : request.body.gp_email_item_req;
            Dictionary<string, string> row = req == null ? null : m_data.Row(MESSAGES, "time", req.time.ToString());
            GpEmailItemRsp rsp = new GpEmailItemRsp();
            MessageBody body = new MessageBody();
            body.gp_email_item_rsp = rsp;
            if (row == null || !m_player.DeliveredMessages.Contains(req.time) || Attachments(row).Count == 0)
            {
                return MessageHandler.Reply(request, MessageId.GP_EMAIL_ITEM_RSP, ErrorCode.FAIL, body);
            }
            rsp.time = req.time;
            if (m_player.ClaimedMessages.Contains(req.time))
            {
                return MessageHandler.Reply(request, MessageId.GP_EMAIL_ITEM_RSP, ErrorCode.EXISTED, body);
            }

            m_player.ClaimedMessages.Add(req.time);
            AchievementData achievements = m_player.Achievements;
            foreach (ItemData item in Attachments(row))
            {
                m_player.AddItem(item.tid, item.stack);
                Dictionary<string, string> cfg = m_data.Row("chaos/item_cfg", "tid", item.tid.ToString());
                if (cfg != null && cfg["rarity"] != ItemRarity.COMMON.ToString())
                {
                    achievements.rarityItemCount += item.stack;
                }
                rsp.items.Add(item);
            }
            rsp.rarityItemCount = achievements.rarityItemCount;
            return MessageHandler.Reply(request, MessageId.GP_EMAIL_ITEM_RSP, body);
        }

        private static List<ItemData> Attachments(Dictionary<string, string> row)
        {
            List<ItemData> items = new List<ItemData>();
            string[] values = row["attachments"].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i + 1 < values.Length; i += 2)
            {
                ItemData item = new ItemData();
                item.tid = int.Parse(values[i]);
                item.stack = int.Parse(values[i + 1]);
                items.Add(item);
            }
            return items;
        }
    }
}
