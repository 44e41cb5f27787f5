/*
 * Fades a full-screen sprite in and out in a chosen color. A Flash call stores its timing, sets
 * alpha to 0 and starts Show, an iTween value tween from 0 to the peak alpha. When Show completes
 * it runs Hide, which fades back to 0 after the stay time. Hide's completion runs Reset, which
 * restores the default timings, clears the playing flag and hides the sprite. Calls made while a
 * flash plays are ignored.
 */
using UnityEngine;

public class FlashCommon : MonoBehaviour {
	private const string BG_RED = "bg_red";
	private const string BG_WHITE = "bg_white";
	
	private float m_showSpeed = 0.01f;
	private float m_showAlpha = 0.5f;
	private float m_stayTime = 0f;
	private float m_hideSpeed = 0.01f;
	private float m_delayTime = 0f;
	
	public	UISprite flashSprite;
	private bool m_isPlaying = false;
	
	/// <summary>
	/// Each access asks ScreenFactory to load the FlashCommon element and returns its component.
	/// </summary>
	public static FlashCommon Instance {
		get {
			GameObject obj = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.FlashCommon, true);
			return obj.GetComponent<FlashCommon>();
		}
	}
	
	public void Flash(Color color) {
		if (m_isPlaying)
			return ;
		
		flashSprite.gameObject.SetActive(true);
		flashSprite.color = color;
		flashSprite.alpha = 0;
		
		m_isPlaying = true;
		Show();
	}
	
	/// <summary>
	/// Each longer overload checks the playing flag before storing its values, so a rejected call
	/// leaves the running flash's settings untouched.
	/// </summary>
	public void Flash(Color color, float showSpeed, float hideSpeed) {
		if (m_isPlaying)
			return ;
		m_showSpeed = showSpeed;
		m_hideSpeed = hideSpeed;
		Flash(color);
	}
	
	public void Flash(Color color, float showSpeed, float hideSpeed, float showAlpha, float delayTime) {
		if (m_isPlaying)
			return ;
		m_showAlpha = showAlpha;
		m_delayTime = delayTime;
		Flash(color, showSpeed, hideSpeed);
	}
	
	public void Flash(Color color, float showSpeed, float hideSpeed, float showAlpha, float delayTime, float stayTime) {
		if (m_isPlaying)
			return ;
		m_stayTime = stayTime;
		Flash(color, showSpeed, hideSpeed, showAlpha, delayTime);
	}
	
	private void Show() {
		// The speed values are used as iTween durations in seconds. onupdate and oncomplete name
		// methods by string, so renaming UpdateSpriteAlpha, Hide or Reset breaks the chain.
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", m_showAlpha, "time", m_showSpeed, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "UpdateSpriteAlpha", "oncomplete", "Hide", "delay", m_delayTime));
	}
	
	private void Hide() {
		iTween.ValueTo(gameObject, iTween.Hash("from", m_showAlpha, "to", 0f, "time", m_hideSpeed, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "UpdateSpriteAlpha", "delay", m_stayTime, "oncomplete", "Reset"));
	}
	
	private void UpdateSpriteAlpha(float val) {
		flashSprite.alpha = val;
	}
	
	private void Reset() {
		m_showSpeed = 0.01f;
		m_showAlpha = 0.5f;
		m_stayTime = 0;
		m_hideSpeed = 0.01f;
		m_delayTime = 0;
		m_isPlaying = false;
		flashSprite.gameObject.SetActive(false);
	}
	
	public static void Show(Color color) {
		Instance.Flash(color);
	}
	
	public static void Show(Color color, float showSpeed, float hideSpeed) {
		Instance.Flash(color, showSpeed, hideSpeed);
	}
	
	public static void Show(Color color, float showSpeed, float hideSpeed, float showAlpha, float delayTime) {
		Instance.Flash(color, showSpeed, hideSpeed, showAlpha, delayTime);
	}
	
	public static void Show(Color color, float showSpeed, float hideSpeed, float showAlpha, float delayTime, float stayTime) {
		Instance.Flash(color, showSpeed, hideSpeed, showAlpha, delayTime, stayTime);
	}
}
