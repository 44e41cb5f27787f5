/*
 * Asks the game server how a payment stands (PAYMENT_QUERY_REQ). The store tells the server, not
 * the client, whether it was paid: while the server still waits the shop asks again a second
 * later; a paid payment brings the updated user data.
 */
using com.belnera.smash.proto;

public class PaymentMessage
{
    public static void SendPaymentQueryReq(int id)
    {
        PaymentQueryReq req = new PaymentQueryReq();
        req.id = id;

        MessageBody body = new MessageBody();
        body.payment_query_req = req;
        NetworkClient.RequestServer(MessageId.PAYMENT_QUERY_REQ, body, BusyIndicator.Mode.Blocked);
    }

    public static void HandlePaymentQueryRsp(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.payment_query_rsp == null)
        {
            MessageBox.Show(Localization.Localize("Item_Buy_Fail_IAPError"));
            return;
        }

        PaymentQueryRsp rsp = msg.body.payment_query_rsp;
        switch (rsp.state)
        {
            case PaymentState.PAYMENT_PROCESSING:
                if (UIScreenShop.isShown && UIScreenShop.Instance != null)
                {
                    UIScreenShop.Instance.SendPaymentReqAgain(rsp.id);
                }
                break;
            case PaymentState.PAYMENT_SUCCESS:
                if (rsp.user_data != null)
                {
                    PlayerDataMgr.Instance.Set(rsp.user_data, null);
                }
                break;
            case PaymentState.PAYMENT_FAILURE:
                MessageBox.Show(Localization.Localize("Item_Buy_Fail_IAPError"));
                break;
        }
    }
}
