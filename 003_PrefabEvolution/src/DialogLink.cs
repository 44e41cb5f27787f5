/*
 * Device-link menu dialog. SetInfo sets the title and shows one of two button pairs: new/another
 * device when iconEnable is false, Android/iOS when it is true. The title and icon anchors are
 * moved for Chinese. Each button action first starts the disappear effect, then shows a message,
 * reopens the link menu after a delay, or asks the server for a link code. Disabling plays the
 * close sound.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class DialogLink : MonoBehaviour {
	public UILabel labelTitle;
	public GameObject buttonLinkNewDevice;
	public GameObject buttonLinkAnotherDevice;
	public GameObject buttonLinkAndroid;
	public GameObject buttonLinkIOS;

	private void OnDisable()
	{
		SoundMgr.PlayWindowCloseSound();
	}

	private void LinkToNewDevice()
	{
		OnClose();
		// The follow-up link menu opens 0.1 s later through MessageBox.ShowLink with icons
		// requested, after this one has begun closing.
		Invoke("WaitShowDialogLink", 0.1f);
	}

	private void LinkFromAnotherDevice()
	{
		OnClose();
		// Accounts with a class division of at least 1 or any payment total get an explanation
		// message instead of the link-code entry dialog.
		if(PlayerDataMgr.Instance.ClassDivision >= 1 || PlayerDataMgr.Instance.payTotal > 0)
		{
			MessageBox.Show(Localization.Localize("LinkDialog_CannotOverwriteMessage1"), Localization.Localize("LinkDialog_CannotOverwriteTitle"));
		}else{
			MessageBox.ShowEntryLink();
		}
	}
	
	private void LinkToAndroid()
	{
		OnClose();
		MessageBox.Show(Localization.Localize("LinkDialog_SignInSameAcountMessage3"));
	}
	
	private void LinkToIOS()
	{
		OnClose();
		// Only the request is sent here; this class does not handle its reply.
		NetworkClient.RequestServer(MessageId.LOGIN_LINKCODE_REQ);
	}

	private void WaitShowDialogLink()
	{
		MessageBox.ShowLink(Localization.Localize("LinkDialog_ChooseTypeDeviceTitle"), true);
	}

	void OnClose()
	{
		DialogPopEffect.Instnce.DisappearEffect( gameObject, DisappearCallBack );
	}

	void DisappearCallBack()
	{
		// Closes the DialogLink screen by name, not whichever screen is on top.
		TUIScreenMgr.Instance.CloseScreen(UIObjects.UIScreen.DialogLink);
	}

	public void SetInfo(string title, bool iconEnable)
	{
		SetTitle(title);
		SetButton(iconEnable);
	}

	private void SetTitle(string title)
	{
		labelTitle.text = title;
	}

	private void SetButton(bool iconEnable)
	{
		buttonLinkNewDevice.SetActive(!iconEnable);
		buttonLinkAnotherDevice.SetActive(!iconEnable);
		buttonLinkAndroid.SetActive(iconEnable);
		buttonLinkIOS.SetActive(iconEnable);

		UIAnchor uiAnchorTitle = labelTitle.GetComponent<UIAnchor>();
		UIAnchor buttonIconAndroid = buttonLinkAndroid.GetComponent<UIAnchor>();
		UIAnchor buttonIconIOS = buttonLinkIOS.GetComponent<UIAnchor>();
		// Only Chinese text with platform icons uses the first layout; every other case uses the
		// second set of offsets.
		if(Localization.instance.currentLanguage == "Chinese" && iconEnable)
		{
			uiAnchorTitle.relativeOffset.x = -0.12f;
			buttonIconAndroid.relativeOffset.x = -0.3f;
			buttonIconIOS.relativeOffset.x = -0.3f;
		}else{
			uiAnchorTitle.relativeOffset.x = -0.3f;
			buttonIconAndroid.relativeOffset.x = -0.04f;
			buttonIconIOS.relativeOffset.x = -0.04f;
		}	
	}

	public void PlayShow()
	{
		DialogPopEffect.Instnce.PopupEffect( gameObject );
	}
}
