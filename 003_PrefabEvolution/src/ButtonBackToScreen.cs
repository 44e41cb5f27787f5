/*
 * When BackToScreen runs on an enabled component, switches to the configured screen and optionally
 * hides the navigation bar.
 */
using UnityEngine;
using static UIObjects;

public class ButtonBackToScreen : MonoBehaviour
{
    public UIScreen screen;

    public bool hideNavigationBar;

    // Use this for initialization
    void Start()
    {
    }


    void BackToScreen()
    {
        if (!enabled)
        {   
            return;
        }

        TUIScreenMgr.Instance.SwitchScreen(screen, hideNavigationBar);
    }
}
