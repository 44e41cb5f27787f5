/*
 * Shows the details of the selected inventory slot: its name, count, description, icon and sell
 * price, and whether the use and sell buttons are active. A selection change goes through
 * OnItemSelectedChanged to ShowContent. ShowContent either clears the panel with SetNullInfo or
 * fills it with SetInfo, and SetInfo records the item in m_inventory. OnSell and OnUse then act on
 * that recorded item through the player inventory. Selling asks for confirmation first when the
 * item's tid appears among the shop_cfg rows that Awake parses into the static entries array.
 */
using System.Collections.Generic;
using FileHelpers;
using UnityEngine;
using EItemCategory = com.belnera.smash.proto.ItemCategory;

public class InventoryInfo : MonoBehaviour
{
	public GameObject btnUse;
	public GameObject btnSell;
	public UILabel nullLabel;
	public UILabel itemName;
	public UILabel itemDesc;
	public UILabel labelSellPrice;
	public UILabel itemCount;
	public UISprite itemIcon;
	public UIGrid grid;
	/// <summary>
	/// Parsed shop_cfg rows, shared by every instance. Each Awake replaces the array, but it keeps
	/// its earlier value if the asset fails to load.
	/// </summary>
	public static GoodsPrototypeEntry[] entries;
	private InventoryItem m_inventory;

	public InventoryItem Inventory {
		get {
			return m_inventory;
		}
	}

	public void ShowContent( UIInventory ui )
	{
		if ( !ui.HasInventory() )
		{
			SetNullInfo();
			return;
		}
		SetInfo( ui.Inventory );
	}

	public void OnItemSelectedChanged( TUIItem previousItem, TUIItem currentItem )
	{
		// With no selection the panel keeps showing the last item instead of clearing.
		if ( currentItem == null )
		{
			return;
		}
		UIInventory inventoryUI = currentItem as UIInventory;
		ShowContent( inventoryUI );
	}

	void Awake()
	{
		GetShopId();
	}

	private void GetShopId()
	{
		TextAsset csvFile = ResourceMgr.Load( "chaos", "shop_cfg", typeof( TextAsset ) ) as TextAsset;

		if ( csvFile == null ) return;

		FileHelperEngine engine = new FileHelperEngine (typeof(GoodsPrototypeEntry));
		entries = engine.ReadString (csvFile.text) as GoodsPrototypeEntry[];
	}
	
	/// <summary>
	/// Scans entries in order and returns true on the first row whose tid equals the current item's
	/// tid.
	/// </summary>
	private bool CheckIsShopId()
	{
		for ( int i = 0; i < entries.Length; i++ )
		{
			if ( m_inventory.Prototype.tid == entries[i].tid )
			{
				return true;
			}
		}
		return false;
	}

	private void SetNullInfo()
	{
		m_inventory = null;
		
		itemName.text = string.Empty;
		itemCount.text = string.Empty;
		itemDesc.text = string.Empty;
		itemIcon.enabled = false;

		btnUse.SetActive( false );
		btnSell.SetActive( false );

		nullLabel.enabled = true;
	}

	private void SetInfo( InventoryItem inventory )
	{
		nullLabel.enabled = false;
		
		m_inventory = inventory;
		
		itemName.text = inventory.Prototype.LocalizedNameWithColor;
		itemCount.text = "x" + inventory.Stack.ToString();
		itemDesc.text = inventory.Prototype.LocalizedDesc;
		itemIcon.enabled = true;
		
		inventory.Prototype.SetIcon( itemIcon );

		EItemCategory category = inventory.Prototype.category;
		// Components items can only be sold, so the Use button is hidden for them. Every other
		// category shows both buttons.
		if ( category == EItemCategory.COMPONENTS )
		{
			btnUse.SetActive( false );
			btnSell.SetActive( true );
		}
		else
		{
			btnUse.SetActive( true );
			btnSell.SetActive( true );
		}
		
		int price = inventory != null ? inventory.Prototype.sellPriceCrystals : 1;
		// The localized "Research_Sell_X" text is formatted with the item's sell price in
		// crystals.
		labelSellPrice.text = string.Format( Localization.Localize( "Research_Sell_X" ), price);

		// Buttons were just toggled, so the grid is flagged to lay out its children again.
		Reposition();
	}

	public void OnSell()
	{
		if ( m_inventory == null ) return;

		// The sound plays before the confirmation prompt, so it is heard even if the player then
		// declines.
		SoundMgr.PlaySellSound();

		if ( CheckIsShopId() )
		{
			MessageBox.Prompt(
				Localization.Localize( "Prompt_SellMessage" ),
				DialogPrompt.ButtonType.Empty,
				ShopSellMessageCallBack );
		}
		else
		{
			ShopSell();
		}
	}

	private void ShopSellMessageCallBack( bool yesOrNo )
	{
		if ( !yesOrNo ) return;

		ShopSell();
	}

	private void ShopSell()
	{
		int itemId = m_inventory.Prototype.tid;
		// Each call sells exactly one unit, whatever the stack size.
		int amount = 1;
		bool sellFlag = PlayerDataMgr.Instance.Inventory.Sell( itemId, amount ); //出售指定道具
		// A successful sale shows nothing here; only a failure raises a message.
		if ( !sellFlag )
		{
			string sm = Localization.Localize( "Item_Sell_Fail" );
			MessageBox.Show( sm );
			return;
		}
	}

	void OnUse()
	{
		if ( m_inventory == null ) return;

		int itemId = m_inventory.Prototype.tid;
		string useMsg = null;
		
		// Use may fill useMsg with a reason when it fails. An empty reason falls back to the
		// generic "Item_Use_Unable" text.
		bool useFlag = PlayerDataMgr.Instance.Inventory.Use( itemId, ref useMsg, 1 );
		if ( !useFlag )
		{
			if ( string.IsNullOrEmpty(useMsg) )
			{
				useMsg = Localization.Localize( "Item_Use_Unable" );
			}
			MessageBox.Show( useMsg );
			return;
		}

		// Items tagged "medpack" play the heal sound; every other item plays the unlock sound.
		if ( m_inventory.Prototype.tag == "medpack" )//药瓶
		{
			SoundMgr.PlayRecoverHealSound();
		}
		else
		{
			SoundMgr.PlayUnlockSound();
		}
	}

	void Reposition()
	{
		if ( grid == null ) return;
		grid.repositionNow = true;
	}

	/// <summary>
	/// A click on an item triggers the Use button, but only while that button is active, so
	/// Components items do nothing.
	/// </summary>
	private void OnItemClicked( TUIItem item )
	{
		if ( btnUse.activeSelf )
		{
			btnUse.SendMessage("OnClick");
		}
	}
}
