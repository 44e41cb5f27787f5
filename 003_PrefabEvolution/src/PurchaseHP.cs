/*
 * Handles the buy-HP button. A click uses a medpack from the inventory when one exists; otherwise
 * it asks the player to confirm buying ITEM_MEDPACK_1 for soft currency. OnResult checks the price
 * against SoftCurrency and sends the buy request. When onItemPurchased, subscribed only while
 * enabled, later reports success, the HP slider of OpponentTopInfoMgr is redrawn.
 */
using UnityEngine;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class PurchaseHP : MonoBehaviour 
{
	public UISpriteAnimation recoverAnim;
	
	public HpUpdate hpUpdate;
	
	void OnEnable()
	{
		PlayerDataMgr.Instance.onItemPurchased += OnItemPurchased;
	}
	
	void OnDisable()
	{
		PlayerDataMgr.Instance.onItemPurchased -= OnItemPurchased;
	}
	
	void OnItemPurchased(int tid, InventoryItem item, ErrorCode errorCode, ItemPurchasedEventArgs args)
	{
		// Failed purchases leave the display untouched; success refreshes HP even when no item is
		// attached.
		if (errorCode != ErrorCode.SUCCESS) return;
		
		OpponentTopInfoMgr.Instance.UpdateInformation();
		
		if(item==null)
			return;
		
		if(item.Prototype.tag == "medpack"){
		}
	}
	
	void OnClick()
	{
		List<InventoryItem> items = PlayerDataMgr.Instance.Inventory.FindItems("medpack");
		if (items!=null&&items.Count > 0) 
		{
			UseMedpack();
            return;
		}
		
		 ItemPrototype itemProto = ItemMgr.Instance.Get(ConstValue.ITEM_MEDPACK_1);
		 if (itemProto == null) return;
		
		 // The prompt appears only when the client state machine allows a buy request at this
		 // moment.
		 if (!ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.BuyItemReq)) return;

		 string buyMedpackDesc = string.Format(Localization.Localize("Opponents_PurchaseHPInfo"),itemProto.buyPriceCrystals,itemProto.LocalizedNameWithColor);
		 MessageBox.Prompt(buyMedpackDesc,OnResult);
	}
	
	private void OnUseResult(bool yes)
	{
		if(yes)
			UseMedpack();
    }
	
	public void OnResult(bool yesOrNo)
    {
		if(!yesOrNo)
			return;
		
		ItemPrototype itemProto = ItemMgr.Instance.Get(ConstValue.ITEM_MEDPACK_1);
		if (itemProto == null) return;
		
		PlayerDataMgr player = PlayerDataMgr.Instance;
		
		int costs = itemProto.buyPriceCrystals;
		
		int office = player.SoftCurrency;
		
		// A price above the balance shows the lack-of-coins message and sends no request.
		if(costs>office)
		{
			MessageBox.Show(Localization.Localize("Opponents_LackCoins"));
			return;
		}
		
		if (!player.BuyItem(ConstValue.ITEM_MEDPACK_1, 1, ResourceType.SOFT_CURRENCY)) 
		{
			MessageBox.Show(Localization.Localize("Item_Buy_InvalidState"));
			return;
		}
    }
	
    private void UseMedpack()
    {
		List<InventoryItem> items = PlayerDataMgr.Instance.Inventory.FindItems("medpack");
		string err = null;
		if (items.Count > 0 && !PlayerDataMgr.Instance.Inventory.Use(items[0].Prototype.tid, ref err)) 
		{
			if (string.IsNullOrEmpty(err))
				err = Localization.Localize("Item_Use_Unable");
			MessageBox.Show(err);
		}
    }
	
	private void WaitForCheckHpBarUpdate()
	{
		hpUpdate.UpdateUI();
	}
}
