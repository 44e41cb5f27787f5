/*
 * Item set that builds its own item objects through a TUIItemCreator. CreateUI adds or deletes
 * items at the end so the count matches CalCount(total), and reports whether it changed. Refresh
 * refreshes all items and repositions the layout only while m_isDataChanged is set; that flag
 * starts true and is set again by EndCreateEntry.
 */
using UnityEngine;

public class TUIItemSetWithCreator : TUIItemSet
{
	public TUIItemCreator m_itemCreator;
	bool m_isDataChanged = true;

	protected Transform ItemRoot
	{
		get { return m_itemCreator.m_itemRoot; }
	}

	//////////////////////////////////////////////////////////////////////////
	protected void BeginCreateEntry()
	{
		m_itemCreator.Begin();
	}

	protected TUIItem CreateEntry(int index, bool active)
	{
		TUIItem uiItem = m_itemCreator.AddCreate(index, active);

		return uiItem;
	}

	protected void EndCreateEntry()
	{
		m_itemCreator.End();
		m_isDataChanged = true;
	}

	protected virtual bool CreateUI(int total)
	{
		int currentCount = Count;
		int count = m_itemCreator.CalCount(total);

		bool isDataChanged = (currentCount != count);

		// Each branch wraps its change in Begin and End, so object names, drag panel links and
		// navigation sections are rebuilt for the new count.
		if (currentCount > count)
		{
			int delNums = currentCount - count;

			m_itemCreator.Begin();
			m_itemCreator.DeleteItems(delNums);
			m_itemCreator.End();
		}
		else if (currentCount < count)
		{
			int newItemsNums = count - currentCount;

			m_itemCreator.Begin();
			m_itemCreator.AddItems(newItemsNums, true); // 防止移动后，找不到焦点的情况出现
			m_itemCreator.End();
		}

		return isDataChanged;
	}

	protected virtual void Clear()
	{
		m_itemCreator.Clear();
	}

	public override void Reposition()
	{
		m_itemCreator.Reposition();
	}

	public override void Refresh()
	{
		base.Refresh();

		if (m_isDataChanged)
		{
			Reposition();
			m_isDataChanged = false;
		}
	}
	//////////////////////////////////////////////////////////////////////////
}
