/*
 * A lazily created singleton handles the free gift response. When the answer succeeded and carries
 * user data, it passes that data to PlayerDataMgr; an error code or a missing body only logs a
 * warning.
 */
using com.belnera.smash.proto;

/// <summary>
/// Applies the user data the server sends with a free gift.
/// </summary>
public class FreeGiftMgr
{
    private static FreeGiftMgr s_instance = null;

    private FreeGiftMgr()
    {
    }

    public static FreeGiftMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new FreeGiftMgr();
            }
            return s_instance;
        }
    }

    public void HandleFreeGiftRsp(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.gpFreeGiftRsp == null)
        {
            CLog.LogWarning("Free gift rsp error: " + msg.head.error_code);
            return;
        }
        UserData userData = msg.body.gpFreeGiftRsp.userData;
        // A successful answer that carries no user data changes nothing.
        if (userData != null)
        {
            PlayerDataMgr.Instance.Set(userData, null);
        }
    }
}
