/*
 * Switches the UI to the slideshow screen when SelectScreen is called.
 */
using UnityEngine;

public class UIToSlidShow : MonoBehaviour {

    void SelectScreen()
    {
        TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.ScreenSlidShow,false);
    }
}
