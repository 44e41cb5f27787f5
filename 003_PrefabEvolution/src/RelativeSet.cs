/*
 * While enabled, anchors to controlSprite at relativePixel and disables the arrows; on disable it
 * restores relativeSprite, relativebgPixel and the arrows.
 */
using UnityEngine;

public class RelativeSet : MonoBehaviour
{
	public UIAnchor anchor;
	
	public UISprite relativeSprite;
	
	public Vector2 relativebgPixel;
	
	public UISprite controlSprite;
	
	public Vector2 relativePixel;
	
	public UIArrows arrows;
	
	void OnEnable()
	{
		if (arrows != null)
		{
			arrows.enabled = false;
		}
		anchor.widgetContainer = controlSprite;
		
		anchor.pixelOffset = relativePixel;
	}
	void OnDisable()
	{
		if (arrows != null)
		{
			arrows.enabled = true;
		}
		anchor.widgetContainer = relativeSprite;
		
		anchor.pixelOffset = relativebgPixel;
	}
	
}
