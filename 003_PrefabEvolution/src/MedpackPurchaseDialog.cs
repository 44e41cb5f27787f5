/*
 * Drives one side of the medpack purchase dialog and handles buying with soft or hard currency.
 * Each frame, the side selected by type re-reads the needed medpack count and balance, then
 * rewrites the name, description and price labels and marks an unaffordable price. The
 * hard-currency side rounds the count up to a multiple of 5. The consume methods check the
 * balance, call StartFight, then try BuyItem and show an error message when it fails.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class MedpackPurchaseDialog : MonoBehaviour 
{
    public enum ConsumeType
    {
        SoftCurrencyConsume,
        HardCurrencyConsume
    }
	
	public ConsumeType type;
	
	private UILabel countLabel;
	private UILabel descriptionLabel;
	private UILabel priceLabel;
	
	private UISprite m_sprite;
	private UILabel m_label;
	private TUIKey m_key;
	private BoxCollider m_collider;
	
	private ItemPrototype m_prototype;
	
	void Awake()
	{
		countLabel = transform.Find("PartCommon/Contents/Name").GetComponent<UILabel>();
		descriptionLabel = transform.Find("PartCommon/Contents/Description").GetComponent<UILabel>();
		priceLabel = transform.Find("PartMenu/Price/Count").GetComponent<UILabel>();
		
		m_sprite = transform.FindChild("PartMenu/BtnBuy/Background").GetComponent<UISprite>();
		m_label = transform.FindChild("PartMenu/BtnBuy/Label").GetComponent<UILabel>();
		m_collider = transform.FindChild("PartMenu/BtnBuy").GetComponent<BoxCollider>();
		m_key = transform.FindChild("PartMenu/BtnBuy").GetComponent<TUIKey>();

		// m_prototype stays null on a bad config; the consume methods check for this and return
		// early.
		m_prototype = ItemMgr.Instance.Get(ConstValue.ITEM_MEDPACK_1);
		if (m_prototype == null)
		{
			CLog.LogWarning("item " + ConstValue.ITEM_MEDPACK_1 + " config is wrong");
		}
		
	}
	
	void Update()
	{
		if (type == ConsumeType.SoftCurrencyConsume)
			RefreshLeft();
		else
			RefreshRight();
	}
	
	private void RefreshLeft()
	{
		int needCount = HealingMgr.Instance.NeedCount;
			
		int soft = PlayerDataMgr.Instance.SoftCurrency;
		
		countLabel.text = string.Format(Localization.Localize("Dialog_MedPackName"), needCount);
		// The description amount is 100 per medpack, so 3 medpacks show 300.
		descriptionLabel.text = string.Format(Localization.Localize("Dialog_MedPackDescription"), needCount * 100);
		
		priceLabel.text = (m_prototype.buyPriceCrystals * needCount).ToString();
		
		// When soft currency is short, the price turns red and the buy button's background and
		// label dim to 0.4 alpha.
		if (soft < m_prototype.buyPriceCrystals * needCount)
		{
			priceLabel.color = Color.red;
			m_sprite.alpha = 0.4f;
			m_label.alpha = 0.4f;
		}
		else
		{
			priceLabel.color = Color.white;
			m_sprite.alpha = 1.0f;
			m_label.alpha = 1.0f;
		}
	}
	
	private void RefreshRight()
	{
		// The hard-currency price uses the rounded count, for example 7 needed is priced as 10.
		int needCount = ModifyCount(HealingMgr.Instance.NeedCount);
		
		int hard = PlayerDataMgr.Instance.HardCurrency;
		
		countLabel.text = string.Format(Localization.Localize("Dialog_MedPackName"), needCount);
		descriptionLabel.text = string.Format(Localization.Localize("Dialog_MedPackDescription"), needCount * 100);
		
		priceLabel.text = (m_prototype.buyPriceCredits * needCount).ToString();
		
		if (hard < m_prototype.buyPriceCredits * needCount)
		{
			priceLabel.color = Color.red;
		}
		else
		{
			priceLabel.color = Color.white;
		}
	}
	
	/// <summary>
	/// Rounds up to the next multiple of 5: 7 becomes 10, 10 stays 10 and 0 stays 0.
	/// </summary>
	private int ModifyCount(int count)
	{
		while (count % 5 != 0)
		{
			count += 1;
		}
		
		return count;
	}
	
	private void ConsumeBySoft()
	{
		if (m_prototype == null)
			return;
		
		int soft = PlayerDataMgr.Instance.SoftCurrency;
		int count = HealingMgr.Instance.NeedCount;
		
		if ( soft < m_prototype.buyPriceCrystals * count )
		{
			ButtonBuy.CheckIAPEnableValPop();
			return;
		}
		
		ControllerMgr.SetKeyFilterExcludeAll();
			
		StartFight(count);
		CheckSoftCurrency(count);
		
		// Re-reads NeedCount rather than reusing count.
		if (!PlayerDataMgr.Instance.BuyItem(ConstValue.ITEM_MEDPACK_1, HealingMgr.Instance.NeedCount, ResourceType.SOFT_CURRENCY))
		{
            MessageBox.Show(Localization.Localize("Item_Buy_InvalidState"));			
			return;
		}
	}
	
	private void ConsumeByHard()
	{
		if (m_prototype == null)
			return;
		
		int count = ModifyCount(HealingMgr.Instance.NeedCount);
		
		StartFight(count);
		
		// Input is filtered only when the balance covers the purchase; otherwise CheckHardCurrency
		// shows the lack-of-crystals prompt.
		if (CheckHardCurrency(count))
			ControllerMgr.SetKeyFilterExcludeAll();
		
		if (!PlayerDataMgr.Instance.BuyItem(ConstValue.ITEM_MEDPACK_1, count, ResourceType.HARD_CURRENCY))
		{
            MessageBox.Show(Localization.Localize("Item_Buy_InvalidState"));
			return;
		}
	}
	
	private void CheckSoftCurrency(int count)
	{
		int soft = PlayerDataMgr.Instance.SoftCurrency;
		
		if (soft < m_prototype.buyPriceCrystals * count)
		{
			UIScreenShop.Enter(ConstValue.ITEM_CREDIT_PACKAGE_1, UIObjects.UIScreen.OpponentSelection);
		}
	}

	private bool CheckHardCurrency(int count)
	{
        int hard = PlayerDataMgr.Instance.HardCurrency;
		
        if ( hard < m_prototype.buyPriceCredits * count )
        {
            MessageBox.Prompt(Localization.Localize("LackCrystals_Message"), UIScreenShop.LackMoneyMessageCallBack);
            return false;
        }
        
		return true;
	}
	
	private void StartFight(int needCount)
	{
		// Only a need of zero or fewer medpacks starts the fight directly.
		if (needCount <= 0)
		{
			ButtonStartFight.instance.StartFight();
		}
	}
	
}
