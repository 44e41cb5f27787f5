using com.belnera.smash.proto;
using SmashGameServer;
using Xunit;

// The stand-in server's account rules under issue 14's jobs, asked as the game asks: one request in
// the session of the account logged in last.
public class AccountServerTests
{
    readonly PlayerState m_player = new PlayerState();
    readonly MessageHandler m_handler;
    PlayerState m_account;
    readonly int m_now = MessageHandler.UnixNow();

    public AccountServerTests()
    {
        m_handler = new MessageHandler(m_player, BootTests.ShippedData());
    }

    int LogIn(string device)
    {
        m_account = m_player.AccountOf(device, null) ?? m_player.NewAccount(LoginType.LOGIN_COMMON, device, null);
        m_account.StartSession(m_now);
        return m_account.UserId;
    }

    Message Ask(MessageId id, MessageBody body)
    {
        Message request = new Message();
        request.head = new MessageHead { message_id = id, user_id = m_account.UserId, session_id = m_account.SessionId };
        request.body = body;
        return m_handler.Handle(request).message[0];
    }

    Message Bind(string snId, bool forced)
    {
        LoginPlatformBindingReq req = new LoginPlatformBindingReq { loginType = LoginType.LOGIN_GOOGLE, snId = snId, serialNumber = m_account.LoginId };
        if (forced)
        {
            req.forced = true;
        }
        return Ask(MessageId.LOGIN_PLATFORM_BINDING_REQ, new MessageBody { loginPlatformBindingReq = req });
    }

    [Fact]
    public void ALinkCodeIsKeptTwoMinutesAndUsedOnce()
    {
        int first = LogIn("device-1");
        string code = m_account.IssueLinkCode(m_now);
        LogIn("device-2");

        Assert.Null(m_account.AccountOfLinkCode(code, m_now + 120));
        Assert.Equal(first, m_account.AccountOfLinkCode(code, m_now + 119).UserId);
        Assert.Null(m_account.AccountOfLinkCode(code, m_now + 119));
    }

    [Fact]
    public void APlatformAccountOfAnotherGameAccountMovesTheDeviceOnlyWhenForced()
    {
        int first = LogIn("device-1");
        Assert.Equal(ErrorCode.SUCCESS, Bind("google-1", false).head.error_code);
        LogIn("device-2");

        Assert.Equal(ErrorCode.SOCIAL_BINDING_SN_EXSIST, Bind("google-1", false).head.error_code);
        Message moved = Bind("google-1", true);
        Assert.Equal(first, moved.body.loginPlatformBindingRsp.userId);
        Assert.Equal(m_player.SessionId, moved.body.loginPlatformBindingRsp.sessionId);
        Assert.Equal(first, LogIn("device-2"));
        Assert.Equal(first, LogIn("google-1"));
    }
}
