/*
 * The game's side of GARRELIN's payment. The payment plug-in (StoreBilling) sells the product;
 * its order goes to the game server for checking (GP_GARRELIN_PURCHASE_REQ), and the server's
 * answer comes in through HandleGARRELINPurchaseRSP, which credits the crystals it answers. No
 * prices are known.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class GARRELINClientIAPManager : MonoBehaviour, IPaymentService
{
    private static GARRELINClientIAPManager s_instance;
    private string m_error;

    public static GARRELINClientIAPManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject go = new GameObject(typeof(GARRELINClientIAPManager).Name);
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<GARRELINClientIAPManager>();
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
            CLog.Log("GARRELIN purchase of " + sku + " failed: " + reason);
            m_error = Localization.Localize("Item_Buy_Fail_IAPError");
        });
        return started;
    }

    /// <summary>
    /// Prices come from the store's product data, which no payment plug-in answers here: 0, unknown.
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
        GpGARRELINPurchaseReq req = new GpGARRELINPurchaseReq();
        req.orderID = receipt;
        req.ItemID = sku;

        MessageBody body = new MessageBody();
        body.gp_garrelin_purchase_req = req;
        NetworkClient.RequestServer(MessageId.GP_GARRELIN_PURCHASE_REQ, body, BusyIndicator.Mode.Blocked);
    }

    public void HandleGARRELINPurchaseRSP(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.gp_garrelin_purchase_rsp == null)
        {
            MessageBox.Show(Localization.Localize("Item_Buy_Fail_IAPError"));
            return;
        }

        GpGARRELINPurchaseRsp rsp = msg.body.gp_garrelin_purchase_rsp;
        CLog.Log("GARRELIN purchase credited " + rsp.crystal + " crystals");
        if (rsp.totalCrystalSpecified)
        {
            PlayerDataMgr.Instance.SoftCurrency = rsp.totalCrystal;
        }
    }
}
