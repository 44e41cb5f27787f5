/*
 * Owns an ordered list of TUIItem and the single current item. SetCurrentItem deselects the old
 * item, selects the new one, runs the hook and the event, and moves the navigation cursor.
 * SetItemClicked runs the item's click handling, then the hook and the event. Index helpers step
 * forward or back with optional wrap-around and skipping of disabled items, and one cooldown
 * throttles clicks across all items.
 */
using UnityEngine;
using System.Collections.Generic;

public class TUIItemSet : MonoBehaviour
{
	public static int INVALID_ITEM_INDEX = -1;

	public List<TUIItem> m_uiItems = new List<TUIItem>();

	public TUIItem m_curItem;

	public float m_coolDownTime = 0.1f;
	private float m_nextFireTime;

	private bool m_isInited;

	//////////////////////////////////////////////////////////////////////////
	// Delegate
	public event System.Action<TUIItem, TUIItem> OnItemSelected;
	public event System.Action<TUIItem> OnItemClicked;

	public List<TUIItem> UiItems
	{
		get { return m_uiItems; }
	}
	//////////////////////////////////////////////////////////////////////////

	public void SetCurrentItem(TUIItem item)
	{
		// There is no same-item guard: passing the current item again deselects and reselects it,
		// so both item hooks, the event and the navigation update run.
		TUIItem prevItem = m_curItem;
		TUIItem curItem = item;

		if (m_curItem != null)
		{
			m_curItem.SetSelected(false);
		}

		m_curItem = item;

		if (m_curItem != null)
		{
			m_curItem.SetSelected(true);
		}

		DoWhenItemSelected(prevItem, curItem);

		if (OnItemSelected != null)
		{
			OnItemSelected(prevItem, curItem);
		}

		LocateNavigation(false);
	}

	public void SetItemClicked(TUIItem item)
	{
		item.SetClicked();
		DoWhenItemClicked(item);

		if (OnItemClicked != null)
		{
			OnItemClicked(item);
		}
	}

	/// <summary>
	/// Numbers every item by list position, clears the selection and resets the cooldown; later
	/// calls do nothing unless force is set.
	/// </summary>
	public void InitItems(bool force = false)
	{
		if (m_isInited && !force)
			return;

		int count = Count;
		for (int i = 0; i < count; i ++)
		{
			TUIItem item = GetItem(i);
			if (item != null)
			{
				item.Init(this, i);
			}
		}

		SetCurrentItem(null);
		m_nextFireTime = 0.0f;

		m_isInited = true;
	}

	public TUIItem DeleteItem(int itemIndex)
	{
		bool isAccept = CheckIndex(itemIndex);
		if (!isAccept)
		{
			return null;
		}

		TUIItem item = GetItem(itemIndex);

		// Set da default value.
		if (item == GetCurrentItem())
		{
			// Deleting the current item first clears the selection, which runs its unselect hook
			// and raises the selected event with a null current item.
			SetCurrentItem(null);
		}

		m_uiItems.RemoveAt(itemIndex);

		return item;
	}

	public TUIItem GetFirstItem()
	{
		if (Count == 0)
		{
			return null;
		}

		return m_uiItems[0];
	}

	public TUIItem GetCurrentItem()
	{
		return m_curItem;
	}

	public void SetCurrentItem(int index)
	{
		TUIItem item = GetItem(index);
		SetCurrentItem(item);
	}

	public void AddItem(TUIItem item)
	{
		int itemindex = Count;
		m_uiItems.Add(item);
		item.Init(this, itemindex);
	}

	public int Count
	{
		get 
		{ 
			if (m_uiItems == null)
				return 0;

			return m_uiItems.Count; 
		}
	}

	public List<TUIItem> GetItems()
	{
		return m_uiItems;
	}

	public TUIItem GetItem(int index)
	{
		bool isAccept = CheckIndex(index);
		if (!isAccept)
		{
			return null;
		}

		return m_uiItems[index];
	}

	public bool CheckIndex(int index)
	{
		if (index < 0 || index > (Count - 1))
		{
			return false;
		}

		return true;
	}

	public void ClearItems()
	{
		m_curItem = null;
		m_uiItems.Clear();
	}

	public int GetCurrentItemIndex()
	{
		// With no current item this reports 0, so IsAtFirstItem is then true and stepping starts
		// from the first item.
		if (m_curItem == null)
		{
			return 0;
		}

		return m_curItem.Index;
	}

	public int GetNextItemIndex(bool includeDisabled, bool isLoop)
	{
		int index = GetCurrentItemIndex();
		int nextIndex = GetNextItemIndex(index, includeDisabled, isLoop);
		return nextIndex;
	}

	public int GetPrevItemIndex(bool includeDisabled, bool isLoop)
	{
		int index = GetCurrentItemIndex();
		int preIndex = GetPrevItemIndex(index, includeDisabled, isLoop);
		return preIndex;
	}

	public int GetNextItemIndex(int index, bool includeDisabled, bool isLoop)
	{
		// Example with 3 items, current 2 and no loop: the step clamps to 2, item.Index equals
		// index, and 2 is returned. With loop on and item 0 disabled, the walk moves on to 1. If
		// every other item is disabled, it stops when it comes back to the start. An empty set
		// yields INVALID_ITEM_INDEX.
		int startIndex = index;
		while (true)
		{
			int nextIndex = GetNextItemIndex(index, isLoop);
			TUIItem item = GetItem(nextIndex);
			if (item == null)
				return INVALID_ITEM_INDEX;

			// Check end item.
			if (item.Index == index || nextIndex == startIndex)
				return nextIndex;

			if (includeDisabled == false && item.IsEnabled() == false)
			{
				index = nextIndex;
				continue;
			}

			return nextIndex;
		}
	}

	public int GetPrevItemIndex(int index, bool includeDisabled, bool isLoop)
	{
		int startIndex = index;
		while (true)
		{
			// Mirrors the forward walk; without loop the step clamps at 0, which the end check
			// then returns.
			int prevIndex = GetPrevItemIndex(index, isLoop);
			TUIItem item = GetItem(prevIndex);
			if (item == null)
				return INVALID_ITEM_INDEX;

			// Check end item.
			if (item.Index == index || prevIndex == startIndex)
				return prevIndex;

			if (includeDisabled == false && item.IsEnabled() == false)
			{
				index = prevIndex;
				continue;
			}

			return prevIndex;
		}
	}

	private int GetNextItemIndex(int index, bool isLoop)
	{
		int nextIndex = index + 1;

		if (nextIndex >= Count)
		{
			// Sure.
			if (isLoop)
			{
				nextIndex = 0;
			}
			else
			{
				nextIndex = Count - 1;
			}
		}

		return nextIndex;
	}

	public int GetPrevItemIndex(int index, bool isLoop)
	{
		int prevIndex = index - 1;

		if (prevIndex < 0)
		{
			// Sure.
			if (isLoop)
			{
				prevIndex = Count - 1;
			}
			else
			{
				prevIndex = 0;
			}
		}

		return prevIndex;
	}

	public void ToNextItem(bool includeDisabled, bool isLoop, bool force = true)
	{
		int nextIndex = GetNextItemIndex(includeDisabled, isLoop);

		ClickItem(nextIndex, force);
	}

	public void ToPrevItem(bool includeDisabled, bool isLoop, bool force = true)
	{
		int preIndex = GetPrevItemIndex(includeDisabled, isLoop);

		ClickItem(preIndex, force);
	}

	private void ClickItem(int itemIndex, bool force)
	{
		TUIItem item = GetItem(itemIndex);
		int curIndex = GetCurrentItemIndex();

		if (item == null)
			return;

		// 没有力,前后点击相同即视为无效动作
		if ((force == false) && (itemIndex == curIndex))
			return;

		// The click is sent as a message upwards, so the item's own OnClick runs with its cooldown
		// and permission checks.
		item.CallOnClick(true);
	}

	public bool IsAtItem(int itemIndex)
	{
		int curIndex = GetCurrentItemIndex();
		if (itemIndex == curIndex)
		{
			return true;
		}

		return false;
	}

	public bool IsAtFirstItem()
	{
		return IsAtItem(0);
	}

	public bool IsAtLastItem()
	{
		return IsAtItem(Count - 1);
	}

	public bool CheckCoolDownTime()
	{
		// Example with the default 0.1: a click at time 5.0 passes and blocks clicks until after
		// 5.1. A click at 5.05 fails and does not extend the wait.
		if (Time.time > m_nextFireTime)
		{
			m_nextFireTime = Time.time + m_coolDownTime;
			return true;
		}

		return false;
	}

	public void SetShown()
	{
		gameObject.SetActive(true);
	}

	public void SetHidden()
	{
		gameObject.SetActive(false);
	}

	public virtual void Refresh()
	{
		RefreshAllItems();
	}

	protected void RefreshAllItems()
	{
		int count = Count;
		for (int i = 0; i < count; i ++)
		{
			TUIItem item = GetItem(i);
			if (item != null)
			{
				item.Refresh();
			}
		}
	}

	protected virtual void DoWhenItemSelected(TUIItem prevItem, TUIItem curItem)
	{
	}

	protected virtual void DoWhenItemClicked(TUIItem curItem)
	{
	}

	public virtual void Reposition()
	{
	}

	private void LocateNavigation(bool force)
	{
		// The navigation cursor follows selection only while TUIScreenMgr reports touch key
		// support. The call is unforced, so an element already under the cursor is left alone.
		if (TUIScreenMgr.Instance.IsSupportTouchKeyPatch() && m_curItem != null)
		{
			m_curItem.SetNavigation(force);
		}
	}

	public void LocateAt(TUIItem uiItem, int defalutGroupIndex, int defaultSectionIndex, int defaultElementIndex)
	{
		// Touch key support is switched on for the duration of the locate, and the previous value
		// is restored afterwards. The default indices apply to any level the item does not
		// resolve, and the layout is repositioned before the cursor moves.
		bool isTouchLocateAt = TUIScreenMgr.Instance.supportTouchKeyPatch;
		TUIScreenMgr.Instance.supportTouchKeyPatch = true;

		int groupIndex = defalutGroupIndex;
		int sectionIndex = defaultSectionIndex;
		int elementIndex = defaultElementIndex;

		if (uiItem != null)
		{
			uiItem.GetNavigation(ref groupIndex, ref sectionIndex, ref elementIndex);
		}

		// going
		Reposition();
		TUIScreenMgr.Instance.CurrentNaviMgr.LocateAt(groupIndex, sectionIndex, elementIndex);

		// restore
		TUIScreenMgr.Instance.supportTouchKeyPatch = isTouchLocateAt;
	}

	//////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// 这里的方法，纯粹是为了修正ItemSet中，不为当前ITEM但显示有选中的情况
	/// </summary>
	/// <param name="repairPropertyIsFocused"></param>
	/// <param name="repairPropertyIsSelected"></param>
	public void Repair(bool repairPropertyIsFocused, bool repairPropertyIsSelected)
	{
		// Writes the raw flags of every non-current item without hooks or Refresh, so the visuals
		// change only at the next Refresh.
		foreach (TUIItem ui in m_uiItems)
		{
			if (ui == null)
				continue;

			if (ui == m_curItem)
				continue;

			if (repairPropertyIsFocused)
			{
				ui.SetProperty_IsFocused(false);
			}

			if (repairPropertyIsSelected)
			{
				ui.SetProperty_IsSelected(false);
			}
		}
	}
}
