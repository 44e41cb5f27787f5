/*
 * The game's side of Amazon's in-app purchasing. Amazon's store plug-in is not part of this
 * build, so no purchase can be handed to a store and no store prices are known. The game server's
 * answer to a receipt check (GP_AMAZON_PURCHASE_RSP) comes in through HandleAmazonPurchaseRSP,
 * which credits the crystals it answers.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class AmazonClientIAPManager : MonoBehaviour, IPaymentService
{
    private static AmazonClientIAPManager s_instance;
    private string m_error;

    public static AmazonClientIAPManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                // Named after the class: store plug-ins answer a GameObject by name.
                GameObject go = new GameObject(typeof(AmazonClientIAPManager).Name);
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<AmazonClientIAPManager>();
            }
            return s_instance;
        }
    }

    void Awake()
    {
        s_instance = this;
    }

    public string Error
    {
        get { return m_error; }
    }

    public bool DoPayment(int tid)
    {
        m_error = Localization.Localize("Item_Buy_Fail_IAPDisable");
        return false;
    }

    /// <summary>
    /// Prices come from the store's product data, which no store answers here: 0, unknown.
    /// </summary>
    public int GetPrice(int tid)
    {
        return 0;
    }

    public void Fini()
    {
        if (s_instance == this)
        {
            s_instance = null;
        }
        Destroy(gameObject);
    }

    public void HandleAmazonPurchaseRSP(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.gp_amazon_purchase_rsp == null)
        {
            MessageBox.Show(Localization.Localize("Item_Buy_Fail_IAPError"));
            return;
        }

        GpAmazonPurchaseRsp rsp = msg.body.gp_amazon_purchase_rsp;
        CLog.Log("Amazon purchase credited " + rsp.crystal + " crystals");
        if (rsp.totalCrystalSpecified)
        {
            PlayerDataMgr.Instance.SoftCurrency = rsp.totalCrystal;
        }
    }
}
