/*
 * Runs one navigation bar of menu tabs: when the bar is enabled it enters the starting screen, and
 * afterwards controller buttons step the selection to the previous or next tab. OnEnable wires the
 * bar's type-specific hooks, lets an optional NavigableBarAdditionalSettings configure the menu
 * manager, opens m_initScreen, refreshes the items and re-enables screen-manager input. OnDisable
 * undoes the hooks. Update moves the selection only while the current screen is an item of the
 * active bar, and a cooldown timer paces the steps.
 */
using UnityEngine;
using System;

public class NavigationBar : MonoBehaviour
{
    /// <summary>
    /// Cooldown in seconds between two steps. Update adds it to DateTime.Now, so after a step at
    /// 10.0 s the next step can happen at 11.5 s.
    /// </summary>
    private const double depth = 1.5;

    public NavigationMenuMgr m_uiMenuMgr;
	public Type m_type;

    /// <summary>
    /// Static, so every NavigationBar shares it, and OnEnable opens this screen whichever bar is
    /// enabled.
    /// </summary>
    public static UIObjects.UIScreen m_initScreen = UIObjects.UIScreen.ViewCharacter;
	
	public ButtonExitNavigationScreen m_btnBack;

	/// <summary>
	/// DateTime.MinValue means the first button press is never held back by the cooldown.
	/// </summary>
	private DateTime coolTime = DateTime.MinValue;

	void OnEnable()
	{
		// Runs first so that a Lab bar is already subscribed to character changes before Enter and
		// Refresh run.
		DoWhenEnable();

        NavigableBarAdditionalSettings cmp = gameObject.GetComponent<NavigableBarAdditionalSettings>();

        if (cmp != null)
        {
            cmp.Set(m_uiMenuMgr);
        }

        // Enter rebuilds the items and clicks the item for m_initScreen, so that screen must be
        // one of this bar's items.
        m_uiMenuMgr.Enter(m_initScreen);
		
		Refresh();
		
		TUIScreenMgr.EnableOperation();
    }

	void OnDisable()
	{
		DoWhenDisable();

		TUIScreenMgr.EnableOperation();
    }

    void DoWhenEnable()
	{ 
		switch (m_type)
		{
		case Type.LabNavigationBar:
			
			// Every subscription here must be matched by an unsubscription in DoWhenDisable, or
			// the handler stays attached to the PlayerDataMgr singleton after the bar is disabled.
			PlayerDataMgr.Instance.onCurrentCharacterChanged += OnCurrentCharacterChanged;
			
			break;
		case Type.ShopNavigationBar:
			
			break;
		case Type.LeaderBoardNavigationBar:
			
			
			break;
		}
	}

	void DoWhenDisable()
	{ 
		switch (m_type)
		{
		case Type.LabNavigationBar:
			
			PlayerDataMgr.Instance.onCurrentCharacterChanged -= OnCurrentCharacterChanged;
			
			break;
		case Type.ShopNavigationBar:
			
			break;
		case Type.LeaderBoardNavigationBar:
			
			break;
		}
	}

	void OnCurrentCharacterChanged()
	{
		Refresh();
	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
        UIObjects.UIScreen navigationBarScreen = TUIScreenMgr.Instance.CurrentNavigationBarScreen;
        UIObjects.UIScreen curScreen = TUIScreenMgr.Instance.GetCurrentScreen();
        
        // Keeps the buttons from cycling tabs while some other screen, such as a popup, is on top
        // of the bar's item screens.
        if (!TUIScreenMgr.Instance.IsNavigationBarItemScreen(navigationBarScreen, curScreen))
	    {
	        return;
	    }

        // Both buttons are tested in the same frame, and the new coolTime is not checked again
        // before the second test. If both buttons are held, OnNext and then OnPrev both run.
        if (DateTime.Now >= coolTime)
		{
			if (ControllerMgr.GetButton(12))
			{
				coolTime = DateTime.Now.AddSeconds (depth);
				OnNext ();
			}
			
			if (ControllerMgr.GetButton(9))
			{
				coolTime = DateTime.Now.AddSeconds (depth);
			    OnPrev ();
			}
		}
	}

	// Public interfaces ==========================
	
	void Refresh()
	{
        m_uiMenuMgr.Refresh();

        // The menu's UITable is asked to lay its children out again, because Refresh may activate
        // or deactivate items.
        UITable table = m_uiMenuMgr.gameObject.GetComponent<UITable>();
        if (table != null)
        {
            table.repositionNow = true;
        }
	}

    public NewSwitchScreen GetScreenTransition(UIObjects.UIScreen screen)
    {
        return m_uiMenuMgr.GetTransition(screen);
    }

    public void ClickItem(UIObjects.UIScreen screen)
    {
        int index = m_uiMenuMgr.ScreenToItemIndex(screen);

        // A screen that has no item in this bar is silently ignored.
        if (index == TUIItemSet.INVALID_ITEM_INDEX)
        {
            return;
        }
        
        TUIItem item = m_uiMenuMgr.GetItem(index);
        
        // Goes through the item's normal click path, so any click checks the item applies also
        // hold here.
        item.CallOnClick();
    }

	// Callbacks ===================================

    public void OnPrev()
    {
        CLog.LogWarning("OnPrev___________" + coolTime);
        // The three flags are passed through to TUIItemSet unchanged.
        // NavigationScreenSwipeDetector calls this method too.
        m_uiMenuMgr.ToPrevItem(false, false, true);
    }

    public void OnNext()
    {
        CLog.LogWarning("ToNext___________" + coolTime);
        m_uiMenuMgr.ToNextItem(false, false, true);
    }
	
	public enum Type
	{ 
		LabNavigationBar,
		ShopNavigationBar,
        LeaderBoardNavigationBar,
        SettingNavigationBar,
        AchievementNavigationBar,
	}
}
