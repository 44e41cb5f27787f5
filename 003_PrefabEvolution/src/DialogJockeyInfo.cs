/*
 * Player profile dialog. On enable it plays the popup effect and fills its widgets from
 * PlayerDataMgr: character count, score, original ID and the user plate. Each widget is skipped if
 * unassigned. OnClickNo plays the disappear effect and then closes the top screen.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class DialogJockeyInfo : MonoBehaviour {
	public UILabel labelScore;
	
	public UILabel initId;
	
	public UILabel aniformLabel;//角色数量
	
	public UserPlate userInfo;
	
	void OnEnable() {
		DialogPopEffect.Instnce.PopupEffect( gameObject );
		PlayerDataMgr dataMgr = PlayerDataMgr.Instance;

		if (aniformLabel != null)
		{
			// Counts above 1 use the plural text key; 1 and 0 use the singular one.
			aniformLabel.text = dataMgr.CharacterCount > 1
					? string.Format(Localization.Localize ("JockeyDialog_MyAniforms"), dataMgr.CharacterCount)
					: string.Format (Localization.Localize ("JockeyDialog_MyAniform"), dataMgr.CharacterCount);
		}
		
		if (labelScore != null) {
			labelScore.text = dataMgr.Score.ToString();
		}
		
		if (initId != null) {
			CLog.LogWarning("userName=" + PlayerDataMgr.Instance.UserName + ", oldUserName=" + PlayerDataMgr.Instance.InitialUserName);
			// The ID line appears only after the user name has changed from the initial one;
			// otherwise it is empty.
			initId.text = (PlayerDataMgr.Instance.InitialUserName == PlayerDataMgr.Instance.UserName ? string.Empty : "ID:" + PlayerDataMgr.Instance.InitialUserName);
		}
		
		if (userInfo != null)
		{
			userInfo.SetUserInfo(dataMgr.UserName, dataMgr.UserIcon, dataMgr.FamePoint);
		}
	}
	
	public void OnClickNo() {
		DialogPopEffect.Instnce.DisappearEffect( gameObject, DisappearCallBack );
	}
	
	void DisappearCallBack(){
		TUIScreenMgr.Instance.CloseCurrentScreen();
	}
}
