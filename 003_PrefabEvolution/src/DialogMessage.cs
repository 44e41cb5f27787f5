/*
 * General message box. SetInfo fills the message, title, optional icon, background and back-button
 * state; each setter returns quietly if its widget is missing. OK plays the disappear effect,
 * closes the top screen and then runs messageCallback and messageCallbackWithPassby, in that
 * order. Back closes without running any callback. Subclasses may override
 * IsSwitchSectionByLeftRightKey.
 */
using UnityEngine;
using System;
using com.belnera;
using com.belnera.smash.proto;
using com.belnera.smash;

#pragma warning disable
public class DialogMessage : MonoBehaviour {	
	public UILabel labelMessage;
	public UILabel labelTitle;
	public UILabel labelConfirm;
	public UISprite spriteIcon;
	public UISprite background;
	public GameObject backButton;
	public object callbackPassby = null;
	
	public Action messageCallback;
	public Action<object> messageCallbackWithPassby;

	private void OnDisable()
	{
		SoundMgr.PlayWindowCloseSound();
	}
	
	public void SetInfo(string message, string title, string icon) {
		// The short form shows no back button and keeps the background on.
		SetInfo(message, title, icon, false, true);
	}
	
	public void SetInfo(string message, string title, string icon, bool backBtnActive, bool bgActive) {
		SetMessage(message);
		SetTitle(title);
		SetIcon(icon);
		SetBackground(bgActive);
		SetBackBtn(backBtnActive);
	}
	
	public void SetMessage(string message) {
		if (labelMessage == null) {
			return;
		}
		
		labelMessage.text = message;
	}
	
	public void SetTitle(string title) {
		if (labelTitle == null) {
			return;
		}
		
		labelTitle.text = title;
	}
	
	public void SetBackground(bool active) {
		if (background == null) {
			return;
		}
		
		background.enabled = active;
	}
	
	/// <summary>
	/// 设置返回按钮，及其相应的按钮label显示。
	/// </summary>
	/// <param name="active">是否显示返回按钮，如果不显示，则label显示"OK"； 如显示，则显示"CONFIRM"。</param>
	public void SetBackBtn(bool active) {
		if (backButton == null) {
			return;
		}
		
		backButton.SetActive(active);
		labelConfirm.text = active ? Localization.Localize("DIALOG_CONFIRM") : Localization.Localize("DIALOG_OK");
	}
	
	public void SetBtnLabel(string context) {
		labelConfirm.text = context;
	}
	
	public void SetIcon(string icon) {
		if (spriteIcon == null) {
			return;
		}
		
		bool active = false;
		if (!string.IsNullOrEmpty(icon)) {
			spriteIcon.spriteName = icon;
			// The icon is shown only when the name is non-empty and the atlas has that sprite; an
			// unknown name hides it instead of leaving it blank.
			if (spriteIcon.GetAtlasSprite() != null) {
				spriteIcon.MakePixelPerfect();
				active = true;
			}
		}
		
		NGUITools.SetActive(spriteIcon.gameObject, active);
	}
	
	public void SetPopupMusic()
	{
		SoundMgr.PlayWindoPopUpSound();
	}

	private void OnClickOK() {
		DialogPopEffect.Instnce.DisappearEffect( gameObject, DisappearCallBack );
	}
	
	void DisappearCallBack(){
		CLog.Log("DialogMessage: OK");
		// The screen closes before the callbacks run. Both callbacks fire if both are set, the
		// second receiving callbackPassby.
		TUIScreenMgr.Instance.CloseCurrentScreen();
		if (messageCallback != null) {
			messageCallback();
		}
		if (messageCallbackWithPassby != null) {
			messageCallbackWithPassby(callbackPassby);
		}
	}

	private void OnClickBack() {
		// The back path closes the screen without running either callback.
		DialogPopEffect.Instnce.DisappearEffect( gameObject, EffectCallBack );
	}
	
	private void EffectCallBack(){
		TUIScreenMgr.Instance.CloseCurrentScreen();
	}

	public void PlayShow()
	{
		DialogPopEffect.Instnce.PopupEffect( gameObject );
	}
	
	//子类可改写这些东西
	public virtual bool IsSwitchSectionByLeftRightKey() {
		// By default, left and right keys switch sections.
		return true;
	}
}
#pragma warning restore
