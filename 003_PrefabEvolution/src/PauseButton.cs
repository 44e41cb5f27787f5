/*
 * Shows a controller-button hint on the pause button and forwards pause requests to PauseManager.
 * On enable, the hint sprite is hidden on touch-screen devices; otherwise the build name chooses
 * one of three sprite names, and any unmatched build name falls back to generalControllerName.
 * DoPause checks PauseManager.CanPause first, so requests are ignored during fight init or
 * finishing, or while the manager's pause button is inactive.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour
{
        public UISprite controlLabel;

        public string amazonControllerName ;
        public string generalControllerName ;
        public string appleControllerName;

        //Call it when the object enabled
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
        void DoPause()
        {
                if(!PauseManager.Instance.CanPause)
                {
                        return;
                }
                
                PauseManager.Instance.DoPause();
        }
}
