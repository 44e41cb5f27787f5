// Stands in for the game's server: the player's tutorial and event flags, which the game sends
// whole whenever one changes and reads back from the user data.
using System.Collections.Generic;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    public class FlagRequests
    {
        private readonly PlayerState m_player;

        public FlagRequests(MessageHandler handler, PlayerState player)
        {
            m_player = player;
            handler.On(MessageId.GP_USER_EVENT_FLAG_REQ, HandleEventFlags);
            handler.On(MessageId.GP_USER_TUTORIAL_FLAG_REQ, HandleTutorialFlags);
        }

        /// <summary>
        /// GP_USER_EVENT_FLAG_REQ: the event flags (TutorialEventFlag bits) are kept as sent.
        /// </summary>
        private Message HandleEventFlags(Message request)
        {
            GpUserEventFlagReq req = request.body == null ? null : request.body.gp_user_event_flag_req;
            return Keep(request, req == null ? null : req.flags, m_player.EventFlags, MessageId.GP_USER_EVENT_FLAG_RSP);
        }

        /// <summary>
        /// GP_USER_TUTORIAL_FLAG_REQ: the tutorial flags (ScriptMark bits) are kept as sent.
        /// </summary>
        private Message HandleTutorialFlags(Message request)
        {
            GpUserTutorialFlagReq req = request.body == null ? null : request.body.gp_user_tutorial_flag_req;
            return Keep(request, req == null ? null : req.flags, m_player.TutorialFlags, MessageId.GP_USER_TUTORIAL_FLAG_RSP);
        }

        private Message Keep(Message request, List<int> flags, List<int> kept, MessageId response)
        {
            if (flags != null)
            {
                kept.Clear();
                kept.AddRange(flags);
            }
            return MessageHandler.Reply(request, response, null);
        }
    }
}
