/*
 * Keeps a stack of open UI screens. m_screenList holds screen ids with the top one last, and each
 * id has a config entry whose GameObjects are loaded on first use, then shown or hidden as the
 * stack changes. SwitchScreen closes the top screen and pops up a new one. PopUpScreen either
 * pushes the screen or, for a navigation bar item, shows that bar instead, clearing the stack when
 * a different bar takes over. After each push, move or removal, SetCurTScreen wires up the new
 * top's TUIScreen with its focus and navigation managers and sets its elements' depth. Static
 * events report screen changes, and static helpers switch all UI input off or on.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class TUIScreenMgr : MonoBehaviour 
{
    /// <summary>
    /// Lists the item screens that belong to one navigation bar screen; PopUpScreen sends any of
    /// these items to their bar.
    /// </summary>
    [Serializable]
    public class NavigationCfg
    {
        public UIObjects.UIScreen screen;
        public UIObjects.UIScreen[] itemScreens;

        /// <summary>
        /// Linear search over itemScreens.
        /// </summary>
        public bool ContainsItemScreen(UIObjects.UIScreen itemScreen)
        {
            foreach (UIObjects.UIScreen s in itemScreens)
            {
                if (s == itemScreen)
                {
                    return true;
                }
            }
            return false;
        }
    }
	
	/// <summary>
	/// One config per screen the manager can open; FindScreenCfg searches it by screen id and
	/// returns the first match.
	/// </summary>
	public UIObjects.UIScreenCfg[] screens;
    public NavigationCfg[] navigationCfgs;
	public UIObjects.UIScreen initScreen;

	public bool supportAutoZ = true;
    public bool supportTouchKeyPatch = true;

    /// <summary>
    /// Local z step per stack level: with n+1 screens open, the top screen's elements get z = n *
    /// -20, so with three open the top sits at -40.
    /// </summary>
    private static int AUTO_DELT_Z = -20; // 20 pixel

	/// <summary>
	/// Mirrors of the current screen and bar, written by SetCurTScreen and SetCurNavigaionBarScreen
	/// for viewing; this class never reads them back.
	/// </summary>
	public UIObjects.UIScreen debugCurScreen = UIObjects.UIScreen.None;
    public UIObjects.UIScreen debugCurNavigaionBarScreen = UIObjects.UIScreen.None;
    /// <summary>
    /// Screen ids in stack order, with the top last; the same id may appear more than once.
    /// </summary>
    private List<UIObjects.UIScreen> m_screenList = new List<UIObjects.UIScreen>();
    private UIObjects.UIScreen m_curNavigaionBarScreen = UIObjects.UIScreen.None;

    /// <summary>
    /// Static, so one enabled or disabled state is shared by all managers; it makes both operation
    /// helpers return early on repeat calls.
    /// </summary>
    static bool m_isOperationEnabled = true;

	TUIScreen m_curTScreen;
	/// <summary>
	/// Set only by SwitchScreen, to the top screen before the switch.
	/// </summary>
	UIObjects.UIScreen m_previousScreen;


    private static TUIScreenMgr m_instance;
    public static TUIScreenMgr Instance
    {
        get
        {
            return m_instance;
        }
    }

	void Awake()
	{
        // The instance is set before the first switch so screen-event handlers can already reach
        // it; an initScreen of None does nothing.
        m_instance = this;
		SwitchScreen(initScreen);
	}

	void Start()
	{
        NibiruObject.Instance.onControllerTypeChange += OnControllerTypeChange;
    }
    void OnDestroy()
    {
        NibiruObject.Instance.onControllerTypeChange -= OnControllerTypeChange;
    }

    /// <summary>
    /// The touch-key patch flag tracks the controller: off for touch screens, on for every other
    /// type.
    /// </summary>
    void OnControllerTypeChange(Devices.ControllerTypes type)
    {
        if (type == Devices.ControllerTypes.TouchScreen)
        {
            supportTouchKeyPatch = false;
        }
        else
        {
            supportTouchKeyPatch = true;
        }
    }

	/// <summary>
	/// OnScreenChanged and onBeforeScreenChanged get (from, to); onPopUpScreen fires after every
	/// PopUpScreen, including the one inside SwitchScreen.
	/// </summary>
	public static event Action<UIObjects.UIScreen, UIObjects.UIScreen> OnScreenChanged;
    public static event Action<UIObjects.UIScreen> onPopUpScreen;
	public static event Action<UIObjects.UIScreen, UIObjects.UIScreen> onBeforeScreenChanged;
    public static event Action OnShowNavigationBar;
    public static event Action OnHideNavigationBar;

    //------------------------------Begin----------------------------------
    public int Count
    {
        get
        {
            return m_screenList.Count;
        }
    }
    // $$$$$$$$$$$$$
    // GetCurTScreen
    // $$$$$$$$$$$$$
    public TUIScreen CurrentScreen
    {
        get
        {
            return this.m_curTScreen;
        }
    }
    // ##############
    // GetPreviousScreen
    // ##############
    public UIObjects.UIScreen PreviousScreen
    {
        get
        {
            return this.m_previousScreen;
        }
    }
    // ^^^^^^^^^^^^^^^^^
    // FindScreenCfg
    // ^^^^^^^^^^^^^^^^^
    public UIObjects.UIScreenCfg FindScreenCfg(UIObjects.UIScreen screen, bool loadIfNotExist)
    {
        // Returns null when no entry matches. With loadIfNotExist, an entry whose mainElement is
        // still null is loaded first; callers passing false can get an entry with no elements
        // built.
        for (int i = 0; i < this.screens.Length; ++i)
        {
            if (this.screens[i].screen == screen)
            {
                if (this.screens[i].mainElement == null && loadIfNotExist)
                {
                    this.LoadScreen(screen, this.screens[i]);
                }
                return this.screens[i];
            }
        }
        return null;
    }
    // %%%%%%%%%%%%%%%
    // GetCurScreen
    // %%%%%%%%%%%%%%%
    public UIObjects.UIScreen GetCurrentScreen()
    {
        // The top of the stack is the last list item; an empty stack reports None.
        if (this.Count <= 0)
        {
            return UIObjects.UIScreen.None;
        }
        int i = this.Count - 1;
        return this.m_screenList[i];
    }
    // ################
    // GetPrevScreen
    // ################
    public UIObjects.UIScreen GetPrevScreen()
    {
        // Second from the top; fewer than two screens gives None.
        if (this.Count <= 1)
        {
            return UIObjects.UIScreen.None;
        }
        int i = this.Count - 2;
        return this.m_screenList[i];
    }

    private UIObjects.UIScreenCfg GetCurrentScreenCfg()
    {
        UIObjects.UIScreen screen = this.GetCurrentScreen();
        UIObjects.UIScreenCfg cfg = this.FindScreenCfg(screen, false);
        return cfg;
    }

    private void DisplayCurrentScreen(bool show)
    {
        UIObjects.UIScreenCfg cfg = this.GetCurrentScreenCfg();
        TUIScreenMgr.DisplayScreen(cfg, show);
    }

    public void SetScreenActive(UIObjects.UIScreen screen, bool active, bool loadIfNotExist)
    {
        UIObjects.UIScreenCfg cfg = this.FindScreenCfg(screen, loadIfNotExist);
        TUIScreenMgr.DisplayScreen(cfg, active);
    }
    // ***************
    // Display
    // ***************
    private static void DisplayScreen(UIObjects.UIScreenCfg cfg, bool show)
    {
        // A null config or empty element list does nothing; null elements are skipped, and
        // SetActive is only called when the state differs.
        if ((cfg == null) || (cfg.elements == null) || cfg.elements.Length == 0)
        {
            return;
        }
        for (int i = 0; i < cfg.elements.Length; ++i)
        {
            GameObject go = cfg.elements[i];
            if (go == null)
            {
                continue;
            }
            if (go.activeSelf != show)
            {
                go.SetActive(show);
            }
        }
    }

    // @@@@@@@@@@@@@@@
    // AddScreen
    // @@@@@@@@@@@@@@@
    private void AddScreen(UIObjects.UIScreen screen, bool showPrev)
    {
        UIObjects.UIScreenCfg cfg = this.FindScreenCfg(screen, true);
        if (null == cfg)
        {
            return;
        }
        // The old top is shown or hidden per showPrev before the push, because
        // DisplayCurrentScreen always acts on whatever is on top at that moment. A screen without
        // a config is never pushed, and an id already in the stack is pushed again as a second
        // copy.
        this.DisplayCurrentScreen(showPrev);
        this.m_screenList.Add(cfg.screen);
        SetCurTScreen();
        this.DisplayCurrentScreen(true);

        // Analytics events are logged for a few screens only; other screens log nothing.
        switch (screen)
        {
            case UIObjects.UIScreen.OpponentSelection:

                EventLogger.logEvent("Screen Opponent Selection");
                break;

            case UIObjects.UIScreen.Fight:

                EventLogger.logEvent("Screen Fight");
                break;

            case UIObjects.UIScreen.ViewCharacter:

                EventLogger.logEvent("Screen My Lab");
                break;

            case UIObjects.UIScreen.ComboCfg:

                EventLogger.logEvent("Screen Combo Lab");
                break;

            case UIObjects.UIScreen.Genes:

                EventLogger.logEvent("Screen Talent Tree",
                    "Talent Type", FlurryConstants.TalentType.Gene.ToString());
                break;

            default:
                break;
        }

    }
    /// <summary>
    /// The screen must already be in the stack, and its topmost copy is moved to the end. The
    /// previous top is not hidden here.
    /// </summary>
    public void MoveScreenToTop(UIObjects.UIScreen screen)
    {
        UIObjects.UIScreenCfg cfg = this.FindScreenCfg(screen, true);
        if (cfg == null)
        {
            return;
        }
        int index = this.FindScreenIndex(screen);
        if (index == -1)
        {
            return;
        }
        this.m_screenList.RemoveAt(index);
        this.m_screenList.Add(screen);
        SetCurTScreen();
        this.DisplayCurrentScreen(true);
    }
    /// <summary>
    /// Moves the second screen from the top to the top, for example [A, B, C] becomes [A, C, B].
    /// </summary>
    public void SwapTopScreen()
    {
        int cnt = this.Count;
        if (cnt < 2)
        {
            return;
        }
        UIObjects.UIScreen topScreen = this.m_screenList[cnt - 2];
        this.MoveScreenToTop(topScreen);
    }

    /// <summary>
    /// With no bar shown, a plain screen is pushed, and a bar item shows its bar instead of being
    /// pushed. With a bar shown, plain screens and items of that same bar are pushed, while an item
    /// of another bar closes every stacked screen and then shows the new bar. When a bar is shown,
    /// showPrev has no effect.
    /// </summary>
    public void PopUpScreen(UIObjects.UIScreen screen, bool showPrev = true)
    {
        UIObjects.UIScreen navScreen = this.GetBelongedNavigationBarScreen(screen);
        if (m_curNavigaionBarScreen == UIObjects.UIScreen.None)
        {
            if (navScreen == UIObjects.UIScreen.None)
            {
                this.AddScreen(screen, showPrev);
            }
            else
            {
                this.ShowNavigationBar(navScreen, screen);
            }
        }
        else
        {
            if (navScreen == UIObjects.UIScreen.None)
            {
                this.AddScreen(screen, showPrev);
            }
            else if (navScreen == m_curNavigaionBarScreen)
            {
                this.AddScreen(screen, showPrev);
            }
            else
            {
                this.CloseAllScreens(true);
                this.ShowNavigationBar(navScreen, screen);
            }
        }

        if (onPopUpScreen != null)
        {
            onPopUpScreen(screen);
        }
    }

    // ~~~~~~~~~~~~~~~~~
    // LoadScreen
    // ~~~~~~~~~~~~~~~~~
    private void LoadScreen(UIObjects.UIScreen screen, UIObjects.UIScreenCfg cfg)
    {
        // Shared elements load first in screenElements order, so elements[i] matches
        // screenElements[i] as DestroyScreen expects, and the screen's own element goes last. A
        // null own element is left out and mainElement stays null, so the next loading lookup
        // tries again; null shared elements are kept.
        List<GameObject> elements = new List<GameObject>();
        foreach (UIObjects.UIScreen other_element_for_screen  in cfg.screenElements)
        {
            elements.Add(ScreenFactory.Instance.LoadElement(other_element_for_screen, false));
        }
        GameObject go = ScreenFactory.Instance.LoadElement(screen, true);
        if (go != null)
        {
            elements.Add(go);
        }
        cfg.elements = elements.ToArray();
        cfg.mainElement = go;
    }

    private void RemoveCurrentScreen()
    {
        UIObjects.UIScreen screen = this.GetCurrentScreen();
        this.RemoveScreen(screen);
    }
    // ---------------
    // RemoveScreen
    // ---------------
    private void RemoveScreen(UIObjects.UIScreen screen, List<UIObjects.UIScreen> keepElements = null)
    {
        // Removes the topmost copy of the screen, hides all its elements, then picks and shows the
        // new top. Because the top is shown after the hide, elements it shares with the removed
        // screen end up active again.
        UIObjects.UIScreenCfg cfg = this.FindScreenCfg(screen, false);
        if (cfg == null)
        {
            return;
        }

        int index = this.FindScreenIndex(screen);
        if (index == -1)
        {
            return;
        }
        m_screenList.RemoveAt(index);
        TUIScreenMgr.DisplayScreen(cfg, false);
        SetCurTScreen();
        this.DisplayCurrentScreen(true);
    }
    /// <summary>
    /// Deactivates and destroys the main element and the other elements, except shared ones whose
    /// screen id is in keepElements; the index check relies on LoadScreen's order.
    /// </summary>
    private void DestroyScreen(UIObjects.UIScreenCfg cfg, List<UIObjects.UIScreen> keepElements = null)
    {
        if (cfg.mainElement != null)
        {
            NGUITools.SetActive(cfg.mainElement, false);
            UnityEngine.Object.Destroy(cfg.mainElement);
            cfg.mainElement = null;
        }
        for (int i = 0; i < cfg.elements.Length; ++i)
        {
            GameObject go = cfg.elements[i];
            if (go == null)
            {
                continue;
            }
            if (keepElements != null && i < cfg.screenElements.Length)
            {
                if (keepElements.Contains(cfg.screenElements[i]))
                {
                    continue;
                }
            }
            NGUITools.SetActive(go, false);
            UnityEngine.Object.Destroy(go);
        }
    }
    /// <summary>
    /// The bar is hidden only when asked and only for a screen that belongs to a bar; in both cases
    /// the screen is removed from the stack.
    /// </summary>
    public void CloseScreen(UIObjects.UIScreen screen, bool hideNavigationBar = false, List<UIObjects.UIScreen> keepElements = null)
    {
        UIObjects.UIScreen navScreen = this.GetBelongedNavigationBarScreen(screen);
        if (navScreen != UIObjects.UIScreen.None)
        {
            if (hideNavigationBar)
            {
                this.HideNavigationBar();
            }
            this.RemoveScreen(screen, keepElements);
        }
        else
        {
            this.RemoveScreen(screen, keepElements);
        }
    }
    public void CloseCurrentScreen(bool hideNavigationBar = false, List<UIObjects.UIScreen> keepElements = null)
    {
        UIObjects.UIScreen screen = this.GetCurrentScreen();
        this.CloseScreen(screen, hideNavigationBar, keepElements);
    }
    /// <summary>
    /// Closes from the top down one at a time, so each close shows the new top before that one is
    /// closed in turn.
    /// </summary>
    public void CloseScreens(int nums, bool hideNavigationBar = false)
    {
        for (int i = 0; i < nums; i++)
        {
            this.CloseCurrentScreen(hideNavigationBar);
        }
    }
    public void CloseAllScreens(bool hideNavigationBar = false)
    {
        // Count is read once, so the loop runs once for each screen open at the start.
        this.CloseScreens(this.Count, hideNavigationBar);
    }


    // ###################################
    // SwitchScreen
    // ###################################
    public void SwitchScreen(UIObjects.UIScreen screen, bool hideNavigationBar = false)
    {
        // The before-event sees the old top, m_previousScreen is recorded, the top is closed and
        // the new screen popped up. OnScreenChanged then reports the real new top, which for a bar
        // item is not the requested screen because the item is not pushed. Going from the inbox
        // screen to opponent selection also schedules WaitEnterScreen after 0.5 s.
        if (screen == UIObjects.UIScreen.None)
        {
            return;
        }
        UIObjects.UIScreen curScreen = this.GetCurrentScreen();

        if (onBeforeScreenChanged != null)
        {
            onBeforeScreenChanged(curScreen, screen);
        }

        m_previousScreen = curScreen;

        this.CloseCurrentScreen(hideNavigationBar);
        this.PopUpScreen(screen);

        UIObjects.UIScreen preScreen = curScreen;
        curScreen = this.GetCurrentScreen();
        CLog.Log(string.Format("Switch Screen: from {0} to {1}", preScreen, curScreen));

        if (OnScreenChanged != null)
        {
            OnScreenChanged(preScreen, curScreen);
        }

        if (preScreen == UIObjects.UIScreen.ScreenInbox && curScreen == UIObjects.UIScreen.OpponentSelection)
        {
            Invoke("WaitEnterScreen", 0.5F);
        }
    }

	/// <summary>
	/// Searches from the top down, so with duplicates it returns the upper copy; -1 when absent.
	/// </summary>
	public int FindScreenIndex(UIObjects.UIScreen screen)
	{
		int findIndex = -1;
		for(int i=this.Count-1;i>=0;i--)
		{
			if(m_screenList[i]==screen)
			{
				findIndex=i;
				break;
			}
		}
		return findIndex;
	}
	/// <summary>
	/// With an empty stack, any screen gives -1 == Count - 1, so this returns true.
	/// </summary>
	public bool IsScreenAtTop(UIObjects.UIScreen screen)
	{
		int index = FindScreenIndex(screen);
      	if(index == this.Count-1)
		{
			return true;
		}
		return false;
	}
    /// <summary>
    /// Switches to the configured parent and hides the bar if the top is a bar item; a missing
    /// config, or one for None, stops here.
    /// </summary>
    public void ReturnToParentScreen()
    {
        UIObjects.UIScreenCfg cfg = GetCurrentScreenCfg();
        if (cfg == null)
        {
            return;
        }
        if (cfg.screen == UIObjects.UIScreen.None)
        {
            return;
        }
        SwitchScreen(cfg.parent, true);
    }
    /// <summary>
    /// Empties the stack and drops the current screen reference without hiding or destroying any
    /// GameObjects.
    /// </summary>
    public void Clear()
    {
        m_screenList.Clear();
        m_curTScreen = null;
    }

    // @@@@@@@@@@@@@@
    // SetCurTScreen
    // @@@@@@@@@@@@@@
    void SetCurTScreen()
    {
        // Works out the current TUIScreen again from the top of the stack; it runs after every
        // push, move and removal. A missing config or an unloaded main element leaves no current
        // screen.
        UIObjects.UIScreenCfg cfg = this.GetCurrentScreenCfg();
        if (cfg == null)
        {
            m_curTScreen = null;
            debugCurScreen = UIObjects.UIScreen.None;
            return;
        }
        GameObject go = cfg.mainElement;
        if (go == null)
        {
            m_curTScreen = null;
            debugCurScreen = cfg.screen;
            return;
        }

        TUIScreen tscreen = go.GetComponent<TUIScreen>();
        if (tscreen == null)
        {
            tscreen = go.AddComponent<TUIScreen>();
        }

        tscreen.AutoSetFocusMgr();

        tscreen.AutoSetNaviMgr();

        // With no navigation manager, the controller target is cleared so nothing from the
        // previous screen stays targeted.
        if (tscreen.naviMgr != null)
        {
            tscreen.naviMgr.UseTUI = true;
            tscreen.naviMgr.ReSetController();

            tscreen.naviMgr.Init();
        }
        else
        {
            ControllerMgr.Instance.currentTarget = null;
        }

        m_curTScreen = tscreen;
        debugCurScreen = cfg.screen;

        // The new top's elements go to z = (Count - 1) * -20: one screen gives 0, four give -60.
        // Only the top screen's elements are moved.
        if (supportAutoZ)
        {
            GameObject[] gos = cfg.elements;
            if (gos != null && gos.Length > 0)
            {
                float z = (this.Count - 1) * TUIScreenMgr.AUTO_DELT_Z;
                for (int i = 0; i < gos.Length; i++)
                {
                    if (gos[i] != null)
                    {
                        TransformUtil.SetLocalZ(gos[i].transform, z);
                    }
                }
            }
        }
    }

    public void SetCurrentFocusedItem(TUIFocusable item)
    {
        if (m_curTScreen != null)
        {
            m_curTScreen.SetCurrentFocusedItem(item);
        }
    }
    public TUIFocusable GetCurrentFocusedItem()
    {
        if (m_curTScreen != null)
        {
            return m_curTScreen.GetCurrentFocusedItem();
        }
        return null;
    }

	public TUIFocusMgr CurrentFocusMgr
	{
		get
		{
			if (m_curTScreen != null)
			{
				return m_curTScreen.focusMgr;
			}
			return null;
		}
	}

    public UINavigableScreen CurrentNaviMgr
    {
        get
        {
            if (m_curTScreen != null)
            {
                return m_curTScreen.naviMgr;
            }
            return null;
        }
    }
    /// <summary>
    /// Counts stack entries whose main element is itself active; a duplicated id counts once per
    /// entry.
    /// </summary>
    public int CountOfShownScreens()
    {
        int cnt = 0;
        foreach (UIObjects.UIScreen screen in m_screenList)
        {
            if (this.IsScreenShown(screen))
            {
                cnt++;
            }
        }
        return cnt;
    }
    /// <summary>
    /// Uses activeSelf, so an element under an inactive parent still counts as shown;
    /// IsNavigationBarShow uses activeInHierarchy instead.
    /// </summary>
    public bool IsScreenShown(UIObjects.UIScreen screen)
    {
        UIObjects.UIScreenCfg cfg = this.FindScreenCfg(screen, false);
        if (cfg == null)
        {
            return false;
        }
        GameObject go = cfg.mainElement;
        if (go == null)
        {
            return false;
        }
        return go.activeSelf;
    }
    //------------------------------End----------------------------------

    private bool CheckValid(UIObjects.UIScreenCfg screenCfg)
    {
        if (screenCfg == null)
        {
            return false;
        }
        if (screenCfg.mainElement == null)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Loads the bar if needed; a bar with no main element is not shown and the current bar is left
    /// unchanged. The requested item is passed to NavigationBar through its static field before the
    /// bar is shown.
    /// </summary>
    private void ShowNavigationBar(UIObjects.UIScreen navigaionBarScreen, UIObjects.UIScreen screen)
    {
        UIObjects.UIScreenCfg cfg = this.FindScreenCfg(navigaionBarScreen, true);
        if (!this.CheckValid(cfg))
        {
            return;
        }

        this.SetCurNavigaionBarScreen(navigaionBarScreen);
        NavigationBar.m_initScreen = screen;
        TUIScreenMgr.DisplayScreen(cfg, true);
        if (OnShowNavigationBar != null)
        {
            OnShowNavigationBar();
        }
    }
    /// <summary>
    /// The current bar goes back to None even when its config is invalid, but the hide event only
    /// fires when a bar was actually hidden.
    /// </summary>
    private void HideNavigationBar()
    {
        UIObjects.UIScreenCfg cfg = this.FindScreenCfg(m_curNavigaionBarScreen, false);
        if (!this.CheckValid(cfg))
        {
            this.SetCurNavigaionBarScreen(UIObjects.UIScreen.None);
            return;
        }
        TUIScreenMgr.DisplayScreen(cfg, false);
        this.SetCurNavigaionBarScreen(UIObjects.UIScreen.None);
        if (OnHideNavigationBar != null)
        {
            OnHideNavigationBar();
        }
    }

    private void SetCurNavigaionBarScreen(UIObjects.UIScreen navigationBarScreen)
    {
        this.m_curNavigaionBarScreen = navigationBarScreen;
        foreach (NavigationCfg cfg in navigationCfgs)
        {
            if (cfg.screen == m_curNavigaionBarScreen)
            {
            }
        }
        debugCurNavigaionBarScreen = this.m_curNavigaionBarScreen;
    }
    /// <summary>
    /// None when the bar is not loaded or has no NavigationBar component.
    /// </summary>
    public UIObjects.UIScreen GetNavigationBarCurItemScreen(UIObjects.UIScreen navigationBarScreen)
    {
        NavigationBar naviBar = this.GetNavigationBarComponent(navigationBarScreen);
        if (naviBar == null)
        {
            return UIObjects.UIScreen.None;
        }
        return naviBar.m_uiMenuMgr.GetCurScreen();
    }
    public UIObjects.UIScreen CurrentNavigationBarScreen
    {
        get
        {
            return this.m_curNavigaionBarScreen;
        }
    }
    public bool IsNavigationBarShow(UIObjects.UIScreen navigationBarScreen)
    {
        UIObjects.UIScreenCfg cfg = this.FindScreenCfg(navigationBarScreen, false);
        if (!this.CheckValid(cfg))
        {
            return false;
        }
        return cfg.mainElement.activeInHierarchy;
    }
    public NavigationBar GetNavigationBarComponent(UIObjects.UIScreen navigationBarScreen)
    {
        UIObjects.UIScreenCfg cfg = this.FindScreenCfg(navigationBarScreen, false);
        if (!this.CheckValid(cfg))
        {
            return null;
        }
        NavigationBar naviBar = cfg.mainElement.GetComponent<NavigationBar>();
        return naviBar;
    }
    /// <summary>
    /// Acts only on the bar currently shown; with none shown it does nothing.
    /// </summary>
    public void ClickNavigationBarItem(UIObjects.UIScreen screen)
    {
        NavigationBar naviBar = this.GetNavigationBarComponent(m_curNavigaionBarScreen);
        if (naviBar == null)
        {
            return;
        }
        naviBar.ClickItem(screen);
    }
    public TUIScreen GetNavigationBarTUIScreenComponent(UIObjects.UIScreen navigationBarScreen)
    {
        UIObjects.UIScreenCfg cfg = this.FindScreenCfg(navigationBarScreen, false);
        if (!this.CheckValid(cfg))
        {
            return null;
        }
        TUIScreen tuiScreen = cfg.mainElement.GetComponent<TUIScreen>();
        return tuiScreen;
    }
    /// <summary>
    /// GetBelongedNavigationBarScreen returns the first bar listing the screen, so a screen listed
    /// under two bars always goes to the earlier one.
    /// </summary>
    public bool IsNavigationBarItemScreen(UIObjects.UIScreen navigationBarScreen, UIObjects.UIScreen screen)
    {
        foreach (NavigationCfg cfg in this.navigationCfgs)
        {
            if (cfg.screen == navigationBarScreen)
            {
                if (cfg.ContainsItemScreen(screen))
                {
                    return true;
                }
            }
        }
        return false;
    }
    private UIObjects.UIScreen GetBelongedNavigationBarScreen(UIObjects.UIScreen screen)
    {
        foreach (NavigationCfg cfg in this.navigationCfgs)
        {
            if (cfg.ContainsItemScreen(screen))
            {
                return cfg.screen;
            }
        }
        return UIObjects.UIScreen.None;
    }

    /// <summary>
    /// Loads the screen if needed; returns null when the screen has no config.
    /// </summary>
    public GameObject[] GetElements(UIObjects.UIScreen screen)
    {
        UIObjects.UIScreenCfg cfg = FindScreenCfg(screen, true);
        if (cfg == null)
        {
            return null;
        }
        return cfg.elements;
    }
    /// <summary>
    /// Every element of the screen, shared ones included, gets the same local position.
    /// </summary>
    public void LocateElements(UIObjects.UIScreen screen, Vector3 position)
    {
        GameObject[] gos = this.GetElements(screen);
        if (gos == null)
        {
            return;
        }
        foreach (GameObject go in gos)
        {
            if (go != null)
            {
                go.transform.localPosition = position;
            }
        }
    }
    public bool IsSupportTouchKeyPatch()
    {
        if (!supportTouchKeyPatch)
        {
            return false;
        }

        return true;
    }

    //------------------ for debug begin ------------------
    public override string ToString()
    {
        StringBuilder println = new StringBuilder();
        println.Append("TUIScreenMgr.screenList: ");
        println.AppendLine();
        println.Append("count=" + this.Count);
        println.AppendLine();
        for (int i = 0; i < this.Count; i++)
        {
            println.Append(string.Format("screen[{0}]={1}", i, this.m_screenList[i]));
            println.AppendLine();
        }
        return println.ToString();
    }
    
    //------------------ for debug end ------------------
    // ~~~~~~~~~~~~~~~~~
    // static function
    // ~~~~~~~~~~~~~~~~~
    public static void EnableOperation()
    {
        // Repeat calls return early because of the static flag. Re-enabling turns the touch-filter
        // colliders off, lifts the key filter unless a tutorial is running, and re-enables
        // UIButtonImprove globally.
        if (m_isOperationEnabled)
        {
            return;
        }

        TouchFilterMgr.Instance.Disable();

        if (!TutorialConller.Instance.tutorialing)
        {
            ControllerMgr.CloseKeyFilter();
        }

        UIButtonImprove.GlobalDisabled = false;

        m_isOperationEnabled = true;
    }
    // ##############
    // static function
    // ##############
    public static void DisableOperation()
    {
        // The reverse of EnableOperation: the filter colliders go on, every key is filtered out,
        // and buttons are disabled globally.
        if (!m_isOperationEnabled)
        {
            return;
        }

        TouchFilterMgr.Instance.Enable();

        ControllerMgr.SetKeyFilterExcludeAll();

        UIButtonImprove.GlobalDisabled = true;

        m_isOperationEnabled = false;
    }

    /// <summary>
    /// True if any of the given screens is anywhere in the stack, not only at the top.
    /// </summary>
    public bool IsContainScreen(List<UIObjects.UIScreen> screens)
    {
        if (this.m_screenList == null || this.m_screenList.Count == 0)
        {
            return false;
        }
        foreach (UIObjects.UIScreen screen in screens)
        {
            if (!this.m_screenList.Contains(screen))
            {
                continue;
            }

            return true;
        }
        return false;
    }

    /// <summary>
    /// Does nothing until an instance has run Awake; everything, the bar included, is closed before
    /// the switch.
    /// </summary>
    public static void ReturnToMainMenu()
    {
        if (TUIScreenMgr.Instance != null)
        {
            TUIScreenMgr.Instance.CloseAllScreens(true);
            TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.Main);
        }
    }

	/// <summary>
	/// Called by name through Invoke in SwitchScreen, so renaming it stops that call.
	/// </summary>
	void WaitEnterScreen()
	{
		SwitchButtonMgr.Instance.SwitchButton(SwitchButtonMgr.OpponentTag.Friends);
	}
}
