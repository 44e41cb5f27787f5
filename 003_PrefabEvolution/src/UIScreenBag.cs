/*
 * Runs the bag screen: the slot grid, the locked-row widget, the money display, the item details
 * and the arrow navigation. Enter stores an inventory id before the screen opens. OnEnable marks
 * the screen shown, subscribes to inventory and UI events, and builds the UI: it sizes the grid to
 * the inventory limit, prepares one locked row if any rows are locked, binds all items sorted,
 * clears focus, locates the stored id and refreshes. Use, sell and fake-sell events rebind the
 * whole bag and update the details panel. UnlockedInventorySlot checks crystals and sends the
 * unlock request, and HandleUnlockedInventory refreshes money and forwards the result. OnDisable
 * unsubscribes and forgets the stored id.
 */
using ItemCategory = com.belnera.smash.proto.ItemCategory;
using UnityEngine;
using com.belnera.smash.proto;

public class UIScreenBag : MonoBehaviour
{

    public UIInventorySet m_uiInventories;
    public UIInventoryLockedSet uiInventoryLocked;


    public UIMoneys m_uiMoneys;
    public InventoryInfo inventoryInfo;
    public UIArrows m_uiArrows;

    public delegate void InventorySlotUnlockedHandle(bool success);
    /// <summary>
    /// Static, so listeners outlive any single screen instance and must remove themselves.
    /// </summary>
    public static event InventorySlotUnlockedHandle onInventorySlotUnlock;

    /// <summary>
    /// True from OnEnable until OnDisable.
    /// </summary>
    public static bool isShown;

    /// <summary>
    /// Static so that Enter can store the id before the screen is enabled. It is used on enable and
    /// reset on disable. Zero makes LocateAt fall back to the first item.
    /// </summary>
    private static int m_initInventoryId = 0; // 需要定位的inventoryId

    private static UIScreenBag m_instance = null;

    void Awake()
    {
        // Instance is set in Awake and never cleared.
        m_instance = this;
    }
    public static UIScreenBag Instance
    {
        get { return m_instance; }
    }

 

    public static void Enter(int inventoryId)
    {
        m_initInventoryId = inventoryId;
    }

    void OnEnable()
    {
        isShown = true;
        AddEventListeners();

        SetInventoryUI(true);
    }

    public void SetInventoryUI(bool reLocate)
    {
        int inventorySlotCount = PlayerDataMgr.Instance.Inventory.Limit;
        int lockedRowCount = InventorySlotCfg.Instance.GetlockedSlotRowsCount();

        m_uiInventories.Init(inventorySlotCount);
        if (lockedRowCount > 0)
        {
            // The locked widget is always given one row, whatever the number of locked rows.
            uiInventoryLocked.Init(1);
            uiInventoryLocked.Refresh();
        }
        // Binds every category, sorted.
        m_uiInventories.SetModel(PlayerDataMgr.Instance.Inventory, ItemCategory.CATEGORY_COUNT , true);

        TUIScreenMgr.Instance.CurrentFocusMgr.Clear();
        // Passing false keeps the current position and skips locating the stored id.
        if (reLocate)
        {
            LocateAt(m_initInventoryId);
        }

        Refresh();
    }

    private UIInventory LocateAt(int inventoryId)
    {
        UIInventory inventory = m_uiInventories.LocateAt(inventoryId, 0, 0, 0);

        return inventory;
    }


    void OnDisable()
    {
        isShown = false;
        RemoveEventListeners();
        CleanDatas();
    }

    private void AddEventListeners()
    {
        PlayerDataMgr.Instance.Inventory.onItemUsed += OnItemUsed;
        PlayerDataMgr.Instance.Inventory.onItemSelled += OnItemSelled;
        PlayerDataMgr.Instance.Inventory.onItemFakeSelled += OnItemFakeSelled;

        // Every subscription here has a matching removal in RemoveEventListeners, and the two must
        // be kept in step.
        m_uiInventories.OnItemSelected += inventoryInfo.OnItemSelectedChanged;
        m_uiArrows.OnPrevArrowClicked += OnPrevArrowClicked;
        m_uiArrows.OnNextArrowClicked += OnNextArrowClicked;
    }

    private void RemoveEventListeners()
    {
        PlayerDataMgr.Instance.Inventory.onItemUsed -= OnItemUsed;
        PlayerDataMgr.Instance.Inventory.onItemSelled -= OnItemSelled;
        PlayerDataMgr.Instance.Inventory.onItemFakeSelled -= OnItemFakeSelled;

        m_uiInventories.OnItemSelected -= inventoryInfo.OnItemSelectedChanged;
        m_uiArrows.OnPrevArrowClicked -= OnPrevArrowClicked;
        m_uiArrows.OnNextArrowClicked -= OnNextArrowClicked;
    }

    private void OnPrevArrowClicked()
    {
        // The arrows move focus within whatever ControllerMgr currently targets.
        ControllerMgr.Instance.currentTarget.PreviousElement();
    }

    private void OnNextArrowClicked()
    {
        ControllerMgr.Instance.currentTarget.NextElement();
    }

    private void CleanDatas()
    {
        // The stored id is reset so that a later open without Enter starts at the first item.
        m_initInventoryId = 0;
    }

    public void Reponsition()
    {
        m_uiInventories.Reposition();
    }

    public void Refresh()
    {
        m_uiInventories.Refresh();
    }


    private void OnItemUsed(InventoryItem item, int useItemCount)
    {
        RefreshBag(item);
    }

    private void OnItemPurchased(InventoryItem item)
    {
        RefreshBag(item);
    }

    private void OnItemSelled(InventoryItem item, int sellItemCount)
    {
        RefreshBag(item);
    }

    private void OnItemFakeSelled(InventoryItem item, int sellItemCount)
    {
        RefreshBag(item);
    }

    private void RefreshBag(InventoryItem item)
    {
        // The whole bag is rebound sorted rather than just the changed item, then the details show
        // the currently focused slot.
        m_uiInventories.SetModel(PlayerDataMgr.Instance.Inventory, ItemCategory.CATEGORY_COUNT, true);
        var uiInventory = m_uiInventories.GetCurrentItem() as UIInventory;
        inventoryInfo.ShowContent(uiInventory);

        Refresh();
    }

    public void HandleUnlockedInventory(bool success)
    {
        if (success)
        {
            m_uiMoneys.Refresh();
        }

        if(onInventorySlotUnlock != null)
            onInventorySlotUnlock(success);
           
    }

    public void UnlockedInventorySlot(InventorySlotCfg.InventorySlotPrototype unlockedSlotPrototype)
    {
        // Fails only when the crystals are strictly fewer than the cost, so an exact balance
        // passes. Failure prompts the player and reports false.
        if (PlayerDataMgr.Instance.SoftCurrency < unlockedSlotPrototype.unlockedCrystals)
        {
            MessageBox.Prompt(Localization.Localize("LackCrystals_Message"), UIScreenShop.LackMoneyMessageCallBack);
            HandleUnlockedInventory(false);
            return;
        }
        GpBagUnlockReq gpBagUnlockReq = new GpBagUnlockReq();
        gpBagUnlockReq.bagId = unlockedSlotPrototype.lockedId;

        MessageBody body = new MessageBody ();
        body.gpBagUnlockReq = gpBagUnlockReq;

        // On this path the method does not call HandleUnlockedInventory, so onInventorySlotUnlock
        // listeners hear nothing until HandleUnlockedInventory is invoked.
        NetworkClient.RequestServer(MessageId.GP_BAG_UNLOCK_REQ, body, BusyIndicator.Mode.Blocked, 1, 15, false);
    }


}
