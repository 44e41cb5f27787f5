/*
 * One cell of the leaderboard condition grid: it carries an optional inventory item that the
 * condition screen reads when the cell is selected, redraws its selected and focused markers on
 * Refresh through the base item's helpers, and can ask the condition screen singleton to close.
 */
using System.Collections;
using System.Collections.Generic;
using com.belnera.smash.proto;
using UnityEngine;

public class UILeaderboardItem : TUIItem
{
    public UISprite m_uiBg;
    public UISprite m_uiIcon;
    public UILabel m_uiConditionName;
    public UISprite m_uiSelected;
    public GameObject m_uiFocused;

    const string INVENTORY_SLOT_SPRITE_PREFIX = "inventory_icon_slot_";

    public enum ScreenCategory
    {
        Inventory,
        Store
    }
    public ScreenCategory category;

    private InventoryItem m_inventory;
    public InventoryItem Inventory {
        set { m_inventory = value; }
        get { return m_inventory; }
    }

    public override void Refresh()
    {
        ShowSelected(m_uiSelected);
        ShowFocused(m_uiFocused);
    }

    private string GetIconSlotStr(ItemRarity rarity)
    {
        string slot = INVENTORY_SLOT_SPRITE_PREFIX + rarity.ToString().ToLower();
        return slot;
    }
    
    void Start()
    {
    }
    void Update()
    {

    }
    /// <summary>
    /// True only for an assigned item with a positive Stack; a null item, or a stack of zero or
    /// less, counts as empty.
    /// </summary>
    public bool HasInventory() {
        if (Inventory != null && Inventory.Stack > 0) {
            return true;
        }
        return false;
    }
    private void CloseScreen() {
        
        // The singleton plays its disappear effect first, and the current screen is closed from
        // that effect's callback.
        UIScreenCondition.Instance.CloseScreenCondition();
    }
}
