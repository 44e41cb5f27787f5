/*
 * Each time this object is enabled, shows the home icon if the previous screen was Main, else the
 * normal back icon.
 */
using UnityEngine;

/// <summary>
/// Will set the back icon's sprite to the home icon if our previous screen is the main screen. Otherwise, set the back icon to the normal back icon
/// </summary>
public class UIChangeBackIcon : MonoBehaviour
{
	public UISprite backButtonSprite;
	public string homeIconName;
	public string backIconName;
	
	void OnEnable()
	{
		if ( TUIScreenMgr.Instance.GetPrevScreen() == UIObjects.UIScreen.Main )
		{
			backButtonSprite.spriteName = homeIconName;
		}
		else
		{
			backButtonSprite.spriteName = backIconName;	
		}
	}
}
