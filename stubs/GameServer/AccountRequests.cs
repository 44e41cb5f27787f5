// Stands in for the game's server: the account requests (link code, account delete, platform and
// social network binding).
using System;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// A device is the login id it logs in with (LoginMgr.currentLoginSerial, or a signed-in
    /// platform's id); these requests move login ids between the accounts PlayerState keeps. Each
    /// comes from the session of the account m_player.
    /// </summary>
    public class AccountRequests
    {
        private readonly PlayerState m_player;

        public AccountRequests(MessageHandler handler, PlayerState player)
        {
            m_player = player;
            handler.On(MessageId.LOGIN_LINKCODE_REQ, HandleLinkcode);
            handler.On(MessageId.LOGIN_LINKCODE_SUBMIT_REQ, HandleLinkcodeSubmit);
            handler.On(MessageId.LOGIN_USER_DELETE_REQ, HandleUserDelete);
            handler.On(MessageId.LOGIN_PLATFORM_BINDING_REQ, HandlePlatformBinding);
            handler.On(MessageId.LOGIN_SOCIAL_BINDING_REQ, HandleSocialBinding);
        }

        /// <summary>
        /// LOGIN_LINKCODE_REQ: a new code for this account and the time it was made; another device
        /// that submits it in time moves onto this account.
        /// </summary>
        private Message HandleLinkcode(Message request)
        {
            int now = MessageHandler.UnixNow();
            LoginLinkcodeRsp rsp = new LoginLinkcodeRsp();
            rsp.linkcode = m_player.IssueLinkCode(now);
            rsp.startTime = now;
            Console.WriteLine("   link code " + rsp.linkcode + " for user " + m_player.UserId);

            MessageBody body = new MessageBody();
            body.loginLinkcodeRsp = rsp;
            return MessageHandler.Reply(request, MessageId.LOGIN_LINKCODE_RSP, body);
        }

        /// <summary>
        /// LOGIN_LINKCODE_SUBMIT_REQ: a code still kept moves this device (the login id of the
        /// session's account, and the request's platform id) onto the account that made it; the
        /// device logs in again, in a new session of that account. FAIL for a wrong or expired code.
        /// </summary>
        private Message HandleLinkcodeSubmit(Message request)
        {
            LoginLinkcodeSubmitReq req = request.body == null ? null : request.body.loginLinkcodeSubmitReq;
            PlayerState issuer = req == null ? null : m_player.AccountOfLinkCode(req.linkcode, MessageHandler.UnixNow());
            if (issuer == null)
            {
                return MessageHandler.Reply(request, MessageId.LOGIN_LINKCODE_SUBMIT_RSP, ErrorCode.FAIL, new MessageBody());
            }
            issuer.LinkLoginId(m_player.LoginId);
            if (!string.IsNullOrEmpty(req.snId))
            {
                issuer.LinkLoginId(req.snId);
            }
            Console.WriteLine("   device " + m_player.LoginId + " moved to user " + issuer.UserId);
            return MessageHandler.Reply(request, MessageId.LOGIN_LINKCODE_SUBMIT_RSP, new MessageBody());
        }

        /// <summary>
        /// LOGIN_USER_DELETE_REQ: the account of the session, named by its user id, is forgotten.
        /// </summary>
        private Message HandleUserDelete(Message request)
        {
            LoginUserDeleteReq req = request.body == null ? null : request.body.loginUserDeletereq;
            if (req == null || req.userId != m_player.UserId)
            {
                return MessageHandler.Error(request, ErrorCode.SESSION_INVALID);
            }
            Console.WriteLine("   user " + m_player.UserId + " deleted");
            m_player.DeleteAccount();
            return MessageHandler.Reply(request, MessageId.LOGIN_USER_DELETE_RSP, new MessageBody());
        }

        /// <summary>
        /// LOGIN_PLATFORM_BINDING_REQ: the platform account snId now reaches this game account.
        /// Where it reaches another one already, SOCIAL_BINDING_SN_EXSIST; forced, this device
        /// (serialNumber) moves onto that account instead, in a new session.
        /// </summary>
        private Message HandlePlatformBinding(Message request)
        {
            LoginPlatformBindingReq req = request.body == null ? null : request.body.loginPlatformBindingReq;
            if (req == null || string.IsNullOrEmpty(req.snId))
            {
                return MessageHandler.Error(request, ErrorCode.FAIL);
            }
            PlayerState account = m_player.AccountOf(req.snId, null) ?? m_player;
            if (account != m_player)
            {
                if (!req.forced)
                {
                    return MessageHandler.Reply(request, MessageId.LOGIN_PLATFORM_BINDING_RSP, ErrorCode.SOCIAL_BINDING_SN_EXSIST, new MessageBody());
                }
                account.LinkLoginId(req.serialNumber);
                account.StartSession(MessageHandler.UnixNow());
            }
            else
            {
                m_player.LinkLoginId(req.snId);
            }

            LoginPlatformBindingRsp rsp = new LoginPlatformBindingRsp();
            rsp.loginType = req.loginType;
            rsp.snId = req.snId;
            rsp.userId = account.UserId;
            rsp.sessionId = account.SessionId;

            MessageBody body = new MessageBody();
            body.loginPlatformBindingRsp = rsp;
            return MessageHandler.Reply(request, MessageId.LOGIN_PLATFORM_BINDING_RSP, body);
        }

        /// <summary>
        /// LOGIN_SOCIAL_BINDING_REQ: the social network account snId is this account's.
        /// </summary>
        private Message HandleSocialBinding(Message request)
        {
            LoginSocialBindingReq req = request.body == null ? null : request.body.loginSocialBindingReq;
            if (req == null || string.IsNullOrEmpty(req.snId))
            {
                return MessageHandler.Error(request, ErrorCode.FAIL);
            }
            m_player.BindSocial(req.socialType, req.snId);

            LoginSocialBindingRsp rsp = new LoginSocialBindingRsp();
            rsp.socialType = req.socialType;
            rsp.snId = req.snId;

            MessageBody body = new MessageBody();
            body.loginSocialBindingRsp = rsp;
            return MessageHandler.Reply(request, MessageId.LOGIN_SOCIAL_BINDING_RSP, body);
        }
    }
}
