/*
 * Shows the same controller-button hint as the pause button and resumes the fight on request.
 * OnEnable hides the hint on touch-screen devices and otherwise picks a sprite name from the build
 * name, defaulting to generalControllerName. Continue acts only while the pause screen is the
 * current screen, so it does nothing when another screen is on top.
 */
using UnityEngine;

public class PauseContinue : MonoBehaviour
{
        public UISprite controlLabel;

        public string amazonControllerName ;
        public string generalControllerName ;
        public string appleControllerName;
        void OnEnable()
        {
                if( Devices.ControllerType == Devices.ControllerTypes.TouchScreen )//touch screen device
                {
                        controlLabel.gameObject.SetActive(false);
                }
                else
                {
                        controlLabel.gameObject.SetActive(true);
                        if(GameCore.BuildName=="Amazon")
                                controlLabel.spriteName=amazonControllerName;
			else if(GameCore.BuildName=="IOS")
				controlLabel.spriteName= appleControllerName ;
                        else
                                controlLabel.spriteName = generalControllerName;
                }
        }
        void Continue()
        {
                if(TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.ScreenPause)
                        PauseManager.Instance.Continue();
        }
}
