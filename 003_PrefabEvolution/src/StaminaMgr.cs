/*
 * Singleton that shows the player's gel count and sends the server request to use some of it. The
 * count label refreshes each time the object is enabled. RequestSever stores fightNow, then sends
 * a blocking GP_TANK_USE_REQ with the amount and the character id.
 */
using com.belnera.smash.proto;
using UnityEngine;

public class StaminaMgr : MonoBehaviour 
{
    private bool m_fightNow;
    private static StaminaMgr m_instance;

    public static StaminaMgr Instance
    {
        get { return m_instance; }
    }

    public int PurchaseCount { get { return 10; } }

    public UILabel countLabel;
	// Use this for initialization
	void Awake ()
	{
	    m_instance = this;
	}

    void OnEnable()
    {
        countLabel.text = PlayerDataMgr.Instance.StemGel.ToString();
    }

    public void RequestSever(int consume, int id, bool fightNow)
    {
        m_fightNow = fightNow;
        MessageBody msgBody = new MessageBody();
        GpTankUseReq req = new GpTankUseReq();
        req.consume = consume;
        req.character_id = id;
        msgBody.gp_tank_use_req = req;
        NetworkClient.RequestServer(MessageId.GP_TANK_USE_REQ, msgBody, BusyIndicator.Mode.Blocked, 1, 15f, false);
    }
}
