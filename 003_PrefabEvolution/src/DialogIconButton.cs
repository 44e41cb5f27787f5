/*
 * Confirm button of the icon picker. YES sends the pool's selected icon to the server and then
 * closes through DialogSelectIcon. It skips the request when nothing is selected or the icon is
 * unchanged.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class DialogIconButton : MonoBehaviour {
	public enum DialogIconButtonType{
		YES,
		NO
	}
	
	public DialogIconButtonType buttonType;
	
	void OnClick() {
		
	}
	
	public void OnClickYes() {
		if (buttonType == DialogIconButtonType.YES) {
			GpSelectIconReq selectIcon = new GpSelectIconReq();
			
			int iconIndex = DialogIconPool.Instance.currentIconIndex;
			// A negative index means nothing is selected: no request is sent and the dialog stays
			// open.
			if( iconIndex < 0 ){
				return;
			}else{// 如果没有改变图标则关闭窗口无需向服务器发送更换图标的请求
				if (PlayerDataMgr.Instance.UserIcon == iconIndex) {
					// An unchanged icon closes the top screen directly and returns before
					// CloseIconDialog.
					TUIScreenMgr.Instance.CloseCurrentScreen();
					return;
				}
			}
			
			selectIcon.icon = iconIndex;
			MessageBody body = new MessageBody();
			body.gp_select_icon_req = selectIcon;
			NetworkClient.RequestServer(MessageId.GP_SELECT_ICON_REQ, body, BusyIndicator.Mode.Blocked);
		}
		
		DialogSelectIcon.Instance.CloseIconDialog();
	}
}
