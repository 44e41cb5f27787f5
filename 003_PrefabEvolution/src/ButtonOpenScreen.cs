/*
 * Switches to the configured screen, passing false for the second argument, when OpenScreen runs.
 */
using UnityEngine;
using static UIObjects;

public class ButtonOpenScreen : MonoBehaviour {
    public bool showPrevScreen = false;

    public UIScreen screen;

    void OpenScreen()
    {
        TUIScreenMgr.Instance.SwitchScreen(screen, false);
    }
}
