/*
 * Base for UI elements that can hold focus and react to keys. SetFocused runs the focus or unfocus
 * hook and then Refresh only when the flag actually flips. When the element is not yet focused and
 * canFocusOn allows it, OnClick and OnFocus pass it to
 * TUIScreenMgr.Instance.SetCurrentFocusedItem.
 */
using System.Collections.Generic;
using UnityEngine;

public class TUIFocusable : MonoBehaviour
{
	public List<TUIKey> keys;
	public bool canFocusOn = true;
	public bool isModal = false;
	bool m_isFocused = false;

	public bool DealKeys()
	{
		bool isProcessed = false;

		if (keys == null)
			return false;

		// Keys are tried in list order, null entries are skipped, and the first key whose DealKey
		// returns true ends the loop.
		foreach (TUIKey entry in keys)
		{
			if (entry == null)
				continue;

			isProcessed = entry.DealKey();
			if (isProcessed)
				break;
		}

		// Here, By Key Only.
		if (isModal)
		{
			// Runs for a modal element whether or not any key handled the input.
			ControllerMgr.ClearButton();
		}

		return isProcessed;
	}

	public void SetFocused(bool isFocused)
	{
		bool prevFocused = m_isFocused;
		bool curFocused = isFocused;
		m_isFocused = isFocused;

		// The state is no change, so do not change.
		if (prevFocused == curFocused)
			return;

		// From unfocus to focus.
		if (prevFocused == false && curFocused == true)
		{
			DoWhenFocused();
		}
		else if (prevFocused == true && curFocused == false)
		{
			DoWhenUnfocused();
		}

		Refresh();
	}

	protected void FocusOnThis()
	{
		if (canFocusOn == false)
			return;

		TUIScreenMgr.Instance.SetCurrentFocusedItem(this);
	}

	public bool IsFocused()
	{
		return m_isFocused;
	}

	/// <summary>
	/// Writes the flag directly, with no hooks and no Refresh.
	/// </summary>
	public void SetProperty_IsFocused(bool isFocused)
	{
		m_isFocused = isFocused;
	}

	protected virtual void OnClick()
	{
		if (IsFocused() == false)
		{
			FocusOnThis();
		}
	}

	protected virtual void OnFocus(bool focus)
	{
		if (IsFocused() == false)
		{
			FocusOnThis();
		}
	}

	protected virtual void DoWhenFocused()
	{
	}

	protected virtual void DoWhenUnfocused()
	{
	}

	public virtual void Refresh()
	{
	}

	protected virtual void ShowFocused(GameObject uiFocused)
	{
		if (uiFocused == null)
			return;

		bool isFocused = IsFocused();
		uiFocused.gameObject.SetActive(isFocused);
	}
}
