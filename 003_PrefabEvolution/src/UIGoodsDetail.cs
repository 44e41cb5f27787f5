/*
 * Detail panel for one inventory item, reachable through a static Instance that the most recently
 * awakened panel overwrites. Show stores the item and activates the panel. Refresh fills name,
 * description, stack, icon and a price taken from the item's own buy prices. OnBuy repeats that
 * price calculation, checks the balance and calls PlayerDataMgr.BuyItem.
 */
#region Using Statements
using UnityEngine;
#endregion

public class UIGoodsDetail : MonoBehaviour
{
    public UILabel m_uiName;
    public UILabel m_uiDescription;
    public UISprite m_uiIcon;
    public UILabel m_uiStack;
    public UILabel m_uiBuyPrice;
    public UISprite m_uiBuyType;

    private static UIGoodsDetail m_instance;

    public static UIGoodsDetail Instance
    {
        get
        {
            return m_instance;
        }
    }

    private void Awake()
    {
        m_instance = this;
    }

    private InventoryItem m_inventory;

    public InventoryItem Inventory
    {
        get { return m_inventory; }
    }

    public void Show(InventoryItem inventory)
    {
        m_inventory = inventory;
        gameObject.SetActive(true);
        // If the panel was inactive, activating it already ran OnEnable and its Refresh; this call
        // covers a panel that was already active.
        Refresh();
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    void OnEnable()
    {
        Refresh();
    }

    void OnDisable()
    {
    }

    public void Refresh()
    {
        if (Inventory == null)
        {
            return;
        }
        ItemPrototype item = Inventory.Prototype;
        // name desc icon stack
        m_uiName.text = item.LocalizedNameWithColor;
        m_uiDescription.text = item.LocalizedDesc;
        m_uiStack.text = string.Empty + Inventory.Stack;
        bool stackVisible = Inventory.Stack > 1 ? true : false;
        m_uiStack.gameObject.SetActive(stackVisible);
        item.SetIcon(m_uiIcon);

        // price CishsType BuyButtons
        int buyPrice;
        com.belnera.smash.proto.ResourceType buyType;

        CalculateBuyParams(out buyPrice, out buyType);

        m_uiBuyPrice.text = string.Empty + buyPrice;
        m_uiBuyType.spriteName = buyType == com.belnera.smash.proto.ResourceType.SOFT_CURRENCY ? "currency_icon_crystal" : "currency_icon_galaxycredit";
    }

    /// <summary>
    /// Unlike ButtonBuy, the currency follows the prices. A positive buyPriceCredits means hard
    /// currency; otherwise buyPriceCrystals is used with soft currency. The result is multiplied by
    /// the stack, so 0 credits, 20 crystals and stack 4 give 80 soft.
    /// </summary>
    private void CalculateBuyParams(out int buyPrice, out com.belnera.smash.proto.ResourceType buyType)
    {
        buyPrice = Inventory.Prototype.buyPriceCredits;
        buyType = com.belnera.smash.proto.ResourceType.HARD_CURRENCY;
        if (Inventory.Prototype.buyPriceCredits <= 0)
        {
            buyPrice = Inventory.Prototype.buyPriceCrystals;
            buyType = com.belnera.smash.proto.ResourceType.SOFT_CURRENCY;
        }
        buyPrice = buyPrice * Inventory.Stack;
    }

    void OnBuy()
    {
        if (Inventory == null)
        {
            return;
        }
        ItemPrototype item = Inventory.Prototype;

        int buyPrice;
        com.belnera.smash.proto.ResourceType buyType;
        CalculateBuyParams(out buyPrice, out buyType);

        int curCredits = PlayerDataMgr.Instance.SoftCurrency;
        int curCrystal = PlayerDataMgr.Instance.HardCurrency;

        // A lack of hard currency shows its own message, while a lack of soft currency uses the
        // shared ButtonBuy popup.
        if (buyType == com.belnera.smash.proto.ResourceType.HARD_CURRENCY
            && curCrystal < buyPrice)
        {
            string message = Localization.Localize("Item_Buy_Fail_LackHardCurrency");
            MessageBox.Show(message);
            return;
        }

        if (buyType == com.belnera.smash.proto.ResourceType.SOFT_CURRENCY
            && curCredits < buyPrice)
        {
            ButtonBuy.CheckIAPEnableValPop();
            return;
        }

        if (Inventory.Stack <= 0)
        {
            CLog.LogWarning("Goods number is invalid. name: " + item.LocalizedName + " stack: " + Inventory.Stack);
            return;
        }
        bool ret = PlayerDataMgr.Instance.BuyItem(item.tid, Inventory.Stack, buyType);
        if (!ret)
        {
            MessageBox.Show(Localization.Localize("Item_Buy_InvalidState"));
            return;
        }
    }
}
