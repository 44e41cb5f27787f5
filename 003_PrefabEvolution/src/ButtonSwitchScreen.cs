/*
 * Switches to a configurable screen on click, refusing opponent selection when no character is
 * selected.
 */
using UnityEngine;
using static UIObjects;

public class ButtonSwitchScreen : MonoBehaviour
{
    public UIScreen screen;
    public bool hideNavigationBar;

    // Use this for initialization
    void Start()
    {
    
    }

    public void ScreenSelection()
    {
        if(!enabled)
            return;

        // Without a current character, opponent selection would have nothing to fight with, so a
        // message is shown instead.
        if(PlayerDataMgr.Instance.CurrentCharacterWrapper == null && screen == UIScreen.OpponentSelection)
        {
            MessageBox.Show(Localization.Localize("MainMenu_NullCurrentCharacterMessage"));
            return;
        }

        TUIScreenMgr.Instance.SwitchScreen(screen, hideNavigationBar);
    }
    
    /// <summary>
    /// Lets other code retarget this button at runtime.
    /// </summary>
    public void Set(UIScreen screen, bool hideNavigationBar)
    {
        this.screen = screen;
        this.hideNavigationBar = hideNavigationBar;
    }
}
