/*
 * Plays a flag drop effect. OnEnable resets the flag to its configured scale and position and
 * hides it. StartFlagShift shows the flag and tweens it smaller and along an offset. When the
 * position tween ends, a sound plays, a ring effect grows and fades, and the object shakes.
 */
using UnityEngine;


public class FlagAnimation : MonoBehaviour
{
	public GameObject flagEffect;
	public GameObject flagRingEffect;
	public AudioClip flagSfx;
	public Vector3 scale;
	public Vector3 position;
	public Vector3 offset;
	public float duration = 0.5f;
	public float tempScale = 0.4f;
	
	private TweenScale m_tweenScale;
	private TweenPosition m_tweenPosition;
	
	void OnEnable()
	{
		flagEffect.transform.localScale = scale;
		flagEffect.transform.localPosition = position;
		NGUITools.SetActive(flagEffect, false);
		
		if (flagRingEffect != null) {
			flagRingEffect.transform.localScale = Vector3.one;
		}
	}
	
	void StartFlagShift()
	{
		NGUITools.SetActive(flagEffect, true);
		LabelAnimation();
	}
	
	void LabelAnimation()
	{
		m_tweenScale = UITweener.Begin<TweenScale>(flagEffect, duration);
		m_tweenScale.@from = flagEffect.transform.localScale;
		// Example: a tempScale of 0.4 shrinks a (1,1,1) flag to (0.4,0.4,0.4) over duration
		// seconds.
		m_tweenScale.to = m_tweenScale.@from * tempScale;
		m_tweenScale.method = UITweener.Method.EaseIn;
		
		m_tweenPosition = UITweener.Begin<TweenPosition>(flagEffect, duration);
		m_tweenPosition.@from = flagEffect.transform.localPosition;
		m_tweenPosition.to = m_tweenPosition.@from + offset;
		m_tweenPosition.method = UITweener.Method.EaseIn;
		// Only the position tween reports completion; both tweens share the same duration, so they
		// finish together.
		m_tweenPosition.onFinished = OnFlagFinished;
	}

	UITweener TweenAlpha(GameObject obj, float duration)
	{
		return TweenAlpha(obj, duration, 1.0f, 0.0f);
	}

	UITweener TweenAlpha(GameObject obj, float duration, float fromAlpha, float toAlpha)
	{
		TweenAlpha tweenAlpha = UITweener.Begin<TweenAlpha>(obj, duration);
		tweenAlpha.@from = fromAlpha;
		tweenAlpha.to = toAlpha;
		tweenAlpha.method = UITweener.Method.EaseOut;
		return tweenAlpha;
	}
	
	void OnFlagFinished(UITweener tween)
	{
		if (flagSfx != null)
		{
			NGUITools.PlaySound(flagSfx);
		}
		
		if (flagRingEffect != null) {
			NGUITools.SetActive(flagRingEffect, true);
			// The ring scales to 8x8 over one second while fading from alpha 1 to 0.
			TweenScale.Begin(flagRingEffect, 1.0f, new Vector3(8f, 8f, 1f));
			TweenAlpha(flagRingEffect, 1.0f);
		}
		
		//Shake animation
		iTween.ShakePosition(gameObject,iTween.Hash("islocal",false,"amount",new Vector3(0.03f,0.03f,0),"time",0.3f,"oncomplete","OnShakeFinish",
			"oncompletetarget",gameObject));
	}
	
	/// <summary>
	/// This is the named iTween oncomplete target of the shake; iTween calls it by its name.
	/// </summary>
	void OnShakeFinish()
	{
	}
}
