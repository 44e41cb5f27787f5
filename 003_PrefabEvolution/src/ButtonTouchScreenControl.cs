/*
 * Relays press and release to the touch screen controller under a configurable message name. A
 * sprite is shown only while pressed, and the sprite is enabled only during the tutorial.
 */
using UnityEngine;

public class ButtonTouchScreenControl : MonoBehaviour 
{
    public UISprite sprite;
    public string messageOnPress = "OnPress";
    
	void OnPress (bool isPressed) 
    {
        if (PauseManager.Instance.Paused)
        {
        }
        
        TouchScreenController ctrl = TouchScreenController.Instance;
        if (ctrl != null)
        {
            // SendMessage calls the method named by messageOnPress, so that name must exist on the
            // controller.
            ctrl.SendMessage(messageOnPress, isPressed);
        }

        if (sprite != null)
        {
            // Alpha 1 while held and 0 on release.
            sprite.alpha = (isPressed ? 1 : 0);
        }
	}

    #region tutorial
    // 在此处根据是否处于新手教程中
    // 确定是否显示，true显示。false不显示
    void OnEnable()
    {
        if (TutorialConller.Instance.tutorialing)
        {
            sprite.enabled = true;
        }
        else
        {
            sprite.enabled = false;
        }      
    }
    #endregion

	
}
