/*
 * The game's side of Amazon's in-app purchasing: a paid receipt goes to the game server for
 * checking (GP_AMAZON_PURCHASE_REQ), and the server's answer comes in through
 * HandleAmazonPurchaseRSP, which credits the crystals it answers.
 */
using com.belnera.smash.proto;

public class AmazonClientIAPManager : ClientIAPManager<AmazonClientIAPManager>
{
    protected override void SendPurchaseReq(string receipt, string sku)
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
