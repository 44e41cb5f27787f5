/*
 * The settings button that deletes the player's account on the server (LOGIN_USER_DELETE_REQ)
 * after the player confirms. MessageDispatcher resets the game on the server's answer and logs in
 * again, locally or through the platform according to loginType.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class AccountDeleteBtn : MonoBehaviour
{
    /// <summary>
    /// Login type of the account last deleted; it survives the PlayerPrefs reset that follows.
    /// </summary>
    public static LoginType loginType = LoginType.LOGIN_COMMON;

    void OnClick()
    {
        MessageBox.Prompt(Localization.Localize("Settings_DeleteAccountMessage"), OnDeleteConfirmed);
    }

    void OnDeleteConfirmed(bool yes)
    {
        if (!yes)
        {
            return;
        }

        loginType = LoginMgr.LoginState.CurrentLoginState;

        LoginUserDeleteReq req = new LoginUserDeleteReq();
        req.userId = NetworkClient.Instance.UserId;
        req.userName = PlayerDataMgr.Instance.UserName;
        req.famePoint = PlayerDataMgr.Instance.FamePoint;
        req.loginType = loginType;
        req.loginName = LoginMgr.Instance.currentLoginSerial;

        MessageBody body = new MessageBody();
        body.loginUserDeletereq = req;
        NetworkClient.RequestServer(MessageId.LOGIN_USER_DELETE_REQ, body, BusyIndicator.Mode.Blocked);
    }
}
