/*
 * Tracks which focusable element holds focus and which held it just before. SetCurrentFocusedItem
 * unfocuses the old element before it focuses the new one, then raises OnItemFocused with both.
 * FocusPreviousFocusedItem swaps back, and Clear unfocuses both without raising the event.
 */
using UnityEngine;

public class TUIFocusMgr : MonoBehaviour
{
	public TUIFocusable m_prevFocusedItem;
	public TUIFocusable m_curFocusedItem;

	public delegate void OnItemFocusedHandler(TUIFocusable prevItem, TUIFocusable curItem);
	public event OnItemFocusedHandler OnItemFocused;

	void Start()
	{
	}

	public void SetCurrentFocusedItem(TUIFocusable item)
	{
		// The state is no change, so do not change.
		if (item == m_curFocusedItem)
			return;

		{
			TUIFocusable preItem = m_curFocusedItem;
			TUIFocusable curItem = item;

			if (preItem == curItem)
				return;
		}

		if (m_curFocusedItem != null)
			m_curFocusedItem.SetFocused(false);

		// Example: with A focused, focusing B makes prev A; FocusPreviousFocusedItem then focuses
		// A and prev becomes B, so repeated calls toggle between the two.
		m_prevFocusedItem = m_curFocusedItem;
		m_curFocusedItem = item;

		if (m_curFocusedItem != null)
			m_curFocusedItem.SetFocused(true);

		if (OnItemFocused != null)
		{
			OnItemFocused(m_prevFocusedItem, m_curFocusedItem);
		}
	}

	public void FocusPreviousFocusedItem()
	{
		SetCurrentFocusedItem(m_prevFocusedItem);
	}

	public TUIFocusable GetCurrentFocusedItem()
	{
		return m_curFocusedItem;
	}

	public void Clear()
	{
		if (m_prevFocusedItem != null)
		{
			m_prevFocusedItem.SetFocused(false);
			m_prevFocusedItem = null;
		}

		if (m_curFocusedItem != null)
		{
			m_curFocusedItem.SetFocused(false);
			m_curFocusedItem = null;
		}
	}
}
