/*
 * Static Enter records which item to focus and which screen to return to, picks the shop screen
 * from the item's shop id and switches to it. On enable the component subscribes to purchase,
 * selection and arrow events and points the back button at the source screen. It then fills the
 * goods list for m_shopId, sends an entry-count request, and focuses the recorded item 0.05 s
 * later. Purchase results show reminders or errors. On disable it unsubscribes and clears the
 * recorded id.
 */
using System.Collections.Generic;
using UnityEngine;

using com.belnera.smash.proto;
/// <summary>
/// 展示商店界面
/// </summary>

public class UIScreenShop : MonoBehaviour
{
	public UIGoodsSet m_uiGoodsSet;
	public TUICenterOnChild m_uiMover;
	public GameObject m_uiScrollBar;

	public UILabel m_uiState;// 状态提示标签

	public UIArrows m_uiArrows;

	/// <summary>
	/// True between OnEnable and OnDisable.
	/// </summary>
	public static bool isShown = false;//界面是否显示
	private static int m_initInventoryId = 0;//即将定位的Inventory Id
	private int paymentId;
	private int m_buyCount;
	/// <summary>
	/// 对应的商店类型
	/// </summary>
	public int m_shopId = 1;

	private static UIObjects.UIScreen m_fromScreen = UIObjects.UIScreen.Main;//启用该商店界面的屏幕
	/// <summary>
	/// Set in Awake, so it is null until an instance has awoken and then points to the most
	/// recently awoken one.
	/// </summary>
	private static UIScreenShop m_instance;
	public static UIScreenShop Instance
	{
		get
		{
			return m_instance;
		}
	}

	void Awake()
	{
		m_instance = this;
	}

	void Start()
	{
	}

	public static void Enter(int inventoryId, UIObjects.UIScreen fromScreen = UIObjects.UIScreen.Main)
	{
		m_initInventoryId = inventoryId;
		m_fromScreen = fromScreen;

		// Go to the specific shop by goods id
		UIObjects.UIScreen shopType = UIObjects.UIScreen.ShopStemGel;//由于商店UI不完整，暂时强制显示干细胞商店
		// When the goods are not found, the ShopStemGel screen is kept.
		GoodsPrototype goods = ShopMgr.Instance.FindGoods(inventoryId);
		if (goods != null)
		{
			shopType = ShopIdToShopType(goods.shopId);
		}

		TUIScreenMgr.Instance.CloseAllScreens(true);
		TUIScreenMgr.Instance.SwitchScreen(shopType, false);
	}

	/// <summary>
	/// Ids 1 to 4 map to the four shop screens, and any other id falls back to ShopStemGel, so id 7
	/// round-trips through ShopTypeToShopId to 1.
	/// </summary>
	public static UIObjects.UIScreen ShopIdToShopType(int shopId)
	{
		UIObjects.UIScreen shopType = UIObjects.UIScreen.ShopStemGel;
		switch (shopId)
		{
			case 1:
				shopType = UIObjects.UIScreen.ShopStemGel;
				break;
			case 2:
				shopType = UIObjects.UIScreen.ShopBoosts;
				break;
			case 3:
				shopType = UIObjects.UIScreen.ShopCurrency;
				break;
			case 4:
				shopType = UIObjects.UIScreen.ShopOthers;
				break;
		}
		return shopType;
	}

	public static int ShopTypeToShopId(UIObjects.UIScreen shopType)
	{
		int shopId = 1;
		switch (shopType)
		{
			case UIObjects.UIScreen.ShopStemGel:
				shopId = 1;
				break;
			case UIObjects.UIScreen.ShopBoosts:
				shopId = 2;
				break;
			case UIObjects.UIScreen.ShopCurrency:
				shopId = 3;
				break;
			case UIObjects.UIScreen.ShopOthers:
				shopId = 4;
				break;
		}
		return shopId;
	}

	void OnEnable()
	{
		isShown = true;
		AddEventListeners();

		TUIScreenMgr.Instance.CurrentFocusMgr.Clear();

		// The flag overrides the recorded source with Main and is cleared, so it applies only to
		// this opening.
		if (ButtonSwitchToNavigationScreen.normal)
		{
			m_fromScreen = UIObjects.UIScreen.Main;
			ButtonSwitchToNavigationScreen.normal = false;
		}

		SetBackToScreen(m_fromScreen);
		InitUIGoodsSet(ShopMgr.Instance);
		InitUIScrollBar();

		// Locating happens 0.05 s later in LateInit; Refresh runs now and again after locating.
		Invoke("LateInit", 0.05f);

		Refresh();

		SendGpShopEntryCount();
	}

	private void SendGpShopEntryCount()
	{
		GpShopEntryCountReq req = new GpShopEntryCountReq();
		req.entry_count = 1;

		MessageBody body = new MessageBody();
		body.gp_shop_entrycount_req = req;
		NetworkClient.RequestServer(MessageId.GP_SHOP_ENTRYCOUNT_REQ, body, BusyIndicator.Mode.Blocked);
	}

	private void LateInit()
	{
		LocateAt(m_initInventoryId);
		Refresh();
	}

	/// <summary>
	/// The query is sent one second later and reads paymentId when it fires, so two calls within
	/// that second both send the latest id.
	/// </summary>
	public void SendPaymentReqAgain(int id)
	{
		this.paymentId = id;
		Invoke("WaitSend", 1.0f);
	}

	private void WaitSend()
	{
		PaymentMessage.SendPaymentQueryReq(paymentId);
	}

	private void SetBackToScreen(UIObjects.UIScreen backToScreen)
	{
		// Modify BackBtn
		UIObjects.UIScreen screen = TUIScreenMgr.Instance.CurrentNavigationBarScreen;
		NavigationBar bar = TUIScreenMgr.Instance.GetNavigationBarComponent(screen);
		bar.m_btnBack.toScreen = backToScreen;
	}

	private void InitUIGoodsSet(ShopMgr shop)
	{
		List<GoodsPrototype> goodsList = null;

		goodsList = shop.GetGoodsList(m_shopId);
		goodsList = ShopMgr.Filter(goodsList, GoodsTag.HIDDEN);

		m_uiGoodsSet.Init(goodsList);

		int cnt = m_uiGoodsSet.Count;
		// The state label is shown only when no goods are listed.
		bool success = cnt > 0 ? false : true;
		m_uiState.gameObject.SetActive(success);

		if (m_uiArrows != null)
		{
			m_uiArrows.Refresh();
		}
	}

	private void InitUIScrollBar()
	{
		int halfViewCapacity = m_uiMover.viewCapacity;
		int cnt = m_uiGoodsSet.Count;

		// The scroll bar appears only when there are more goods than viewCapacity; for example, a
		// capacity of 4 hides it for 4 goods and shows it for 5.
		bool success = cnt > halfViewCapacity ? true : false;
		m_uiScrollBar.SetActive(success);
	}

	private UIGoods LocateAt(int inventoryId)
	{
		return m_uiGoodsSet.LocateAt(inventoryId, 0, 0, 0);
	}

	void OnDisable()
	{
		isShown = false;

		RemoveEventListeners();

		CleanDatas();
	}

	private void CleanDatas()
	{
		// With the id back at 0, the next opening without Enter focuses the first item, since
		// FindById rejects ids of zero or less.
		m_initInventoryId = 0;
	}

	private void AddEventListeners()
	{
		PlayerDataMgr.Instance.onItemPurchased += OnItemPurchased;
		m_uiGoodsSet.OnItemSelected += OnItemSelected;

		if (m_uiArrows != null)
		{
			m_uiArrows.OnPrevArrowClicked += OnPrevArrowClicked;
			m_uiArrows.OnNextArrowClicked += OnNextArrowClicked;
		}
	}

	private void RemoveEventListeners()
	{
		PlayerDataMgr.Instance.onItemPurchased -= OnItemPurchased;
		m_uiGoodsSet.OnItemSelected -= OnItemSelected;

		if (m_uiArrows != null)
		{
			m_uiArrows.OnPrevArrowClicked -= OnPrevArrowClicked;
			m_uiArrows.OnNextArrowClicked -= OnNextArrowClicked;
		}
	}

	private void OnPrevArrowClicked()
	{
		ControllerMgr.Instance.currentTarget.PreviousElement();
	}

	private void OnNextArrowClicked()
	{
		ControllerMgr.Instance.currentTarget.NextElement();
	}

	public void Refresh()
	{
		m_uiGoodsSet.Refresh();
	}

	private void OnItemSelected(TUIItem prevItem, TUIItem curItem)
	{
		UIInventory uiInventory = curItem as UIInventory;
		if (uiInventory == null)
		{
			return;
		}
		else if (!uiInventory.HasInventory())
		{
			return;
		}
	}

	private void OnItemPurchased(int tid, InventoryItem item, ErrorCode errorCode, ItemPurchasedEventArgs args)
	{
		if (errorCode == ErrorCode.SUCCESS)
		{


			if (Debug.isDebugBuild)
			{
				if (item == null)
				{
					CLog.Log("Use on purchase item purchase succeed");
				}
				else
				{
					CLog.Log("Purchase succeed: " + item.Prototype.LocalizedName);
				}
			}

			Refresh();

			//随机处理新气泡提示
			m_buyCount %= 3;
			int ind = m_buyCount + 1;
			string paopao = "Item_Buy_Succeed" + ind;
			string purchaseSuccessName = Localization.Localize(paopao);
			ItemPrototype itemPrototype = ItemMgr.Instance.Get(tid);
			// The reminder is skipped when ItemMgr does not know the item id.
			if (itemPrototype != null)
			{
				MessageBox.ShowReminder(itemPrototype.LocalizedNameWithColor, purchaseSuccessName, itemPrototype.icon);
			}
			m_buyCount++;

		}
		else if (errorCode == ErrorCode.GP_ITEM_INVENTORY_FULL)
		{
			MessageBox.Show(Localization.Localize("Item_Buy_Fail_BagIsFull"));
		}
		else
		{
			MessageBox.Show(Localization.Localize("Error_Data_Not_Same"));
		}

	}

	/// <summary>
	/// Declining returns to the main menu; accepting opens the shop holding the crystal package
	/// item, with Main as the back target.
	/// </summary>
	public static void LackMoneyMessageCallBack(bool yesOrNo)
	{
		if (yesOrNo == false)
		{
			TUIScreenMgr.ReturnToMainMenu();
		}
		else
		{
			UIScreenShop.Enter(ConstValue.ITEM_CRYSTAL_PACKAGE_1, UIObjects.UIScreen.Main);
		}
	}
}
