/*
 * Opens a screen belonging to a navigation bar. The first click, or any click when forced, goes to
 * the configured screen. Later clicks return to the bar's remembered item. Locked combo and gene
 * screens fall back to the configured one. Opponent selection and inbox are popped up over a
 * cleared stack, or are redirected to the map during the tutorial.
 */
using UnityEngine;
using static UIObjects;

public class ButtonSwitchToNavigationScreen : MonoBehaviour
{
    public UIScreen screen;
    public bool force;
    public UIScreen navigationBarScreen = UIScreen.LabNavigationBar;
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Per instance, so each button remembers separately whether it has been used.
    /// </summary>
    private bool m_isFirstTime = true;
    /// <summary>
    /// Static and only ever set to true here, once the stem gel shop is opened through any
    /// instance.
    /// </summary>
    public static bool normal = false;

    public void ScreenSelection()
    {
        if(!enabled)
            return;

        UIScreen finalScreen;
        
        if (force)
        {
            finalScreen = screen;
        }
        else if (m_isFirstTime)
        {
            finalScreen = screen;
            m_isFirstTime = false;
        }
        else
        {
            // Later clicks restore the screen last shown for this navigation bar.
            finalScreen = TUIScreenMgr.Instance.GetNavigationBarCurItemScreen(navigationBarScreen);
        }
        
        // A remembered combo or gene screen below its unlock level falls back to the configured
        // screen.
        if (finalScreen == UIScreen.Combo)
        {
            bool canShow = PlayerDataUtil.IsCurMonsterReachMinLevelForUnlockComboScreen();
            if (!canShow)
                finalScreen = screen;

        }
        else if (finalScreen == UIScreen.Genes)
        {
            bool canShow = PlayerDataUtil.IsCurMonsterReachMinLevelForUnlockGeneScreen();
            if (!canShow)
                finalScreen = screen;          
        }

        if (finalScreen == UIScreen.OpponentSelection || finalScreen == UIScreen.ScreenInbox)
        {
            // After the practice fight, the map tutorial still pending routes both screens to the
            // last scene's map on opponent selection.
            if(PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over) && !ScriptMarkMgr.IsOver(ScriptMark.ScreenMapTutorial))
            {
                ScreenOpponentMgr.SkipToMapScreen(DirectToMap.LastScene);
                TUIScreenMgr.Instance.SwitchScreen(UIScreen.OpponentSelection, false);    
            }
            else
            {
                // All screens are closed first, so the popup has nothing under it.
                TUIScreenMgr.Instance.CloseAllScreens(false);
                TUIScreenMgr.Instance.PopUpScreen(finalScreen, true);    
            }
        }
        else
        {
            TUIScreenMgr.Instance.SwitchScreen(finalScreen, false);
        }

        SetBackToScreen();
    }

    /// <summary>
    /// The stem gel shop's back button is pointed at the main screen of the current navigation bar.
    /// </summary>
    private void SetBackToScreen()
    {
        if (screen == UIScreen.ShopStemGel)
        {
            normal = true;
            UIScreen screen1 = TUIScreenMgr.Instance.CurrentNavigationBarScreen;
            NavigationBar bar = TUIScreenMgr.Instance.GetNavigationBarComponent(screen1);
            bar.m_btnBack.toScreen = UIScreen.Main;
        }
    }
}
