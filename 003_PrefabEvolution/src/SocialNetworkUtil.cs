using com.belnera.smash.proto;

public class SocialNetworkUtil
{
    /// <summary>
    /// Binds the social account to the game account (LOGIN_SOCIAL_BINDING_REQ); LoginMgr handles
    /// the answer.
    /// </summary>
    public static void Binding(string snId, SocialNetworkType type)
    {
        LoginSocialBindingReq req = new LoginSocialBindingReq();
        req.socialType = type;
        req.snId = snId;

        MessageBody body = new MessageBody();
        body.loginSocialBindingReq = req;
        NetworkClient.RequestServer(MessageId.LOGIN_SOCIAL_BINDING_REQ, body, BusyIndicator.Mode.Blocked);
    }
}
