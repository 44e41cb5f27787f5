/*
 * The account side of the client after a login answer: it keeps the session the server hands out
 * (PlayerPrefs "userId"/"sessionId", which NetworkClient puts in every MessageHead, and the
 * encryption key and method), loads the user data and opens the first screen. It also answers the
 * server's platform-binding, social-binding and link-code replies and starts the friend-list
 * downloads of the connected social networks.
 */
using System;
using UnityEngine;
using com.belnera.smash.proto;

public class LoginMgr : MonoBehaviour
{
    /// <summary>
    /// The login type of the account this session plays, as the server's last login answer named
    /// it.
    /// </summary>
    public static class LoginState
    {
        public static LoginType CurrentLoginState = LoginType.LOGIN_COMMON;
    }

    /// <summary>
    /// PlayerPrefs key of this install's own login serial; PlayerPrefs.DeleteAll after an account
    /// delete drops it, so the next local login gets a new account.
    /// </summary>
    private const string LOGIN_SERIAL_KEY = "loginSerial";
    /// <summary>
    /// Friend-list pages: ISocialNetwork's paging contract counts a page of this size as "more to
    /// come".
    /// </summary>
    private const int FRIEND_PAGE_SIZE = 20;
    private const float FRIEND_PAGE_INTERVAL = 0.5f;

    private static LoginMgr s_instance;
    private int m_codeStartTime;

    public static LoginMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject go = new GameObject(typeof(LoginMgr).Name);
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<LoginMgr>();
            }
            return s_instance;
        }
    }

    void Awake()
    {
        s_instance = this;
    }

    /// <summary>
    /// Server time (Unix seconds) at which the last link code was issued.
    /// </summary>
    public int CodeStartTime
    {
        get { return m_codeStartTime; }
    }

    public string currentLoginSerial
    {
        get
        {
            string serial = PlayerPrefs.GetString(LOGIN_SERIAL_KEY);
            if (string.IsNullOrEmpty(serial))
            {
                serial = Guid.NewGuid().ToString("N");
                PlayerPrefs.SetString(LOGIN_SERIAL_KEY, serial);
                PlayerPrefs.Save();
            }
            return serial;
        }
    }

    public static DateTime FormatFromUnixTimestamp(int timestamp)
    {
        return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(timestamp).ToLocalTime();
    }

    public void KeepSession(LoginType loginType, int userId, string sessionId,
                            bool encryptionMethodSpecified, int encryptionMethod, byte[] encryptionKey)
    {
        LoginState.CurrentLoginState = loginType;
        PlayerPrefs.SetInt(NetworkClient.USER_ID_KEY, userId);
        PlayerPrefs.SetString(NetworkClient.SESSION_ID_KEY, sessionId);
        PlayerPrefs.Save();

        if (encryptionKey != null)
        {
            NetworkClient.Instance.EncryptionKey = encryptionKey;
        }
        if (encryptionMethodSpecified)
        {
            NetworkClient.Instance.EncryptionMethod = encryptionMethod;
        }
    }

    /// <summary>
    /// Goes on from a login answer after delay seconds: loads the user data, then opens the first
    /// screen.
    /// </summary>
    public void DoLogin(float delay)
    {
        CancelInvoke("LoadUserData");
        Invoke("LoadUserData", delay);
    }

    void LoadUserData()
    {
        PlayerDataMgr.Instance.onUserDataLoaded -= OnUserDataLoaded;
        PlayerDataMgr.Instance.onUserDataLoaded += OnUserDataLoaded;
        PlayerDataMgr.Instance.Load();
    }

    /// <summary>
    /// The load started by a login opens the first screen, and so does the load that ends the
    /// welcome (ScreenWelcomeMgr marks it over, then loads): a player without a character goes on
    /// to the character selection. Later loads (the one after creating a character) belong to their
    /// own screens.
    /// </summary>
    void OnUserDataLoaded()
    {
        GetFriendLists(false);

        UIObjects.UIScreen screen = UIObjects.UIScreen.Main;
        if (PlayerDataMgr.Instance.CharacterCount == 0)
        {
            screen = ScriptMarkMgr.IsOver(ScriptMark.Screen_Welcome)
                ? UIObjects.UIScreen.CharacterSelection
                : UIObjects.UIScreen.Welcome;
        }
        if (screen != UIObjects.UIScreen.Welcome)
        {
            PlayerDataMgr.Instance.onUserDataLoaded -= OnUserDataLoaded;
        }
        TUIScreenMgr.Instance.CloseAllScreens(true);
        TUIScreenMgr.Instance.SwitchScreen(screen);
    }

    public void HandleLoginRsp(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.loginRsp == null)
        {
            CLog.LogError("Login failed, errorCode = " + msg.head.error_code);
            MessageBox.Show(Localization.Localize(NetworkClient.ERROR_KEY_COMMON));
            return;
        }

        LoginRsp rsp = msg.body.loginRsp;
        KeepSession(rsp.loginType, rsp.userId, rsp.sessionId,
                    rsp.encryptionMethodSpecified, rsp.encryptionMethod,
                    rsp.encryptionKeySpecified ? rsp.encryptionKey : null);
        if (rsp.userNameSpecified)
        {
            NetworkClient.s_userName = rsp.userName;
        }
        if (rsp.continuousLoginCountSpecified)
        {
            PlayerDataMgr.Instance.continuousLoginCount = rsp.continuousLoginCount;
        }
        if (rsp.cumulativeLoginCountSpecified)
        {
            PlayerDataMgr.Instance.cumulativeLoginCount = rsp.cumulativeLoginCount;
        }
        DoLogin(0f);
    }

    public void HandlePlatformBinding(Message msg)
    {
        if (UISwitchScreenHint.Instance != null)
        {
            UISwitchScreenHint.Instance.Show(false);
        }

        PlatformGoogle platform = PlatformMgr.GetPlatformByLoginType();
        if (msg.head.error_code == ErrorCode.SOCIAL_BINDING_SN_EXSIST && platform != null)
        {
            // The platform account already plays another game account: the player may move this
            // device onto it, which the server does for a forced binding.
            MessageBox.Prompt(string.Format(Localization.Localize("SignIn_PlatformAccountExisted"), PlatformMgr.GetPlatformString()),
                              OnPlatformAccountExistedPrompt);
            return;
        }
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.loginPlatformBindingRsp == null)
        {
            CLog.LogWarning("Platform binding failed, errorCode = " + msg.head.error_code);
            if (SmartLoginMgr.OnPlatformBinding != null)
            {
                SmartLoginMgr.OnPlatformBinding(false);
            }
            return;
        }

        LoginPlatformBindingRsp rsp = msg.body.loginPlatformBindingRsp;
        bool accountChanged = rsp.userId != NetworkClient.Instance.UserId;
        KeepSession(rsp.loginType, rsp.userId, rsp.sessionId,
                    rsp.encryptionMethodSpecified, rsp.encryptionMethod,
                    rsp.encryptionKeySpecified ? rsp.encryptionKey : null);
        if (rsp.continuousLoginCountSpecified)
        {
            PlayerDataMgr.Instance.continuousLoginCount = rsp.continuousLoginCount;
        }
        if (rsp.cumulativeLoginCountSpecified)
        {
            PlayerDataMgr.Instance.cumulativeLoginCount = rsp.cumulativeLoginCount;
        }
        if (rsp.socialLoginCountSpecified)
        {
            PlayerDataMgr.Instance.GetSocialLoginCount = rsp.socialLoginCount;
        }

        if (accountChanged)
        {
            DoLogin(0f);
        }
        else
        {
            PlayerDataMgr.Instance.UpdateSnName();
        }

        if (SmartLoginMgr.OnPlatformBinding != null)
        {
            SmartLoginMgr.OnPlatformBinding(true);
        }
    }

    void OnPlatformAccountExistedPrompt(bool yes)
    {
        PlatformGoogle platform = PlatformMgr.GetPlatformByLoginType();
        if (platform == null)
        {
            return;
        }
        if (yes)
        {
            platform.RequestBinding(true);
        }
        else
        {
            platform.StartPlatformSignOut();
        }
    }

    public void HandleLinkcodeRsp(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.loginLinkcodeRsp == null)
        {
            MessageBox.Show(Localization.Localize(NetworkClient.ERROR_KEY_COMMON));
            return;
        }

        LoginLinkcodeRsp rsp = msg.body.loginLinkcodeRsp;
        // Set before the dialog is loaded: its OnEnable starts the countdown from it.
        m_codeStartTime = rsp.startTime;

        GameObject go = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.DialogGetEnterCode, true);
        DialogGetEnterCode dialog = go.GetComponent<DialogGetEnterCode>();
        dialog.SetInfo(rsp.linkcode);
        TUIScreenMgr.Instance.PopUpScreen(UIObjects.UIScreen.DialogGetEnterCode, true);
        dialog.PlayShow();
    }

    /// <summary>
    /// A code accepted moves this device onto the other device's account: the game logs in again.
    /// </summary>
    public void HandleLinkcodeSubmit(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS)
        {
            MessageBox.Show(Localization.Localize("LinkDialog_EnterLinkCodeError1"));
            return;
        }

        TUIScreenMgr.Instance.CloseAllScreens(true);
        SmartLoginMgr.Instance.SmartLogin();
    }

    public void HandleSocialNetworkBinding(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.loginSocialBindingRsp == null)
        {
            CLog.LogWarning("Social network binding failed, errorCode = " + msg.head.error_code);
            return;
        }

        SocialNetworkObject.s_socialNetworkExpired = false;
        GetFriendLists(true);
    }

    public bool IsSocialLogined()
    {
        foreach (SocialNetworkType type in Enum.GetValues(typeof(SocialNetworkType)))
        {
            BaseSocial social = SocialNetworkFactory.SocialInstance(type);
            if (social != null && social.Connected)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Downloads the friend list of every connected social network; unless forced, not while a
    /// download is still running.
    /// </summary>
    public void GetFriendLists(bool force)
    {
        SocialNetworkClient client = SocialNetworkClient.Instance;
        if (client == null || (client.friendLoading && !force))
        {
            return;
        }

        foreach (SocialNetworkType type in Enum.GetValues(typeof(SocialNetworkType)))
        {
            BaseSocial social = SocialNetworkFactory.SocialInstance(type);
            if (social != null && social.Connected)
            {
                client.StartGetFriendList(FRIEND_PAGE_INTERVAL, FRIEND_PAGE_SIZE, type);
            }
        }
    }
}
