/*
 * The Google Play sign-in platform. The sign-in itself runs on the Android side; GoogleServiceMgr
 * hears its outcome from Play Game Services and reports it here. A signed-in Google account is
 * bound to the game account with LOGIN_PLATFORM_BINDING_REQ; LoginMgr handles the answer.
 */
using com.belnera.smash.proto;

public class PlatformGoogle
{
    public LoginType loginType = LoginType.LOGIN_GOOGLE;
    /// <summary>
    /// The signed-in Google player's id and name; null while no player is signed in.
    /// </summary>
    public string snId;
    public string snName;

    private static PlatformGoogle s_instance;

    public static PlatformGoogle Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new PlatformGoogle();
            }
            return s_instance;
        }
    }

    public void StartLoginToPlatform()
    {
        SmartLoginMgr.enablePlatform = true;
        GooglePlus.Instance.CallAndroidLogin();
    }

    /// <summary>
    /// Forgets the signed-in player on the game's side and stops the services that ran for it.
    /// </summary>
    public void StartPlatformSignOut()
    {
        snId = null;
        snName = null;
        if (SmartLoginMgr.OnPlatformBinding != null)
        {
            SmartLoginMgr.OnPlatformBinding(false);
        }
    }

    public void HandleLoginToPlatformSuccessful(string id, string nickName)
    {
        snId = id;
        snName = nickName;
        SmartLoginMgr.enablePlatform = true;
        RequestBinding(false);
    }

    /// <summary>
    /// A forced binding moves this device onto the game account the Google player already has.
    /// </summary>
    public void RequestBinding(bool forced)
    {
        LoginPlatformBindingReq req = new LoginPlatformBindingReq();
        req.loginType = loginType;
        req.snId = snId;
        req.serialNumber = LoginMgr.Instance.currentLoginSerial;
        req.userName = snName;
        if (forced)
        {
            req.forced = true;
        }

        MessageBody body = new MessageBody();
        body.loginPlatformBindingReq = req;
        NetworkClient.RequestServer(MessageId.LOGIN_PLATFORM_BINDING_REQ, body, BusyIndicator.Mode.None);

        if (UISwitchScreenHint.Instance != null)
        {
            UISwitchScreenHint.Instance.Show(true);
        }
    }

    /// <summary>
    /// The player turned the sign-in down: the game stops asking for it this session.
    /// </summary>
    public void PlatformLoginCanceled()
    {
        SmartLoginMgr.enablePlatform = false;
        PlatformLoginFail();
    }

    public void PlatformLoginFail()
    {
        snId = null;
        snName = null;
        if (UISwitchScreenHint.Instance != null)
        {
            UISwitchScreenHint.Instance.Show(false);
        }
        if (SmartLoginMgr.OnPlatformBinding != null)
        {
            SmartLoginMgr.OnPlatformBinding(false);
        }
    }
}
