/*
 * Animates a fight control button. On click or hold it scales and tints the button, shows a focus
 * sprite chosen by the player's dodge or block count, and pulses a ring and label. On release or
 * fight end it tweens back to the original scale and color. Start finds missing children by name,
 * stores originals, localizes the defend buttons' labels and subscribes to FightMgr.onFightEnd,
 * which OnDestroy removes. On a click, tween callbacks chain the return: the finished scale tween
 * starts the scale-back, and the finished color tween starts the color-back and hides the focus
 * sprites half a second later.
 */
using UnityEngine;

public class ButtonController : MonoBehaviour
{
	public UISprite sprite;
	public UISprite spriteTutorial;
	public UISprite ringSprite;
	/// <summary>
	/// Press target scale; release always returns to the scale stored in Start.
	/// </summary>
	public Vector3 scale = new Vector3 (1.2f, 1.2f, 1f);
	public Color color = Color.white;
	public float inDuration = 0.1f;
	public float outDuration = 0.25f;
	public UITweener.Method inMethod = UITweener.Method.EaseOut;
	public UITweener.Method outMethod = UITweener.Method.EaseIn;

	public float ringScale = 1.5f;
	public Color ringColor = Color.white;
	public float ringDuration = 0.2f;
	public UITweener.Method ringMethod;
	
	public UILabel label;
	public float labelScale = 1.5f;
	public Color labelColor = Color.white;
	public float labelDuration = 0.2f;
	public UITweener.Method labelMethod;
	
	public bool debugClick;
	public bool debugHoldRelease;
	
	private UISprite m_focusSprite;
	private UISprite m_focusSprite2;
	/// <summary>
	/// Captured in Start and used as the targets that release and click tweens return to.
	/// </summary>
	private Vector3 m_orginalScale;
	private Color m_originalColor;
	
	private Vector3 m_ringOrginalScale;
	private Color m_ringOrginalColor;
	
	private Vector3 m_labelOrginalScale;
	private Color m_labelOrginalColor;
	
	void Start ()
	{
		FightMgr.Instance.onFightEnd += OnFightEnd;

		// Captured before any tween runs, so it holds the rest scale.
		m_orginalScale = transform.localScale;
		if (sprite == null) {
			Transform child = transform.Find ("Background");
			if (child != null)
				sprite = child.GetComponent<UISprite> ();
		}

		if (spriteTutorial == null) {
			Transform child = transform.Find ("Background_Tutorial");
			if (child != null)
				spriteTutorial = child.GetComponent<UISprite> ();
		}
		
		if (sprite != null)
			m_originalColor = sprite.color;
		
		if (ringSprite == null) {
			Transform child = transform.Find ("Ring");
			if (child != null)
				ringSprite = child.GetComponent<UISprite> ();
		}
		
		// Both focus children are looked up without a null check, so the button object must
		// contain them.
		m_focusSprite = transform.Find ("Blackground_Focus").GetComponent<UISprite> ();
		m_focusSprite2 = transform.Find ("Blackground_Focus2").GetComponent<UISprite> ();
		
		m_focusSprite.enabled = false;	
		m_focusSprite2.enabled = false;	
		
		if (ringSprite != null) {
			m_ringOrginalScale = ringSprite.transform.localScale;
			m_ringOrginalColor = ringSprite.color;
			
			ringSprite.enabled = false;
		}
		
		if (label == null) {
			Transform child = transform.Find ("Label");
			if (child != null) {
				label = child.GetComponent<UILabel> ();
				
				// Localized only when the label was found by name; an assigned label keeps its
				// text.
				switch (transform.name) {
				case "ButtonDefendCenter":
					label.text = Localization.Localize ("Fight_ControlButtonInfo_BlockCenter");
					break;
				case "ButtonDefendLeft":
					label.text = Localization.Localize ("Fight_ControlButtonInfo_DodgeLeft");
					break;
				case "ButtonDefebdRight":
					label.text = Localization.Localize ("Fight_ControlButtonInfo_DodgeRight");
					break;
				}
			}
		}
		
		if (label != null) {
			m_labelOrginalScale = label.transform.localScale;
			m_labelOrginalColor = label.color;
			
			label.enabled = false;
		}
		
		// debugClick wins over debugHoldRelease. Hold fires at 2, 6, 10 s and release at 4, 8, 12
		// s, so each hold lasts 2 seconds.
		if (debugClick)
			InvokeRepeating ("TriggerClick", 2, 2);
		else if (debugHoldRelease) {
			InvokeRepeating ("TriggerHold", 2, 4);
			InvokeRepeating ("TriggerRelease", 4, 4);
		}
	}

	void OnDestroy ()
	{
		if (FightMgr.Instance != null) {
			FightMgr.Instance.onFightEnd -= OnFightEnd;
		}
	}
	
	void OnFightEnd ()
	{
		TriggerRelease ();
	}
	
	private void TriggerClick ()
	{
		// Resetting scale first makes repeated clicks restart from the rest size.
		transform.localScale = m_orginalScale;
		TweenScale scal = TweenScale.Begin (gameObject, inDuration, scale);
		scal.method = inMethod;
		scal.onFinished = OnScaleTweenFinished;
		
		spriteTutorial.alpha = 1;
		var player = FightMgr.Instance.Player;
		// A dodge count of zero shows the second focus sprite; any other count shows the first.
		ChangeSprite (player.runtime.dodgeCount);
		sprite.color = m_originalColor;
		TweenColor colr = TweenColor.Begin (gameObject, inDuration, color);
		colr.method = inMethod;
		colr.onFinished = OnColorTweenFinished;
		
		PlayDodgeSound ();
		
		TriggerRing ();
		TriggerLabel ();
	}
	
	private void TriggerHold ()
	{
		// No finish callback is set, so the button stays enlarged until TriggerRelease.
		TweenScale scal = TweenScale.Begin (gameObject, inDuration, scale);
		scal.method = inMethod;
		TweenColor colr = TweenColor.Begin (gameObject, inDuration, color);
		colr.method = inMethod;
		spriteTutorial.alpha = 1;
		
		var player = FightMgr.Instance.Player;
		ChangeSprite (player.runtime.blockCount);
		TriggerRing ();
		TriggerLabel ();
	}
	
	private void TriggerRelease ()
	{
		// Hides both focus sprites at once, unlike a click, which hides them after a delay.
		spriteTutorial.alpha = 0;
		m_focusSprite.enabled = false;	
		m_focusSprite2.enabled = false;	
		TweenScale scal = TweenScale.Begin (gameObject, outDuration, m_orginalScale);
		scal.method = outMethod;
		TweenColor colr = TweenColor.Begin (gameObject, outDuration, m_originalColor);
		colr.method = outMethod;
	}
	
	private void TriggerRing ()
	{
		if (ringSprite == null)
			return;
		
		ringSprite.enabled = true;
		// Reset before each pulse; with ringScale 1.5 the ring grows to 150% of its original size
		// while fading toward ringColor.
		ringSprite.transform.localScale = m_ringOrginalScale;
		ringSprite.color = m_ringOrginalColor;
		TweenScale scal = TweenScale.Begin (ringSprite.gameObject, ringDuration, m_ringOrginalScale * ringScale);
		scal.method = ringMethod;
		TweenColor colr = TweenColor.Begin (ringSprite.gameObject, ringDuration, ringColor);
		colr.method = ringMethod;
	}
	
	private void TriggerLabel ()
	{
		if (label == null)
			return;
		
		label.enabled = true;
		label.transform.localScale = m_labelOrginalScale;
		label.color = m_labelOrginalColor;
		TweenScale scal = TweenScale.Begin (label.gameObject, labelDuration, m_labelOrginalScale * labelScale);
		scal.method = labelMethod;
		TweenColor colr = TweenColor.Begin (label.gameObject, labelDuration, labelColor);
		colr.method = labelMethod;
	}
	
	private void PlayDodgeSound ()
	{
		// Only the left and right dodge buttons play the dodge sound.
		if (transform.name == "ButtonDefendLeft" || transform.name == "ButtonDefebdRight") {
			SoundMgr.PlayDodgedSound ();
		}
	}
	
	private void PlayExhaustedDodgeAni ()
	{
		var player = FightMgr.Instance.Player;
		if (player.runtime.dodgeCount == 0) {
		}
	}
	
	private void OnScaleTweenFinished (UITweener tween)
	{
		spriteTutorial.alpha = 0;
		TweenScale scal = TweenScale.Begin (gameObject, outDuration, m_orginalScale);
		scal.method = outMethod;
	}
	
	private void OnColorTweenFinished (UITweener tween)
	{
		// Focus sprites stay visible for half a second after the color tween ends.
		Invoke ("DisableFocusSprite", 0.5f);
		TweenColor colr = TweenColor.Begin (gameObject, outDuration, m_originalColor);
		colr.method = outMethod;
	}
	
	private void DisableFocusSprite ()
	{
		m_focusSprite.enabled = false;	
		m_focusSprite2.enabled = false;	
	}
	
	void ChangeSprite (int count)
	{
		if (count == 0) {
			m_focusSprite.enabled = false;	
			m_focusSprite2.enabled = true;	
		} else {
			m_focusSprite.enabled = true;	
			m_focusSprite2.enabled = false;	
		}
	}
	
	void ChangeSpriteWhenPressed (int count)
	{
		// Switches sprites only when a focus sprite is already visible, so an idle button stays
		// plain.
		if (m_focusSprite.enabled || m_focusSprite2.enabled) {
			if (count == 0) {
				m_focusSprite.enabled = false;	
				m_focusSprite2.enabled = true;	
			} else {
				m_focusSprite.enabled = true;	
				m_focusSprite2.enabled = false;	
			}
		}
	}
}
