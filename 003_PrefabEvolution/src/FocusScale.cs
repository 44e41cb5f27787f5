/*
 * On focus, tweens this object, and an optional icon, to its rest scale multiplied component-wise
 * by focused; on unfocus, tweens them back to rest.
 */
using UnityEngine;

public class FocusScale : MonoBehaviour {
	
	public Vector3 focused = new Vector3(1.1f, 1.1f, 1.1f);
	public Vector3 mScale = new Vector3(1f, 1f, 1f);
	public float duration = 0.2f;
	public Transform ownerIcon;
	
	private Vector3 iconScale;
	
	void Awake () {
		// The rest scale is read from the transform in Awake, replacing the inspector value.
		mScale = transform.localScale;
		if (ownerIcon != null) {
			iconScale = ownerIcon.localScale;
		}
	}
	
	void OnEnable() {
	}
	
	public void OnFocus(bool focus) {
		TweenScale.Begin(gameObject, duration, focus ? Vector3.Scale(mScale, focused) : mScale);
		if (ownerIcon != null) {
			TweenScale.Begin(ownerIcon.gameObject, duration, focus ? Vector3.Scale(iconScale, focused) : iconScale);
		}
	}
}
