/*
 * A selectable entry owned by a TUIItemSet, which gives it its index through Init. Clicks and
 * focus events pass cooldown and permission checks, then focus the item and hand selection and
 * click to the owning set. The set calls back SetSelected and SetClicked to run the hooks and
 * Refresh. The item can also move the navigation cursor to its own UINavigableElement.
 */
using UnityEngine;

public class TUIItem : TUIFocusable
{
	protected TUIItemSet m_manager;
	protected int m_index = 0;

	bool m_isSelected = false;

	/// <summary>
	/// When true, a single click both selects and clicks; when false, the first click only selects
	/// and a second click on the selected item clicks it.
	/// </summary>
	public bool m_selectIsClick = true; // curindex = myindex

	bool m_isEnabled = true;	// 禁用

	public int Index
	{
		get { return m_index; }
	}

	public TUIItemSet Manager
	{
		get { return m_manager; }
		set { m_manager = value; }
	}

	public virtual void Init(TUIItemSet manager, int index)
	{
		m_manager = manager;
		m_index = index;
		m_isSelected = false;
	}

	public bool IsSelected()
	{
		return m_isSelected;
	}

	public void SetProperty_IsSelected(bool isSelected)
	{
		m_isSelected = isSelected;
	}

	/// <summary>
	/// The flag is stored before the comparison, so a repeated call with the same value runs no
	/// hook and skips Refresh.
	/// </summary>
	public void SetSelected(bool isSelected)
	{
		bool prevSelected = m_isSelected;
		bool curSelected = isSelected;
		m_isSelected = isSelected;

		// The state is no change, so do not change.
		if (prevSelected == curSelected)
			return;

		// From unselect to select.
		if (prevSelected == false && curSelected == true)
		{
			DoWhenSelected();
		}
		else if (prevSelected == true && curSelected == false)
		{
			DoWhenUnselected();
		}

		Refresh();
	}

	public void SetClicked()
	{
		DoWhenClicked();
		Refresh();
	}

	protected virtual void DoWhenSelected()
	{
	}

	protected virtual void DoWhenUnselected()
	{
	}

	protected virtual void DoWhenClicked()
	{
	}

	protected override void DoWhenFocused()
	{
	}

	protected override void DoWhenUnfocused()
	{
	}

	public override void Refresh()
	{
	}

	protected virtual bool CheckCanBeClick()
	{
		return true;
	}

	protected virtual bool CheckCanBeFocus()
	{
		return true;
	}

	public void CallOnClick(bool sendMessage = false)
	{
		if (sendMessage)
		{
			// SendMessageUpwards calls OnClick on every script of this object and its ancestors,
			// so this item's own override runs as well as any parent handlers.
			SendMessageUpwards("OnClick", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			OnClick();
		}
	}

	public void CallOnFocus(bool focus)
	{
		OnFocus(focus);
	}

	//////////////////////////////////////////////////////////////////////////

	protected override void OnClick()
	{
		// The cooldown is checked first, and a passing check starts a new window even if
		// CheckCanBeClick then refuses the click.
		bool canClick = m_manager.CheckCoolDownTime();
		if (canClick == false)
			return;

		if (CheckCanBeClick() == false)
			return;

		if (IsFocused() == false)
		{
			FocusOnThis();
		}

		if (m_selectIsClick)
		{
			if (m_isSelected == false)
			{
				SelectThis();
			}

			ClickThis();
		}
		else
		{
			if (m_isSelected == false)
			{
				SelectThis();
			}
			else
			{
				ClickThis();
			}
		}
	}

	public void ForceSelectAndClick()
	{
		if (IsFocused() == false)
		{
			FocusOnThis();
		}

		if (m_isSelected == false)
		{
			SelectThis();
		}

		ClickThis();
	}

	protected override void OnFocus(bool focus)
	{
		// Only a gain of focus acts here; focusing an item also selects it but never clicks it.
		if (focus)
		{
			if (CheckCanBeFocus() == false)
				return;

			if (IsFocused() == false)
			{
				FocusOnThis();
			}

			if (m_isSelected == false)
			{
				SelectThis();
			}
		}
	}

	void SelectThis()
	{
		if (m_manager != null)
		{
			m_manager.SetCurrentItem(this);
		}
	}

	void ClickThis()
	{
		if (m_manager != null)
		{
			m_manager.SetItemClicked(this);
		}
	}

	protected void ShowSelected(UISprite uiSelected)
	{
		// uiSelected，默认显示在 uiFocused 的下面；
		// 当焦点移动到该item上，则两个都显示并重叠在一起。

		ShowSelected(uiSelected, true);
	}

	protected void ShowSelected(UISprite uiSelected, bool excludeFocus)
	{
		if (uiSelected == null)
			return;

		bool flag = IsSelected();
		// With excludeFocus, the selected marker is hidden while the item is focused.
		if (excludeFocus)
			flag = flag && (!IsFocused());

		uiSelected.gameObject.SetActive(flag);
	}

	public void SetEnabled(bool isEnabled)
	{
		m_isEnabled = isEnabled;

		// The item's BoxCollider, if present, follows the flag; TUIItemSet reads IsEnabled to skip
		// disabled items when stepping.
		BoxCollider boxCollider = transform.GetComponent<BoxCollider>();
		if (boxCollider != null)
		{
			boxCollider.enabled = m_isEnabled;
		}
	}

	public bool IsEnabled()
	{
		return m_isEnabled;
	}

	//////////////////////////////////////////////////////////////////////////

	public void SetNavigation(bool force)
	{
		UINavigableElement ele = GetNaviElement();
		if (ele == null)
		{
			return;
		}

		if (ele.Section == null)
		{
			return;
		}

		if (ele.Section.Group == null)
		{
			return;
		}

		UINavigableScreen naviMgr = TUIScreenMgr.Instance.CurrentNaviMgr;
		if (naviMgr == null)
		{
			return;
		}
		UINavigableSectionGroup sectionGroup = naviMgr.currentGroup;
		if (sectionGroup == null)
		{
			return;
		}
		UINavigableSection section = sectionGroup.currentSection;
		if (section == null)
		{
			return;
		}
		UINavigableElement naviElement = section.currentElement;

		// Unless forced, nothing moves when the cursor already sits on this element.
		if (!force && (ele == naviElement))
		{
			return;
		}

		// Three cases by distance. Within the current section the cursor moves to the element, and
		// within the current group it switches section. Otherwise the current group is cancelled
		// and the cursor jumps by group, section and element indices.
		if (ele.Section == section)
		{
			int e = section.FindElement(ele);
			section.TouchToElement(e);
		}
		else if (ele.Section.Group == sectionGroup)
		{
			int s = sectionGroup.FindSection(ele.Section);
			int e = ele.Section.FindElement(ele);
			sectionGroup.TouchToSection(s, e);
		}
		else
		{
			sectionGroup.Cancel();

			UINavigableSection s = ele.Section;
			UINavigableSectionGroup sg = ele.Section.Group;

			int sgi = naviMgr.FindGroup(sg);
			int si = sg.FindSection(s);
			int ei = s.FindElement(ele);

			naviMgr.TouchLocateAt(sgi, si, ei);
		}
	}

	/// <summary>
	/// Each ref value is written only when its lookup succeeds, so a caller's defaults survive for
	/// levels the item is not attached to; LocateAt relies on this.
	/// </summary>
	public void GetNavigation(ref int groupIndex, ref int sectionIndex, ref int elementIndex)
	{
		UINavigableElement ele = null;
		UINavigableSection s = null;
		UINavigableSectionGroup sg = null;

		ele = GetNaviElement();
		if (ele != null)
		{
			s = ele.Section;
		}

		if (s != null)
		{
			sg = s.Group;
		}

		if (sg != null)
		{
			groupIndex = TUIScreenMgr.Instance.CurrentNaviMgr.FindGroup(sg);
		}

		if (sg != null)
		{
			sectionIndex = sg.FindSection(s);
		}

		if (s != null)
		{
			elementIndex = s.FindElement(ele);
		}
	}

	public UINavigableElement GetNaviElement()
	{
		UINavigableElement ele = transform.gameObject.GetComponent<UINavigableElement>();
		return ele;
	}
}
