/*
 * Drives one purchase button for a single goods entry. Assigning Goods computes and caches the
 * price and currency type, and maps the currency to a controller button on the attached TUIKey.
 * Refresh draws those cached values and sets focus and clickability from the selection state.
 * OnBuy checks inventory space, funds and limits, then hands the purchase to PurchaseMgr for real
 * money or to PlayerDataMgr.BuyItem otherwise. The GameObject needs a BoxCollider and a TUIKey,
 * which are fetched without null checks.
 */
#region Using Statements
using System;
using UnityEngine;
using com.belnera.smash.proto;
#endregion

public class ButtonBuy : MonoBehaviour
{
    public UILabel m_uiBuyPrice;
    public UISprite m_uiBuyType;
    public UISprite m_uiBackground;
	public UILabel m_label;
	public UILabel m_coming;

    private GoodsPrototype m_goodsPrototype;
    private int m_buyPrice;                                  // 购买所需钱
    /// <summary>
    /// Cached currency type from the last non-null Goods assignment; together with m_buyPrice it is
    /// what Refresh displays.
    /// </summary>
    private ResourceType m_buyType;

    public GoodsPrototype Goods
    {
        get { return m_goodsPrototype; }
        set
        {
            m_goodsPrototype = value;
            // A null assignment stores null but keeps the previous m_buyPrice and m_buyType, and
            // Refresh then hides the button instead of drawing them.
            if (m_goodsPrototype == null)
            {
                return;
            }

            CalculateBuyParams(m_goodsPrototype, out m_buyPrice, out m_buyType);
            UpdateKey(m_buyType);
        }
    }

    private void Start()
    {
    }

    public void Refresh(bool isSelected)
    {
        if (Goods == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        m_uiBuyPrice.text = string.Empty + m_buyPrice;
        m_uiBuyType.spriteName = GetSpriteNameOfBuyType(m_buyType);
        m_uiBackground.spriteName = isSelected ? "root_screen_button_selected" : "root_screen_button_unselect";

        // collider and focus
        BoxCollider boxCollider = GetComponent<BoxCollider>();
        boxCollider.enabled = isSelected;

        TUIKey keyCom = GetComponent<TUIKey>();
        keyCom.OnFocus(isSelected);


		// This block runs after collider and focus were set from isSelected so that it overrides
		// them for real-money goods while IAP is off. It hides price and icon, halves the
		// background alpha and swaps the optional m_label for the optional m_coming label.
		bool IAPEnable = GameCore.Config.configCache.GetBool("IAPEnable", false);
		if (m_buyType == ResourceType.REAL_CURRENCY && !IAPEnable)
		{
			m_uiBuyPrice.gameObject.SetActive(false);
			m_uiBuyType.gameObject.SetActive(false);
			m_uiBackground.alpha = 0.5f;
			if (m_label != null)
			{
				m_label.gameObject.SetActive(false);
			}
			if (m_coming != null)
			{
				m_coming.gameObject.SetActive(true);
			}
			
			keyCom.OnFocus(false);
			boxCollider.enabled = false;
		}
    }

    private void UpdateKey(ResourceType buyType)
    {
        TUIKey keyCom = GetComponent<TUIKey>();
        keyCom.Button = GetControllerButtonTypeForBuyType(buyType);
    }

    /// <summary>
    /// For REAL_CURRENCY the store price is used with no stack multiplication. Any other type
    /// starts from buyPriceCredits, replaced by buyPriceCrystals for SOFT_CURRENCY, and is then
    /// multiplied by stack. For example, SOFT_CURRENCY with 50 crystals and a stack of 3 gives 150.
    /// </summary>
    private static void CalculateBuyParams(GoodsPrototype goods, out int buyPrice, out ResourceType buyType)
    {
        buyType = goods.buyResType;
        if (buyType == ResourceType.REAL_CURRENCY)
        {
            buyPrice = GetBuyPriceForRealCurrency(goods);
        }
        else
        {
            ItemPrototype item = goods.GetItemPrototype();

            buyPrice = item.buyPriceCredits;
            if (buyType == ResourceType.SOFT_CURRENCY)
            {
                buyPrice = item.buyPriceCrystals;
            }

            // 价格等于单价×商品的数量
            buyPrice = buyPrice * goods.stack;
        }
    }

    private static string GetSpriteNameOfBuyType(ResourceType buyType)
    {
        switch (buyType)
        {
            case ResourceType.HARD_CURRENCY: return "currency_icon_galaxycredit";
            case ResourceType.SOFT_CURRENCY: return "currency_icon_crystal";
            case ResourceType.REAL_CURRENCY: return "currency_real_ch";
            default: CLog.LogWarning("buy type icon config is error"); return null;
        }
    }

    private static int GetBuyPriceForRealCurrency(GoodsPrototype goods)
    {
        // With no purchase service the price is 0. Otherwise the service price is divided by 10 in
        // integer arithmetic, so both 600 and 605 give 60.
        if (PurchaseMgr.CurrentService != null)
            return PurchaseMgr.CurrentService.GetPrice(goods.tid) / 10;
        else
            return 0;
    }

    // 逻辑输入，控制器映射
    private static ControllerButtonType GetControllerButtonTypeForBuyType(ResourceType buyType)
    {
        // SOFT_CURRENCY maps to X; every other type keeps the default A.
        ControllerButtonType tempButtonType = ControllerButtonType.A;
        switch (buyType)
        {

            case ResourceType.SOFT_CURRENCY:
                tempButtonType = ControllerButtonType.X;
                break;

            case ResourceType.HARD_CURRENCY:
                tempButtonType = ControllerButtonType.A;
                break;

            case ResourceType.REAL_CURRENCY:
                tempButtonType = ControllerButtonType.A;
                break;
        }
        return tempButtonType;
    }

    /// <summary>
    /// Checks run in a fixed order, and the first failure ends the purchase. The order is: missing
    /// goods or item, full inventory, real-money handling, too little hard or soft currency, a
    /// non-positive stack, the gel cap for three tids, and finally BuyItem's result.
    /// </summary>
    protected void OnBuy()
    {
        if (Goods == null)
        {
            return;
        }

        ItemPrototype item = Goods.GetItemPrototype();
        if (item == null)
        {
            return;
        }

        // A full inventory blocks the purchase unless useOnPurchase equals exactly "TRUE", which
        // is case-sensitive.
        if (PlayerDataMgr.Instance.Inventory.IsFull() && !item.useOnPurchase.Equals("TRUE"))
        {
            MessageBox.Show(Localization.Localize("Item_Buy_Fail_BagIsFull"));
            return;
        }

        int buyPrice;
        ResourceType buyType;
        // The price is recomputed from the current Goods instead of the cached fields, so a
        // buyResType change made by UseCystalCallBack takes effect.
        CalculateBuyParams(Goods, out buyPrice, out buyType);

        int curCredits = PlayerDataMgr.Instance.SoftCurrency;
        int curCrystal = PlayerDataMgr.Instance.HardCurrency;

        if (buyType == ResourceType.REAL_CURRENCY)
        {
            bool IAPEnable = GameCore.Config.configCache.GetBool("IAPEnable", false);
            if (IAPEnable)
            {
                // Real-money goods never reach BuyItem. A failed purchase shows PurchaseMgr.Error,
                // or a generic message when that is empty.
                if (!PurchaseMgr.Purchase(Goods.tid))
                {
                    string error = PurchaseMgr.Error;
                    string txt = string.IsNullOrEmpty(error) ? Localization.Localize("Item_Buy_Fail_IAPError") : error;
                    MessageBox.Show(txt);
                }

                return;
            }
            
            string message = Localization.Localize("Item_Buy_Fail_IAPDisable");
            MessageBox.Show(message);
            return;
        }
        
        if (buyType == ResourceType.HARD_CURRENCY && curCrystal < buyPrice)
        {
            CheckIAPEnableValPop();
            return;
        }

        if (buyType == ResourceType.SOFT_CURRENCY && curCredits < buyPrice)
        {
            CheckIAPEnableValPop();
            return;
        }

        if (Goods.stack <= 0)
        {
            CLog.LogWarning("Goods number is invalid. name: " + item.LocalizedName + " stack: " + Goods.stack);
            return;
        }

        if (Goods.tid == 189 || Goods.tid == 191 || Goods.tid == 193)
        {
            // Example: StemGel 8, stack 3 and MaxStemGel 10 give 11 > 10, so the purchase is
            // refused; a total of exactly 10 passes.
            if (PlayerDataMgr.Instance.StemGel + Goods.stack > PlayerDataMgr.Instance.MaxStemGel)
            {
                MessageBox.Show(Localization.Localize("Item_Buy_Fail_MedpackOverLimit"));
                return;
            }
        }

        if (!PlayerDataMgr.Instance.BuyItem(Goods.tid, Goods.stack, buyType))
        {
            MessageBox.Show(Localization.Localize("Item_Buy_InvalidState"));
            return;
        }
    }

    #region event dispatch

    public static void LackCreditsCallBack(bool yesOrNo)
    {
    }

    public void UseCystalCallBack(bool yesOrNo)
    {
        if (!yesOrNo) 
        { 
            return;
        }

        // This changes the GoodsPrototype object itself, so every holder of that reference sees
        // hard currency during OnBuy. Afterwards it is set to SOFT_CURRENCY, whatever it was
        // before.
        Goods.buyResType = ResourceType.HARD_CURRENCY;
        OnBuy();
        Goods.buyResType = ResourceType.SOFT_CURRENCY;
    }

    public static void CheckIAPEnableValPop()
    {
        // 如果积分不够买晶石,会弹出提示，只可以返回
        MessageBox.Show(Localization.Localize("LackCredits_Message"));
    }

    #endregion
}
