/*
 * The game's side of GARRELIN's payment: a paid order goes to the game server for checking
 * (GP_GARRELIN_PURCHASE_REQ), and the server's answer comes in through HandleGARRELINPurchaseRSP,
 * which credits the crystals it answers.
 */
using com.belnera.smash.proto;

public class GARRELINClientIAPManager : ClientIAPManager<GARRELINClientIAPManager>
{
    protected override void SendPurchaseReq(string receipt, string sku)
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
