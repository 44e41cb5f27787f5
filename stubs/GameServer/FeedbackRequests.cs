// Stands in for the game's server: the player's feedback (GP_FEEDBACK_REQ).
using System;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// The feedback is kept with the account that sent it and shown on the server's console.
    /// </summary>
    public class FeedbackRequests
    {
        private readonly PlayerState m_player;

        public FeedbackRequests(MessageHandler handler, PlayerState player)
        {
            m_player = player;
            handler.On(MessageId.GP_FEEDBACK_REQ, HandleFeedback);
        }

        /// <summary>
        /// GP_FEEDBACK_REQ: keeps the subject and the text; FAIL for feedback without a text.
        /// </summary>
        private Message HandleFeedback(Message request)
        {
            GpFeedbackReq req = request.body == null ? null : request.body.gpFeedbackReq;
            string content = req == null || req.content == null ? "" : req.content.Trim();
            if (content.Length == 0)
            {
                return MessageHandler.Reply(request, MessageId.GP_FEEDBACK_RSP, ErrorCode.FAIL, new MessageBody());
            }
            string feedback = req.subject + ": " + content;
            m_player.Feedback.Add(feedback);
            Console.WriteLine("   feedback from user " + m_player.UserId + " (" + req.deviceModel + ", " + req.version + "): " + feedback);
            return MessageHandler.Reply(request, MessageId.GP_FEEDBACK_RSP, new MessageBody());
        }
    }
}
