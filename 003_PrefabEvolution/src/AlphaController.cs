/*
 * Sets or fades the alpha of every NGUI sprite and label on this object and its children, either
 * at once or by starting a TweenAlpha on each one.
 */
using UnityEngine;

/// <summary>
/// Control alpha value of UISprite & UILabel
/// </summary>
public class AlphaController : MonoBehaviour {

	public UISprite[] uiSprites;

	public UILabel[] uiLables;

	// Use this for initialization
	void Start () 
	{
		// These lines replace any arrays set in the inspector with the active child widgets found
		// at Start, so a call made before Start still uses the inspector lists.
		uiSprites = GetComponentsInChildren<UISprite>();

		uiLables = GetComponentsInChildren<UILabel>();
	}

	public void SetAlpha(float alphaValue)
	{
		foreach (UISprite uiSprite in uiSprites) 
		{
			uiSprite.alpha = alphaValue;
		}

		foreach (UILabel uiLabel in uiLables)
		{
			uiLabel.alpha = alphaValue;
		}
	}

	public void AlphaGradual(float toValue,float shadowTime)  
	{
		foreach (UISprite uiSprite in uiSprites) 
		{
			TweenAlpha.Begin(uiSprite.gameObject,shadowTime,toValue); 
		}

		foreach (UILabel uiLabel in uiLables) 
		{
			TweenAlpha.Begin(uiLabel.gameObject,shadowTime,toValue); 
		}
	}
}
