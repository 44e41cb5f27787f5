/*
 * Builds and tears down the item objects of a TUIItemSet from a template placed under a root
 * transform. Callers add or delete items between Begin and End. End then renames objects by
 * position, points every UIDragPanelContents under the root at the draggable panel, and rebuilds
 * either the single navigation section or, when none is set, the section group. Clear reverses
 * these steps, and CalCount pads totals so every section gets the same number of elements.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TUIItemCreator
{
	public TUIItemSet m_itemSet;
	public Transform m_itemRoot;
	public GameObject m_itemTemplate;
	public string m_itemPrefix = "item_";
	public string m_itemClass = "TUIItem";
	public bool renameItemObjinEnd = true;

	public UIDraggablePanel m_draggablePanel;
	public UINavigableSection m_section;
	public UINavigableSectionGroup m_sectionGroup;
	public bool m_isGridArray;

	public void Begin()
	{
	}

	public void End()
	{
		if (renameItemObjinEnd)
		{
			SetUpItemObjNames();
		}

		if (IsUseDragPanel())
		{
			SetUpDragPanelContents();
		}

		if (IsUseSection())
		{
			SetUpSection();
		}
		else if (IsUseSectionGroup())
		{
			SetUpSectionGroup();
		}
	}

	private bool IsUseDragPanel()
	{
		if (m_draggablePanel != null)
			return true;

		return false;
	}

	private bool IsUseSection()
	{
		if (m_section != null)
			return true;

		return false;
	}

	private bool IsUseSectionGroup()
	{
		if (m_sectionGroup != null)
			return true;

		return false;
	}

	public TUIItem AddCreate(int index, bool active)
	{
		// The copy's component named by m_itemClass is cast to TUIItem. AddItem then numbers it by
		// its position in the set, and a mismatch with the requested index only logs a warning.
		GameObject obj = TransformUtil.CopyTo(m_itemRoot.gameObject, m_itemTemplate);

		SetItemObjName(obj, index);
		obj.SetActive(active);

		TUIItem item = obj.GetComponent(m_itemClass) as TUIItem;

		m_itemSet.AddItem(item); 

		if (index != item.Index)
		{
			CLog.LogWarning("TUIItemCreator.CreateItem() index not equal!");
		}

		return item;
	}

	public void AddItems(int nums, bool active)
	{
		int index = m_itemSet.Count;

		for (int i = 0; i < nums; i ++)
		{
			AddCreate(index, active);
			index ++;
		}
	}

	private void SetItemObjName(GameObject obj, int index)
	{
		// Index 5 becomes item_005; indices of 1000 and above keep all their digits.
		obj.name = m_itemPrefix + index.ToString("000");
	}

	private void SetUpItemObjNames()
	{
		int count = m_itemSet.Count;
		for (int i = 0; i < count; i ++)
		{
			TUIItem item = m_itemSet.GetItem(i);
			if (item != null)
			{
				GameObject obj = item.gameObject;
				SetItemObjName(obj, i);
			}
		}
	}

	public int CalCount(int total)
	{
		// Example: a total of 7 with 3 sections gives 3 per section and a padded count of 9.
		// Without a grid array or a section group, the total is returned unchanged.
		if (IsUseSectionGroup() && m_isGridArray) // grid array
		{
			int groupCount = m_sectionGroup.Count;
			int yNum = total / groupCount;
			if (total % groupCount != 0)
			{
				yNum += 1;
			}
			int realCount = yNum * groupCount;
			return realCount;
		}

		return total;
	}

	private void SetUpDragPanelContents()
	{
		// Set All UIDragPanelContents
		UIDragPanelContents[] uidragContents = m_itemRoot.gameObject.GetComponentsInChildren<UIDragPanelContents>(true);
		// The search includes inactive children, so hidden items are linked too.
		foreach (UIDragPanelContents content in uidragContents)
		{
			content.draggablePanel = m_draggablePanel;
		}
	}

	private void ClearDragPanelContents()
	{
		// Clear All UIDragPanelContents
		UIDragPanelContents[] uidragContents = m_itemRoot.gameObject.GetComponentsInChildren<UIDragPanelContents>(true);
		foreach (UIDragPanelContents content in uidragContents)
		{
			content.draggablePanel = null;
		}
	}

	private void SetUpSection()
	{
		m_section.elements = m_itemRoot.gameObject.GetComponentsInChildren<UINavigableElement>(true);
		m_section.Init();
	}

	private void ClearSection()
	{
		m_section.elements = new UINavigableElement[0];
	}

	private void SetUpSectionGroup()
	{
		int totalCount = m_itemSet.Count;
		int groupCount = m_sectionGroup.Count;

		for (int j = 0; j < groupCount; j ++)
		{
			int eleCount = 0;

			// Section j takes items j, j + groupCount, j + 2 * groupCount and so on. Grid mode
			// gives each section the same padded length, so slots past the last item stay null.
			// Otherwise the first total % groupCount sections get one extra: 7 items in 3 sections
			// give 3, 2 and 2.
			if (m_isGridArray) // grid array
			{
				eleCount = totalCount / groupCount;
				if ((totalCount % groupCount) != 0)
				{
					eleCount += 1;
				}
			}
			else
			{
				eleCount = totalCount / groupCount;

				int mod = totalCount % groupCount;
				if ((mod != 0) && (j < mod))
				{
					eleCount += 1;
				}
			}

			UINavigableElement[] goEleList = new UINavigableElement[eleCount];

			for (int i = 0; i < eleCount; i ++)
			{
				int index = i * groupCount + j;
				TUIItem item = m_itemSet.GetItem(index);
				if (item != null)
				{
					goEleList[i] = item.gameObject.GetComponent<UINavigableElement>();
				}
			}

			UINavigableSection section = m_sectionGroup.GetSection(j);
			section.elements = goEleList;
		}

		m_sectionGroup.Init();
	}

	private void ClearSectionGroup()
	{
		int groupCount = m_sectionGroup.Count;
		for (int j = 0; j < groupCount; j++)
		{
			UINavigableSection section = m_sectionGroup.GetSection(j);
			section.elements = new UINavigableElement[0];
		}
	}

	private void DestroyItems()
	{
		TransformUtil.DestroyChildrenImmediate(m_itemRoot);
	}

	public void Clear()
	{
		// Delete TUIItem.
		if (m_itemSet != null)
		{
			// The set is emptied before its objects are destroyed, so it keeps no references to
			// them.
			m_itemSet.ClearItems();
		}
		else
		{
			CLog.LogWarning("m_itemSet is null!!");
		}
	
		// Close Objs.
		DestroyItems();

		if (IsUseDragPanel())
		{
			ClearDragPanelContents();
		}

		if (IsUseSection())
		{
			ClearSection();
		}
		else if (IsUseSectionGroup())
		{
			ClearSectionGroup();
		}
	}

	public void Reposition()
	{
		// Each layout component on the root that is present and enabled repositions its children.
		UITable table = m_itemRoot.GetComponent<UITable>();
		if (table != null && table.enabled)
		{
			table.Reposition();
		}

		UIGrid grid = m_itemRoot.GetComponent<UIGrid>();
		if (grid != null && grid.enabled )
		{
			grid.Reposition();
		}

		UIGridForBuff gridBuff = m_itemRoot.GetComponent<UIGridForBuff>();
		if (gridBuff != null && gridBuff.enabled)
		{
			gridBuff.Reposition();
		}
	}

	public void DeleteItems(int nums)
	{
		if (m_itemSet == null)
			return;

		// Items are removed from the end of the set, last first, and each object is destroyed at
		// once.
		int index = m_itemSet.Count - 1;
		for (int i = 0; i < nums; i ++)
		{
			TUIItem item = m_itemSet.DeleteItem(index);
			Object.DestroyImmediate(item.gameObject);
			index --;
		}
	}
}
