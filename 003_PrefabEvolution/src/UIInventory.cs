/*
 * One slot cell in a bag or store grid. It draws itself from an InventoryItem or, while locked,
 * from a slot tier. Refresh picks one of three looks: locked, which hands off to a
 * UIInventoryLocked on the same object; empty; or filled, with a rarity background, icon and stack
 * count. It then updates the focus visuals. Clicking a locked cell starts the unlock, and
 * InventoryInfo reads HasInventory and Inventory from whichever cell is selected.
 */
using System;
using UnityEngine;

using EItemCategory = com.belnera.smash.proto.ItemCategory;

public class UIInventory : TUIItem
{
	public enum ScreenCategory {
		Inventory,
		Store
	}

	private const string INVENTORY_SLOT_SPRITE_PREFIX = "inventory_icon_slot_";

	public TUIKey key;
	public UISprite m_uiBg;
	public GameObject frame;
	public UISprite m_uiIcon;
	public UILabel m_uiCount;
	public UISprite m_uiSelected;
	public GameObject m_uiFocused;
	public GameObject controSprite;

	//当前inventory所位于的界面
	public ScreenCategory category;

	/// <summary>
	/// False marks the locked-tier placeholder cell. UIInventoryLockedSet uses this flag to build
	/// navigation.
	/// </summary>
	public bool isUnlocked = true;

	private InventoryItem m_inventory;
	private InventorySlotCfg.InventorySlotPrototype m_slotPrototype;
	
	public InventoryItem Inventory {
		get {
			return m_inventory;
		}
		set {
			m_inventory = value;
		}
	}
	
	public InventorySlotCfg.InventorySlotPrototype SlotPrototype {
		get {
			return m_slotPrototype;
		}
		set {
			m_slotPrototype = value;
		}
	}
	
	public override void Refresh()
	{
		bool hadInventory = HasInventory();
		if ( !isUnlocked ) //未解锁
		{
			if ( frame != null ) {
				frame.SetActive( !IsFocused() );
			}

			UIInventoryLocked inventoryLocked = GetComponent<UIInventoryLocked>();
			if ( inventoryLocked != null )
			{
				inventoryLocked.Init( m_slotPrototype );
			}
		}
		else if ( !hadInventory )//背包为空
		{
			// The rarity background is only used on the Inventory screen; an empty cell there
			// shows the common-rarity frame.
			if ( category == ScreenCategory.Inventory && m_uiBg != null )
			{
				m_uiBg.spriteName = GetIconSlotStr( com.belnera.smash.proto.ItemRarity.COMMON );
			}
			if ( m_uiIcon != null )
			{
				m_uiIcon.gameObject.SetActive( false );
			}
			if ( m_uiCount != null )
			{
				m_uiCount.gameObject.SetActive( false );
			}
		}
		else//如果背包中有物品
		{
			if ( category == ScreenCategory.Inventory && m_uiBg != null )
			{
				m_uiBg.spriteName = GetIconSlotStr( Inventory.Prototype.rarity );
			}
			if ( m_uiIcon != null )
			{
				Inventory.Prototype.SetIcon( m_uiIcon );
				m_uiIcon.gameObject.SetActive( true );
			}
			// The count label appears only for stacks above 1, so a single item shows no "x1".
			bool uniqueItem = Inventory.Stack > 1 ? true : false;
			if ( m_uiCount != null )
			{
				m_uiCount.text = "x" + Inventory.Stack ;
				m_uiCount.gameObject.SetActive( uniqueItem );
			}
		}

		ShowFocused( m_uiFocused );
		ShowFocused( controSprite );

		if ( key != null ) {
			key.enabled = IsFocused();
		}

		// On the store screen a focused cell hides its background by setting alpha to 0, and an
		// unfocused one shows it.
		if ( category == ScreenCategory.Store && m_uiBg != null )
		{
			m_uiBg.alpha = IsFocused() ? 0 : 1;
		}
	}

	protected override void DoWhenClicked()
	{
		//解锁背包的操作
		UIInventoryLocked uiInventory = GetComponent<UIInventoryLocked>();
		// Cells without a UIInventoryLocked component do nothing when clicked.
		if ( uiInventory != null )
		{
			
			uiInventory.UnlockedInventory();
		}
	}
	
	string GetIconSlotStr( com.belnera.smash.proto.ItemRarity rarity )
	{
		// Example: rarity COMMON gives the sprite name "inventory_icon_slot_common".
		string str = INVENTORY_SLOT_SPRITE_PREFIX + rarity.ToString().ToLower();
		return str;
	}

	void Start()
	{
	}

	/// <summary>
	/// An item with a Stack of 0 counts as an empty cell.
	/// </summary>
	public bool HasInventory()
	{
		if ( Inventory != null && Inventory.Stack > 0 )
		{
			return true;
		}

		return false;
	}

	private void ShowControllLabel( bool show )
	{
		TUIKey key = m_uiFocused.GetComponent<TUIKey>();
		if ( key != null ) {
			key.OnFocus( show );
		}
	}
}
