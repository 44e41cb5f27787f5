/*
 * What the game's store wrappers share: one instance on its own GameObject, and the sale through
 * the store plug-in (StoreBilling). A paid purchase goes to the game server for checking in the
 * store's own message (SendPurchaseReq); the server's answer credits the crystals. Prices are the
 * store's.
 */
using UnityEngine;

public abstract class ClientIAPManager<T> : MonoBehaviour, IPaymentService where T : ClientIAPManager<T>
{
    private static T s_instance;
    private string m_error;

    public static T Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject go = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<T>();
            }
            return s_instance;
        }
    }

    void Awake()
    {
        s_instance = (T)this;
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
            CLog.Log(typeof(T).Name + ": purchase of " + sku + " failed: " + reason);
            m_error = Localization.Localize("Item_Buy_Fail_IAPError");
        });
        return started;
    }

    /// <summary>
    /// The store's price of the goods tid's product, in tenths of its currency.
    /// </summary>
    public int GetPrice(int tid)
    {
        return StoreBilling.GetPrice(tid.ToString());
    }

    public void Fini()
    {
        if (s_instance == this)
        {
            s_instance = null;
        }
        Destroy(gameObject);
    }

    protected abstract void SendPurchaseReq(string receipt, string sku);
}
