/*
 * The game's side of GARRELIN's payment. GARRELIN's payment plug-in is not part of this
 * build, so no purchase can be handed to it and no prices are known. The game server's answer
 * to an order check (GP_GARRELIN_PURCHASE_RSP) comes in through HandleGARRELINPurchaseRSP, which
 * credits the crystals it answers.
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
                // Named after the class: payment plug-ins answer a GameObject by name.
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

    public bool DoPayment(int tid)
    {
        m_error = Localization.Localize("Item_Buy_Fail_IAPDisable");
        return false;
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
