/*
 * The login at start (LOGIN_SMART_REQ): the account of the build's sign-in platform when one is
 * signed in, otherwise this install's own login serial, plus the login id the server answered
 * last time so that it can find the account again. The answer's session is kept through LoginMgr,
 * and the game goes on to load the user data.
 */
using System;
using UnityEngine;
using com.belnera.smash.proto;

public class SmartLoginMgr
{
    private const string RECENT_LOGIN_ID_KEY = "recentLoginID";

    /// <summary>
    /// Raised with the outcome of binding the platform account to the game account, and with
    /// false when the platform account is signed out.
    /// </summary>
    public static Action<bool> OnPlatformBinding;

    /// <summary>
    /// Whether the platform sign-in is wanted this session; off once the player cancels it.
    /// </summary>
    public static bool enablePlatform = true;

    private static SmartLoginMgr s_instance;

    public static SmartLoginMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new SmartLoginMgr();
            }
            return s_instance;
        }
    }

    public void SmartLogin()
    {
        PlatformGoogle platform = PlatformMgr.GetPlatformByLoginType();
        if (enablePlatform && platform != null && !string.IsNullOrEmpty(platform.snId))
        {
            RequestLogin(platform.loginType, platform.snId, platform.snName);
        }
        else
        {
            LocalLogin();
        }
    }

    /// <summary>
    /// Logs in with this install's own serial, whatever platform is signed in.
    /// </summary>
    public void LocalLogin()
    {
        RequestLogin(LoginType.LOGIN_COMMON, LoginMgr.Instance.currentLoginSerial, null);
    }

    private void RequestLogin(LoginType loginType, string loginID, string loginName)
    {
        LoginSmartReq req = new LoginSmartReq();
        req.loginType = loginType;
        req.loginID = loginID;
        req.buildName = GameCore.BuildName;
        req.version = GameCore.Version;
        string recentLoginID = PlayerPrefs.GetString(RECENT_LOGIN_ID_KEY);
        if (!string.IsNullOrEmpty(recentLoginID))
        {
            req.recentLoginID = recentLoginID;
        }
        if (loginName != null)
        {
            req.loginName = loginName;
        }

        MessageBody body = new MessageBody();
        body.loginSmartReq = req;
        NetworkClient.RequestServer(MessageId.LOGIN_SMART_REQ, body, BusyIndicator.Mode.None);
    }

    public void HandleSmartLoginRsp(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.loginSmartRsp == null)
        {
            CLog.LogError("Smart login failed, errorCode = " + msg.head.error_code);
            MessageBox.Show(Localization.Localize(NetworkClient.ERROR_KEY_COMMON), string.Empty, SmartLogin);
            return;
        }

        LoginSmartRsp rsp = msg.body.loginSmartRsp;
        LoginMgr.Instance.KeepSession(rsp.loginType, rsp.userId, rsp.sessionId,
                                      rsp.encryptionMethodSpecified, rsp.encryptionMethod,
                                      rsp.encryptionKeySpecified ? rsp.encryptionKey : null);
        if (rsp.loginIDSpecified)
        {
            PlayerPrefs.SetString(RECENT_LOGIN_ID_KEY, rsp.loginID);
        }
        if (rsp.userNameSpecified)
        {
            NetworkClient.s_userName = rsp.userName;
        }

        // A Nibiru device shows its controller help once first; closing it goes on with the login.
        if (Devices.DeviceType == Devices.Type.Nibiru
            && PlayerPrefs.GetInt(InitNibiruController.KEY_INIT_NIBIRU, 1) == 1)
        {
            TUIScreenMgr.Instance.PopUpScreen(UIObjects.UIScreen.InitNibiruController, true);
            return;
        }
        LoginMgr.Instance.DoLogin(0f);
    }
}
