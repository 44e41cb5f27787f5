/*
 * Button handler for the change-name dialog. YES sends a rename request for the current character,
 * using the nickname held by refreshBtn. Both buttons then play the disappear effect on dialogObj
 * and close the DialogChangeName screen when the effect finishes.
 */
using UnityEngine;
using com.belnera;
using com.belnera.smash;
using com.belnera.smash.proto;

public class DialogChangeNameBtn : MonoBehaviour {
	public enum ButtonType {
		YES, NO
	}
	
	public ButtonType type;
	
	public DialogRefreshName refreshBtn;
	
	public GameObject dialogObj;

	private void ChangeNameConform()
	{
		if (type == ButtonType.YES) {
			GpChangeCharacterNameReq nameReq = new GpChangeCharacterNameReq();
			nameReq.character_id = PlayerDataMgr.Instance.CurrentCharacterId;
			nameReq.nick_name = refreshBtn.NickName;
			MessageBody body = new MessageBody();
			body.gp_change_character_name_req = nameReq;
			NetworkClient.RequestServer(MessageId.GP_CHANGE_CHARACTER_NAME_REQ, body, BusyIndicator.Mode.Blocked, 1, 15f, false);
		}

		// The close runs whatever the server answers; the request is sent before the animation
		// starts.
		DialogPopEffect.Instnce.DisappearEffect(dialogObj, DisappearCallBack);
	}

	void DisappearCallBack() {
		TUIScreenMgr.Instance.CloseScreen(UIObjects.UIScreen.DialogChangeName);
	}
}
