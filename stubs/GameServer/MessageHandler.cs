// Stands in for the game's server: where each request message is answered, from the request, the
// state of the account whose session it comes from and the data. Each job's requests are answered
// by a class of its own, made for each account, which registers its handlers here with On.
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// Every answer is one Message whose head carries the response's MessageId, error_code set
    /// explicitly (the game reads an absent code as SERVER_ERROR) and the request's sid echoed.
    /// A request this server doesn't know, or can't read, gets an ERROR message instead. Messages
    /// the server pushes unasked (Push) follow the answer in its package. The version check and the
    /// login are answered for anyone; any other request only in the session of an account the
    /// server keeps (SESSION_INVALID else), by that account's own MessageHandler.
    /// </summary>
    public class MessageHandler
    {
        private readonly Dictionary<MessageId, Func<Message, Message>> m_handlers = new Dictionary<MessageId, Func<Message, Message>>();
        private readonly List<Func<Message, Message, Message>> m_pushes = new List<Func<Message, Message, Message>>();
        private readonly Dictionary<PlayerState, MessageHandler> m_accountHandlers = new Dictionary<PlayerState, MessageHandler>();
        private readonly PlayerState m_player;
        private readonly GameData m_data;

        /// <summary>
        /// A newer game version the version check offers, or null.
        /// </summary>
        public GameUpdate Update { get; set; }

        /// <summary>
        /// The server whose first account is player (PlayerState.NewAccount).
        /// </summary>
        public MessageHandler(PlayerState player, string dataDir)
        {
            m_player = player;
            m_data = new GameData(dataDir);
            On(MessageId.VERSION_REQ, HandleVersion);
            On(MessageId.LOGIN_SMART_REQ, HandleLoginSmart);
        }

        /// <summary>
        /// The handlers of the account player's requests.
        /// </summary>
        private MessageHandler(PlayerState player, GameData data)
        {
            m_player = player;
            m_data = data;
            On(MessageId.GP_USERDATA_REQ, HandleUserData);
            new DailyRewardRequests(this, m_player, m_data);
            new CharacterRequests(this, m_player, m_data);
            new FlagRequests(this, m_player);
            new ShopRequests(this, m_player, m_data);
            new BagRequests(this, m_player, m_data);
            new AccountRequests(this, m_player);
            new FeedbackRequests(this, m_player);
            new TankRequests(this, m_player);
            new ReviveRequests(this, m_player);
            new AchievementRequests(this, m_player, m_data);
            new InboxRequests(this, m_player, m_data);
            new FreeGiftRequests(this, m_player, m_data);
            new FestivalRequests(this, m_player, m_data);
            new MissionRequests(this, m_player, m_data);
            new FriendRequests(this, m_player);
            new LeaderboardRequests(this, m_player, m_data);
            new OpponentRequests(this, m_player, m_data);
            new FightRequests(this, m_player, m_data);
        }

        /// <summary>
        /// Has request messages of this id answered by handle.
        /// </summary>
        public void On(MessageId request, Func<Message, Message> handle)
        {
            m_handlers[request] = handle;
        }

        /// <summary>
        /// Has push asked after each request is answered, with the request and its answer; a
        /// message it returns rides in the answer's package, after the answer.
        /// </summary>
        public void Push(Func<Message, Message, Message> push)
        {
            m_pushes.Add(push);
        }

        public MessagePackage Handle(Message request)
        {
            if (m_handlers.ContainsKey(request.head.message_id))
            {
                return Answer(request);
            }
            PlayerState account = m_player.Accounts.Find(a => a.IsSession(request.head));
            if (account == null)
            {
                MessagePackage invalid = new MessagePackage();
                invalid.message.Add(Error(request, ErrorCode.SESSION_INVALID));
                return invalid;
            }
            if (!m_accountHandlers.ContainsKey(account))
            {
                m_accountHandlers[account] = new MessageHandler(account, m_data);
            }
            return m_accountHandlers[account].Answer(request);
        }

        private MessagePackage Answer(Message request)
        {
            Message reply;
            try
            {
                Func<Message, Message> handle;
                reply = m_handlers.TryGetValue(request.head.message_id, out handle) ? handle(request) : Error(request, ErrorCode.FAIL);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("GameServer: " + request.head.message_id + " failed: " + ex);
                reply = Error(request, ErrorCode.SERVER_ERROR);
            }

            MessagePackage package = new MessagePackage();
            package.message.Add(reply);
            foreach (Func<Message, Message, Message> push in m_pushes)
            {
                Message pushed = push(request, reply);
                if (pushed != null)
                {
                    package.message.Add(pushed);
                }
            }
            return package;
        }

        /// <summary>
        /// VERSION_REQ: the client's game version and protocol are accepted as they are, with no
        /// redirect; a newer version is offered with its download URL (forced if Update is) when the
        /// server has one (Update), else GameCore goes on with its start.
        /// </summary>
        private Message HandleVersion(Message request)
        {
            VersionReq req = request.body == null ? null : request.body.version_req;

            VersionRsp rsp = new VersionRsp();
            if (req != null)
            {
                rsp.gameVersion = req.gameVersion;
                rsp.protocolVersion = req.protocolVersion;
                if (Update != null)
                {
                    Update.Offer(req.gameVersion, rsp);
                }
            }
            else
            {
                rsp.protocolVersion = (int)SharedConst.PROTOCOL_VERSION;
            }

            MessageBody body = new MessageBody();
            body.version_rsp = rsp;
            return Reply(request, MessageId.VERSION_RSP, body);
        }

        /// <summary>
        /// LOGIN_SMART_REQ: the login id (or the login id this server answered last time, which the
        /// client sends back as recentLoginID) finds the account among those this server keeps;
        /// any other id makes a new account. Each login opens a new session of its account, which
        /// ends the account's session before.
        /// </summary>
        private Message HandleLoginSmart(Message request)
        {
            LoginSmartReq req = request.body == null ? null : request.body.loginSmartReq;
            if (req == null || string.IsNullOrEmpty(req.loginID))
            {
                return Error(request, ErrorCode.LOGIN_FAIL);
            }

            int now = UnixNow();
            string recentLoginId = req.recentLoginIDSpecified ? req.recentLoginID : null;
            PlayerState account = m_player.AccountOf(req.loginID, recentLoginId);
            if (account == null)
            {
                string loginName = req.loginNameSpecified ? req.loginName : null;
                account = m_player.NewAccount(req.loginType, req.loginID, loginName);
                Console.WriteLine("   new account: user " + account.UserId + " \"" + account.UserName + "\"");
            }
            account.StartSession(now);

            LoginSmartRsp rsp = new LoginSmartRsp();
            rsp.loginType = req.loginType;
            rsp.sessionId = account.SessionId;
            rsp.userId = account.UserId;
            rsp.loginID = account.LoginId;
            rsp.userName = account.UserName;

            MessageBody body = new MessageBody();
            body.loginSmartRsp = rsp;
            return Reply(request, MessageId.LOGIN_SMART_RSP, body);
        }

        /// <summary>
        /// GP_USERDATA_REQ: the whole player as UserData, one CharacterExtInfo per character (in
        /// the same order) and the server time.
        /// </summary>
        private Message HandleUserData(Message request)
        {
            GpUserDataReq req = request.body == null ? null : request.body.gp_user_data_rep;
            if (req != null && req.loginLanguageSpecified)
            {
                m_player.LoginLanguage = req.loginLanguage;
            }

            GpUserDataRsp rsp = new GpUserDataRsp();
            rsp.user_data = m_player.BuildUserData();
            rsp.character_exts.AddRange(m_player.BuildCharacterExts(m_data.Rows("chaos/levels")));
            rsp.time_server = UnixNow();

            MessageBody body = new MessageBody();
            body.gp_user_data_rsp = rsp;
            return Reply(request, MessageId.GP_USERDATA_RSP, body);
        }

        public static Message Reply(Message request, MessageId messageId, MessageBody body)
        {
            return Reply(request, messageId, ErrorCode.SUCCESS, body);
        }

        public static Message Reply(Message request, MessageId messageId, ErrorCode errorCode, MessageBody body)
        {
            Message reply = new Message();
            reply.head = ReplyHead(request, messageId, errorCode);
            reply.body = body;
            return reply;
        }

        public static Message Error(Message request, ErrorCode errorCode)
        {
            Message reply = new Message();
            reply.head = ReplyHead(request, MessageId.ERROR, errorCode);
            return reply;
        }

        private static MessageHead ReplyHead(Message request, MessageId messageId, ErrorCode errorCode)
        {
            MessageHead head = new MessageHead();
            head.message_id = messageId;
            head.error_code = errorCode;
            if (request.head.sidSpecified)
            {
                head.sid = request.head.sid;
            }
            return head;
        }

        public static int UnixNow()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
