/*
 * Owns the navigation tabs and moves screens in and out when the selected tab changes. A selection
 * change is not animated at once: DoWhenItemSelected queues a TransitionEvent, the event manager
 * later calls Transit, and Transit defers DoTransition through Invoke. DoTransition slides the old
 * screen out and the new one in, in the direction given by the items' indices. The lookup methods
 * map between screens and item indices by scanning each item's NewSwitchScreen in order.
 * NavigationMenuItemEffectCfg holds the shared tween settings that every item reads.
 */
using UnityEngine;

[System.Serializable]
public class NavigationMenuItemEffectCfg
{
    public iTween.EaseType easeType = iTween.EaseType.linear;
    public float labelScaleMin = 0.01f;
    public float labelScaleMax = 1f;
    public float roundScaleMin = 0.01f;
    public float roundScaleMax = 0.8f;
    public float duration = 0.3f;
}

public class NavigationMenuMgr : TUIItemSet {
    public enum Type
    {
        MOVE_OUT_R2L,
        MOVE_IN_R2L,
        MOVE_OUT_L2R,
        MOVE_IN_L2R,
    }

    public NavigationMenuItemEffectCfg effectCfg;
    public NewSwitchScreenCfg switchCfg;
    
    public event System.Action<UIObjects.UIScreen, UIObjects.UIScreen> OnTransitionStart;

	/// <summary>
	/// Hold the pair from the latest Transit call until DoTransition runs. If Transit is called
	/// again first, the earlier pair is overwritten.
	/// </summary>
	private TUIItem m_tmpPrevItem;
	private TUIItem m_tmpCurItem;

	// ================================================
	
    private void DoTransition()
    {
		TUIItem prevItem = this.m_tmpPrevItem;
		TUIItem curItem = this.m_tmpCurItem;

        NavigationMenuItem prevMenuItem = prevItem as NavigationMenuItem;
        NavigationMenuItem curMenuItem = curItem as NavigationMenuItem;
        
        if (prevMenuItem == null || curMenuItem == null)
        {
            return;
        }
		
		if (prevMenuItem == curMenuItem)
		{
			return;
		}

        NewSwitchScreen prevTrans = prevMenuItem.GetTransition();
        NewSwitchScreen curTrans = curMenuItem.GetTransition();

        // If the target screen is already shown, nothing moves and OnTransitionStart is not
        // raised.
        if (TUIScreenMgr.Instance.IsScreenShown(curTrans.screen))
        {
            return;
        }
		
        // Moving to a higher index slides both screens toward the left, and a lower index slides
        // them toward the right. For example, going from item 1 to item 3 moves screen 1 out to
        // the left and brings screen 3 in to the left.
        if (curMenuItem.Index > prevMenuItem.Index)
        {
            if (OnTransitionStart != null)
            {
                OnTransitionStart(prevTrans.screen, curTrans.screen);
            }
            
            prevTrans.MoveOutShow(NewSwitchScreen.Direction.ToLeft);
            
			curTrans.MoveInShow(NewSwitchScreen.Direction.ToLeft);
        }
        else if (curMenuItem.Index < prevMenuItem.Index)
        {
            if (OnTransitionStart != null)
            {
                OnTransitionStart(prevTrans.screen, curTrans.screen);
            }

            prevTrans.MoveOutShow(NewSwitchScreen.Direction.ToRight);
            
			curTrans.MoveInShow(NewSwitchScreen.Direction.ToRight);
        }
    }
	
	protected override void DoWhenItemSelected(TUIItem prevItem, TUIItem curItem)
    {
		// Add an event to be processed later
        TransitionEvent evnt = new TransitionEvent(prevItem, curItem);
        
		TransitionEventMgr.Instance.AddEvent(evnt);
    }
	
    public void Transit(TUIItem prevItem, TUIItem curItem)
    {
        this.m_tmpPrevItem	= prevItem;
        this.m_tmpCurItem	= curItem;
		
		// A zero delay still defers the call, so DoTransition runs on a later update instead of
		// inside the caller.
		this.Invoke("DoTransition", 0f);
    }

    public void Enter(UIObjects.UIScreen screen)
    {
        // Items are reset before the lookup, so the lookups below work on the fresh item list.
        this.InitItems(false);

        NewSwitchScreen trans = this.GetTransition(screen);

        // Places the entry screen directly with no slide, and the click that follows only selects
        // its tab.
        trans.LocateShow();
		
		int itemIndex = this.ScreenToItemIndex (screen);
		
		// The screen must have a menu item. Otherwise ScreenToItemIndex returns INVALID_ITEM_INDEX
		// and GetItem receives that value.
		GetItem (itemIndex).CallOnClick ();

		if (screen == UIObjects.UIScreen.ViewCharacter)
		{
			CharacterInfoPanel.Instance.ShowPreviewStage();
		}
    }
	
	public NewSwitchScreen GetTransition(UIObjects.UIScreen screen)
	{
		// Returns the first item whose screen matches, so a duplicated screen always resolves to
		// the lower index. Null means the screen is not in this menu.
		for (int i = 0; i < this.Count; ++i)
        {
            NavigationMenuItem menuItem = GetItem(i) as NavigationMenuItem;
            NewSwitchScreen trans = menuItem.GetTransition();

            if (trans.screen == screen)
            {
				return trans;
            }
        }
		
		return null;
	}

    public int ScreenToItemIndex(UIObjects.UIScreen screen)
    {
        for (int i = 0; i < this.Count; ++i)
        {
            NavigationMenuItem menuItem = GetItem(i) as NavigationMenuItem;
            NewSwitchScreen trans = menuItem.GetTransition();

            if (trans.screen == screen)
            {
                return i;
            }
        }

        return INVALID_ITEM_INDEX;
    }

    public UIObjects.UIScreen ItemIndexToScreen(int index)
    {
        NavigationMenuItem item = GetItem(index) as NavigationMenuItem;
        NewSwitchScreen trans = item.GetTransition();

        return trans.screen;
    }

    public UIObjects.UIScreen GetCurScreen()
    {
        int itemIndex = this.GetCurrentItemIndex();
        UIObjects.UIScreen screen = this.ItemIndexToScreen(itemIndex);

        return screen;
    }

}
