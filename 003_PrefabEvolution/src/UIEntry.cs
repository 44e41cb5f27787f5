/*
 * List entry that opens and closes its own detail panel. The first show creates the detail through
 * the owning UIEntrySet. The detail's show and hide callbacks then focus it on showing, and on
 * hiding they drop the reference and restore focus. A click toggles the detail, and losing
 * selection hides it.
 */
using System;
using UnityEngine;

public class UIEntry : TUIItem
{
	public UIEntry()
	{
	}

	public UIEntryDetail Detail
	{
		get
		{
			return m_uiDetail;
		}
		set
		{
			// Handlers move from the old detail's controller to the new one, so only the current
			// detail reports to this entry.
			if (m_uiDetail != null)
			{
				ShowHideController c = m_uiDetail.GetController();
				c.OnHideFinish -= OnHideFinish;
				c.OnUpdateSize -= OnUpdateSize;
				c.OnShowStart -= OnShowStart;
			}

			m_uiDetail = value;

			if (m_uiDetail != null)
			{
				ShowHideController c = m_uiDetail.GetController();
				c.OnHideFinish += OnHideFinish;
				c.OnUpdateSize += OnUpdateSize;
				c.OnShowStart += OnShowStart;
			}
		}
	}

	private UIEntrySet EntrySet
	{
		get
		{
			// The manager must be a UIEntrySet, or this cast throws.
			return (UIEntrySet) Manager;
		}
	}

	public void HideDetail(bool ag)
	{
		if (Detail == null)
		{
			return;
		}
		
		if (!CanHideDetail())
		{
			return;
		}

		// Hide only starts hiding; Detail stays set until OnHideFinish clears it.
		Detail.Hide(ag);
	}

	public void ShowDetail(bool ag)
	{
		if (!CanShowDetail())
		{
			return;
		}

		if (Detail == null)
		{
			Detail = EntrySet.CreateEntryDetail(Index, false);
		}

		Detail.Show(ag);
	}

	public virtual bool CanShowDetail()
	{
		return true;
	}
	
	public virtual bool CanHideDetail()
	{
		return true;
	}

	protected virtual void OnShowStart()
	{
		Detail.Refresh();
		TUIScreenMgr.Instance.SetCurrentFocusedItem(m_uiDetail);
	}

	protected virtual void OnHideFinish()
	{
		// Assigning null also unsubscribes from the detail's controller.
		Detail = null;

		TUIFocusMgr focusMgr = TUIScreenMgr.Instance.CurrentFocusMgr;
		if (focusMgr != null && focusMgr.GetCurrentFocusedItem() == null)
		{
			focusMgr.FocusPreviousFocusedItem();
		}
	}

	protected virtual void OnUpdateSize()
	{
		EntrySet.OnDetailUpdateSize();
	}

	protected void RefreshDetail()
	{
		if (Detail != null)
		{
			Detail.Refresh();
		}
	}

	protected override void DoWhenClicked()
	{
		if (Detail == null)
		{
			ShowDetail(false);
		}
		else
		{
			HideDetail(false);
		}
	}

	protected override void DoWhenUnselected()
	{
		if (Detail != null)
		{
			HideDetail(false);
		}
	}

	public override void Init (TUIItemSet manager, int index)
	{
		m_manager = manager;
		m_index = index;
		// A detail kept from an earlier use is hidden when the entry is reinitialized.
		HideDetail(false);
	}
	
	private UIEntryDetail m_uiDetail;
}
