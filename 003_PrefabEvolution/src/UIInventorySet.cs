/*
 * Fills a grid of inventory slot widgets from an InventoryMgr. Init sets the slot count and
 * recreates the widgets only when that count changes, then reinitializes the items. SetModel
 * stores the manager and category, maps items onto slots in RebuildDatas, then calls Repair.
 * Lookups find a slot or leaderboard item by prototype tid, and LocateAt falls back to the first
 * item when none matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.belnera.smash.proto;
using ItemCategory = com.belnera.smash.proto.ItemCategory;

public class UIInventorySet : TUIItemSetWithCreator
{
    private InventoryMgr m_inventoryMgr;
    private ItemCategory m_category;
    /// <summary>
    /// Last slot count passed to Init, used to skip recreating widgets when the size is unchanged.
    /// </summary>
    private int m_total;

    void Start()
    { }

    public void Init(int rows, int cols)
    {
        // The slot count is rows times cols, so 4 rows of 5 give 20 slots.
        int total = rows * cols;
        Init(total);
    }

    public void Init(int total)
    {
        var uiGrid = m_itemCreator.m_itemRoot.GetComponent<UIGridForBuff>();
        if (uiGrid != null)
        {
            // The single start row is the last row index: 20 slots at 5 per line give 20 / 5 - 1 =
            // 3. maxPerLine must not be zero, and this runs even when the size is unchanged.
            uiGrid.singleStartRow = total / uiGrid.maxPerLine - 1;
        }
        
        // A changed total clears and rebuilds the widgets, while the same total reuses them.
        // InitItems runs in both cases.
        if (m_total != total)
        {
            Clear();
            CreateUI(total);
        }

        m_total = total;

        InitItems(true);
    }

    public void SetModel(InventoryMgr mgr, ItemCategory category, bool isArrange)
    {
        m_inventoryMgr = mgr;
        m_category = category;

        // The data is rebuilt before Repair, so Repair works on the new slot contents.
        RebuildDatas(isArrange);
        Repair(true, true);
    }

    private bool CheckValid()
    {
        if (m_inventoryMgr == null)
        {
            return false;
        }

        return true;
    }

    private void RebuildDatas(bool isArrange)
    {
        // Without a manager, the slots keep whatever data they had.
        if ( !CheckValid())
            return;

        List<InventoryItem> itemList = null;

        // CATEGORY_COUNT stands for every category and takes the full item list.
        if (m_category == ItemCategory.CATEGORY_COUNT)
        {
            itemList = m_inventoryMgr.GetItemListAll();
        } else {
            itemList = m_inventoryMgr.GetItemList(m_category);
        }
            
        if (isArrange)
        {
            // When arranging, the list is sorted before it is mapped to slots, so slot order
            // follows the sort.
            ResearchUtil.SortInventories(itemList);
        }

        List<InventorySlotCfg.InventorySlotPrototype> toBeUnlockInventories = InventorySlotCfg.Instance.GetLockedInventorySlot();
        // The cast requires every item in the set to be a UIInventory, and any other item throws.
        for (int i = 0, count = Count; i < count; i++)
        {
            UIInventory item = (UIInventory)GetItem(i);
            // Each locked slot consumes one locked prototype and keeps its current Inventory. The
            // item index still advances, so if slot 2 is locked, itemList[2] is not placed and
            // slot 3 gets itemList[3]. Once the locked list is empty or null, locked slots take
            // items like the others.
            if (!item.isUnlocked && (toBeUnlockInventories != null) && (toBeUnlockInventories.Count != 0))
            {
                var tempInventory = toBeUnlockInventories[0];
                toBeUnlockInventories.Remove(tempInventory);
            }
            else if (i <  itemList.Count)
            {
                item.Inventory = itemList[i];
            }
            else
            {
                // Slots beyond the item count are emptied.
                item.Inventory = null;
            }
            
        }

    }

    public UIInventory FindById(int inventoryId)
    {
        // Ids of zero or below match nothing, which makes LocateAt fall back to the first item.
        if (inventoryId <= 0)
        {
            return null;
        }

        for (int i = 0, count = Count; i < count; i++)
        {
            UIInventory item = GetItem(i) as UIInventory;
            if (item == null)
            {
                continue;
            }
            InventoryItem inventory = item.Inventory;
            if (inventory == null)
            {
                continue;
            }
            if (inventory.Prototype == null)
            {
                continue;
            }
            // The first slot whose item prototype tid matches is returned, so a duplicate tid
            // further on is never found.
            if (inventory.Prototype.tid == inventoryId)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Builds an item from the ItemMgr prototype for the given tid with the given stack count.
    /// </summary>
    private static InventoryItem CreateInventory(int tid, int stack)
    {
        ItemPrototype proto = ItemMgr.Instance.Get(tid);
        InventoryItem item = new InventoryItem(proto, stack);
        return item;
    }

    /// <summary>
    /// Appends three fixed entries for BOOSTS and four for any other category.
    /// </summary>
    private static void CreateTestInventories(List<InventoryItem> itemList, ItemCategory category)
    {
        if (category == ItemCategory.BOOSTS)
        {
            itemList.Add(CreateInventory(1, 1));
            itemList.Add(CreateInventory(2, 1));
            itemList.Add(CreateInventory(3, 1));
        } else {
            itemList.Add(CreateInventory(1, 2));
            itemList.Add(CreateInventory(2, 2));
            itemList.Add(CreateInventory(3, 2));
            itemList.Add(CreateInventory(4, 0));
        }
    }

    public UIInventory LocateAt(int inventoryId, int defalutGroupIndex, int defaultSectionIndex, int defaultElementIndex)
    {
        // When no slot matches, the first item is used. If that item is not a UIInventory, null is
        // passed on and returned.
        UIInventory inventory = FindById(inventoryId);
        if (inventory == null)
        {
            inventory = GetFirstItem() as UIInventory;
        }
        LocateAt(inventory, defalutGroupIndex, defaultSectionIndex, defaultElementIndex);
        return inventory;
    }

    /////// Ranking hero
    public UILeaderboardItem LocateAtLeaderboard(int inventoryId, int defalutGroupIndex, int defaultSectionIndex, int defaultElementIndex)
    {
        // Same fallback as LocateAt, but for leaderboard items matched by their item's prototype
        // tid.
        UILeaderboardItem inventory = FindByLeaderBoardId(inventoryId);
        if (inventory == null)
        {
            inventory = GetFirstItem() as UILeaderboardItem;
        }
        LocateAt(inventory, defalutGroupIndex, defaultSectionIndex, defaultElementIndex);
        return inventory;
    }

    public UILeaderboardItem FindByLeaderBoardId(int inventoryId)
    {
        if (inventoryId <= 0)
        {
            return null;
        }

        for (int i = 0, count = Count; i < count; i++)
        {
            UILeaderboardItem item = GetItem(i) as UILeaderboardItem;
            if (item == null)
            {
                continue;
            }
            InventoryItem inventory = item.Inventory;
            if (inventory == null)
            {
                continue;
            }
            if (inventory.Prototype == null)
            {
                continue;
            }
            if (inventory.Prototype.tid == inventoryId)
            {
                return item;
            }
        }

        return null;
    }
}
