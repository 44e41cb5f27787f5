/*
 * Shows a link code and a countdown of its remaining validity, CODE_TIME seconds in all. On
 * enable, a recorded start time younger than CODE_TIME resumes the countdown from the remaining
 * seconds. StartCode writes the first label and schedules UpdateExpiredTime. That method then
 * reschedules itself once per second with Invoke until the count reaches zero and the expiry
 * message replaces the label.
 */
using UnityEngine;
using System;
using com.belnera;
using com.belnera.smash;
using com.belnera.smash.proto;

public class DialogGetEnterCode : MonoBehaviour {
	private const int CODE_TIME = 120;
	private int m_second = CODE_TIME;
	
	public UILabel codeLabel;
	public UILabel expiredLabel;
	
	private void OnClose() {
		DialogPopEffect.Instnce.DisappearEffect( gameObject, DisappearCallBack );
	}
	
	public void PlayShow () {
		DialogPopEffect.Instnce.PopupEffect( gameObject );
	}

	void OnEnable() {
		// Re-enabling while a tick is still pending does not start a second timer chain.
		if (!IsInvoking("UpdateExpiredTime"))
		{
			if (LoginMgr.Instance.CodeStartTime > 0 && TimeUtil.GetUnixTimestamp() - LoginMgr.Instance.CodeStartTime < CODE_TIME)
			{
				int pastTime = TimeUtil.GetUnixTimestamp() - LoginMgr.Instance.CodeStartTime;
				// A code started 45 s ago resumes at 75 s, first shown as 1m15s.
				StartCode(CODE_TIME - pastTime);
			}
		}
	}
	
	public void SetInfo(string code) {
		codeLabel.text = code;
	}
	
	private void StartCode(int time) {
		// A zero or negative time falls back to the full CODE_TIME.
		m_second = time > 0 ? time : CODE_TIME;
		
		TimeSpan ts = new TimeSpan(0, 0, m_second);
		// From 60 s up, the label shows minutes and seconds; below 60 s it shows seconds only.
		expiredLabel.text = m_second >= 60 ? Localization.Localize("LinkDialog_ExpiredTime") + ts.Minutes + "m" + ts.Seconds + "s" : Localization.Localize("LinkDialog_ExpiredTime") + ts.Seconds + "s";
		Invoke("UpdateExpiredTime", 1f);	
	}

	private void FinishCode() {
		expiredLabel.text = Localization.Localize("LinkDialog_EnterLinkCodeError3");
	}

	private void UpdateExpiredTime() {
		m_second--;
		// Rescheduling happens only after this check, so the chain ends itself at zero.
		if (m_second <=0) {
			FinishCode();
			return;
		}
		
		Invoke("UpdateExpiredTime", 1f);
		
		TimeSpan ts = new TimeSpan(0, 0, m_second);
		expiredLabel.text = m_second >= 60 ? Localization.Localize("LinkDialog_ExpiredTime") + ts.Minutes + "m" + ts.Seconds + "s" : Localization.Localize("LinkDialog_ExpiredTime") + ts.Seconds + "s";
	}

	void DisappearCallBack(){
		TUIScreenMgr.Instance.CloseCurrentScreen();
	}
}
