/*
 * A scrollable list of goods with one UI item per goods type id, grouped by ShopMgr.OrganizeByTid.
 * Init clears old items, creates one item per group and initialises them. RebuildDatas then hands
 * each item its group's goods, so item i matches group i.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

using com.belnera.smash.proto;

/// <summary>
/// 展示列表，显示当前选中物品及周围的物品，可滚动
/// </summary>
public class UIGoodsSet : TUIItemSetWithCreator
{
	void Start()
	{
		
	}

	public void Init(List<GoodsPrototype> goodsList)
	{
		GoodsOrganizerByTid organizer = ShopMgr.OrganizeByTid(goodsList);

		Clear();
		CreateUI(organizer.Count);
		InitItems();

		RebuildDatas(organizer);
	}

	/// <summary>
	/// 重建Item的内部数据结构，一个Item只包含一种物品
	/// </summary>
	/// <param name="organizer"></param>
	private void RebuildDatas(GoodsOrganizerByTid organizer)
	{
		int count = organizer.Count;
		for (int i = 0; i < count; i++)
		{
			UIGoods ui = GetItem(i) as UIGoods;

			GoodsOrganizerByTid.Entry entry = organizer.GetByIndex(i);
			ui.SetGoodsList(entry.goodsList);
		}
	}

	public UIGoods FindById(int inventoryId)
	{
		// Ids of zero or less never match, so LocateAt falls back to the first item. Non-UIGoods
		// items are skipped, and each item's tid is compared against the given id.
		if (inventoryId <= 0)
		{
			return null;
		}

		int count = Count;
		for (int i = 0; i < count; i++)
		{
			UIGoods ui = GetItem(i) as UIGoods;
			if (ui == null)
			{
				continue;
			}

			int tid = ui.GetTid();
			if (tid == inventoryId)
			{
				return ui;
			}

		}

		return null;
	}

	/// <summary>
	/// 定位在某个物品，若定位不成功，则定位在第一个物品
	/// </summary>
	/// <param name="inventoryId"></param>
	public UIGoods LocateAt(int inventoryId, int defalutGroupIndex, int defaultSectionIndex, int defaultElementIndex)
	{
		UIGoods item = FindById(inventoryId);
		if (item == null)
		{
			item = GetFirstItem() as UIGoods;
		}

		// The default indices are passed unchanged to the base LocateAt.
		LocateAt(item, defalutGroupIndex, defaultSectionIndex, defaultElementIndex);

		return item;
	}

	public override void Refresh()
	{
		RefreshAllItems();
	}
}
