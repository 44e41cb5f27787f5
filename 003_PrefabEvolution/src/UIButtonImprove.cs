/*
 * Adds a scale animation, a click sound and cooldowns to a button, then sends the method named by
 * screenSelection up the hierarchy. A click shrinks the button, bounces it up to tempScale times
 * finishScale, and then returns it to one. trigglerMethodWhenScaleFinsihed decides whether the
 * message goes out as the bounce starts or when the final tween ends. Each click is gated by a
 * per-button cooldown and by a static cooldown shared by every instance. The static GlobalDisabled
 * flag blocks clicks on all of them.
 */
using UnityEngine;
using System;
public class UIButtonImprove : MonoBehaviour
{
	private TweenScale m_tweenScale;
	private static bool m_globalDisabled = false;
	/// <summary>
	/// Realtime timestamp before which no instance reacts to a click; each accepted click pushes it
	/// 0.5 seconds ahead.
	/// </summary>
	private static float m_globalNextFireTime = 0;
	private static float m_globalCoolDownInterval = 0.5f;

	public float cooldownTime = 0.1f;
	public float durationTime = 0.08f;
	public float tempScale = 0.95f;
	public float finishScale = 1.05f;

	public string screenSelection = "ScreenSelection";
	public bool hasClickEffect = true;

	/// <summary>
	/// Wall-clock time until which this button ignores presses and clicks.
	/// </summary>
	private DateTime _cooldownTime = DateTime.MinValue;
	public bool hasClickSound = true;

	private SendMessageOptions m_sendMessageOptions = SendMessageOptions.DontRequireReceiver;
	
	public static bool GlobalDisabled
	{
		get
		{
			return m_globalDisabled;
		}
		set
		{
			m_globalDisabled = value;
		}
	}

	public bool trigglerMethodWhenScaleFinsihed = true;

	void Start()
	{
	}

    void OnPress(bool isPress)
    {
		// During the cooldown, presses skip the scale tween and leave the click tween in control.
		if(_cooldownTime >= DateTime.Now) return;

		if(!hasClickEffect) return;
    	if (isPress) 
		{
			m_tweenScale = TweenScale.Begin(this.gameObject,durationTime,Vector3.one * tempScale);
		}
    	else 
		{
			m_tweenScale = TweenScale.Begin(this.gameObject,durationTime,Vector3.one);
    	}
    }
	
	public void NotifyClick()
	{
		OnClick();
	}

    void OnClick()
    {
		if(m_globalDisabled) return;
		if(!CheckGlobalCoolDownTime()) return;
		if(_cooldownTime >= DateTime.Now) return;
		
		// With cooldownTime 0.1, this button rejects further clicks for the next 100 ms.
		_cooldownTime = DateTime.Now.AddSeconds(cooldownTime);
		if(hasClickSound)
		SoundMgr.PlayClickButtonSound();
		
		if(hasClickEffect)
		{
			m_tweenScale = TweenScale.Begin(this.gameObject,durationTime,Vector3.one * tempScale);
			m_tweenScale.method = UITweener.Method.EaseIn;
			m_tweenScale.onFinished = OnTweenScaleUpFinished;
		}
		else
		{
			OnTweenScaleFinished(null);
		}
		m_globalNextFireTime = Time.realtimeSinceStartup + m_globalCoolDownInterval;
	}
	
	static bool CheckGlobalCoolDownTime()
	{
		// The comparison is strict, so a click exactly at the deadline is still rejected.
		if(Time.realtimeSinceStartup > m_globalNextFireTime) {
			return true;
		}
		return false;
	}

	void OnTweenScaleUpFinished(UITweener tween)
	{
		m_tweenScale = TweenScale.Begin(this.gameObject,durationTime,Vector3.one * tempScale * finishScale);
		m_tweenScale.method = UITweener.Method.EaseOut;
		m_tweenScale.onFinished = OnTweenScaleDownFinished;
		if(!trigglerMethodWhenScaleFinsihed)
		OnTweenScaleFinished(null);
	}
	
	void OnTweenScaleDownFinished(UITweener tween)
	{
		m_tweenScale = TweenScale.Begin(this.gameObject,durationTime,Vector3.one);
		m_tweenScale.method = UITweener.Method.EaseIn;
		if(trigglerMethodWhenScaleFinsihed)
		m_tweenScale.onFinished = OnTweenScaleFinished;
	}

	void OnTweenScaleFinished(UITweener tween)
	{
		ButtonTrigger();
	}
	
	void ButtonTrigger()
    {
		if(string.IsNullOrEmpty(screenSelection)) return;
		// DontRequireReceiver keeps Unity from logging an error when no parent has a method with
		// that name.
		this.SendMessageUpwards(screenSelection, m_sendMessageOptions);
    }
	

}
