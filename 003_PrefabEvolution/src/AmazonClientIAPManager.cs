/*
 * The game's side of Amazon's in-app purchasing. The store plug-in (StoreBilling) sells the
 * product; its receipt goes to the game server for checking (GP_AMAZON_PURCHASE_REQ), and the
 * server's answer comes in through HandleAmazonPurchaseRSP, which credits the crystals it answers.
 * No store prices are known.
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

    /// <summary>
    /// The store's product for the goods tid is the tid itself. A paid purchase is sent to the
    /// game server with its receipt; the crystals come with its answer.
    /// </summary>
    public bool DoPayment(int tid)
    {
        bool started = false;
        string sku = tid.ToString();
        StoreBilling.Purchase(sku, delegate(string receipt)
        {
            started = true;
            SendPurchaseReq(receipt, sku);
        }, delegate(string reason)
        {
            CLog.Log("Amazon purchase of " + sku + " failed: " + reason);
            m_error = Localization.Localize("Item_Buy_Fail_IAPError");
        });
        return started;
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

    private void SendPurchaseReq(string receipt, string sku)
    {
        GpAmazonPurchaseReq req = new GpAmazonPurchaseReq();
        req.userId = NetworkClient.Instance.UserId.ToString();
        req.recepit = receipt;
        req.sku = sku;

        MessageBody body = new MessageBody();
        body.gp_amazon_purchase_req = req;
        NetworkClient.RequestServer(MessageId.GP_AMAZON_PURCHASE_REQ, body, BusyIndicator.Mode.Blocked);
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
