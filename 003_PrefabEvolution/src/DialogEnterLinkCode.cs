/*
 * Link-code entry dialog. OnConfirm sends the typed code with a login type and serial. OnClose
 * plays the disappear effect and then closes this specific screen. Disabling the object plays the
 * window-close sound.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class DialogEnterLinkCode : MonoBehaviour {
	public UILabel labelLinkCode;

	private void OnDisable()
	{
		SoundMgr.PlayWindowCloseSound();
	}

	private void OnConfirm() {
		MessageBody body = new MessageBody();
		LoginLinkcodeSubmitReq submitReq = new LoginLinkcodeSubmitReq();
		// When FilterLogin is false, the platform's login type and id are sent; otherwise the
		// common login type is sent with the current login serial.
		if(!LoginFactory.FilterLogin())
		{
			submitReq.loginType = PlatformMgr.GetPlatformByLoginType().loginType;
			submitReq.snId = PlatformMgr.GetPlatformByLoginType().snId;
		}else{
			submitReq.loginType = LoginType.LOGIN_COMMON;
			submitReq.snId = LoginMgr.Instance.currentLoginSerial;
		}
		// The label text is sent exactly as shown, with no checks in this class.
		submitReq.linkcode = labelLinkCode.text;
		body.loginLinkcodeSubmitReq = submitReq;
		NetworkClient.RequestServer(MessageId.LOGIN_LINKCODE_SUBMIT_REQ, body, BusyIndicator.Mode.Blocked);
	}

	private void OnClose() {
		DialogPopEffect.Instnce.DisappearEffect( gameObject, DisappearCallBack );
	}
	
	void DisappearCallBack(){
		TUIScreenMgr.Instance.CloseScreen(UIObjects.UIScreen.DialogEnterLinkCode);
	}
	
	public void PlayShow () {
		DialogPopEffect.Instnce.PopupEffect( gameObject );
	}
}
