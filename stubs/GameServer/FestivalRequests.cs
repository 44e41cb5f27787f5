// Stands in for the game's server: the festival it announces while one runs (GP_FESTIVAL_RSP,
// pushed).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// The festivals are the rows of the server's table server/festivals (id, start, end, title,
    /// content); one runs from its start day to its end day, both included (UTC).
    /// </summary>
    public class FestivalRequests
    {
        private const string FESTIVALS = "server/festivals";

        private readonly PlayerState m_player;
        private readonly GameData m_data;
        private string m_announcedSession;

        public FestivalRequests(MessageHandler handler, PlayerState player, GameData data)
        {
            m_player = player;
            m_data = data;
            handler.Push(PushFestival);
        }

        /// <summary>
        /// GP_FESTIVAL_RSP, with the first user data of a session while a festival runs: the
        /// festival as FestivalMgr reads it (FestivalData in JSON).
        /// </summary>
        private Message PushFestival(Message request, Message reply)
        {
            if (request.head.message_id != MessageId.GP_USERDATA_REQ || m_announcedSession == m_player.SessionId)
            {
                return null;
            }
            foreach (Dictionary<string, string> row in m_data.Rows(FESTIVALS))
            {
                if (!Runs(row, MessageHandler.UnixNow()))
                {
                    continue;
                }
                m_announcedSession = m_player.SessionId;
                Dictionary<string, string> festival = new Dictionary<string, string>();
                festival["title"] = row["title"];
                festival["date"] = row["start"] + " - " + row["end"];
                festival["content"] = row["content"];
                GpFestivalRsp rsp = new GpFestivalRsp();
                rsp.code = JsonSerializer.Serialize(festival);
                MessageBody body = new MessageBody();
                body.gp_festival_rsp = rsp;
                return MessageHandler.Reply(request, MessageId.GP_FESTIVAL_RSP, body);
            }
            return null;
        }

        /// <summary>
        /// Whether the row's dates (start and end, yyyy-MM-dd, UTC) hold the day of the time now.
        /// </summary>
        public static bool Runs(Dictionary<string, string> row, int now)
        {
            DateTime day = DateTimeOffset.FromUnixTimeSeconds(now).UtcDateTime.Date;
            return day >= Day(row["start"]) && day <= Day(row["end"]);
        }

        private static DateTime Day(string date)
        {
            return DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
