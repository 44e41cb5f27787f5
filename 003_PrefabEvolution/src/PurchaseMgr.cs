/*
 * Real-money purchases. The build name picks the payment service: "Amazon" buys through Amazon's
 * store, "GARRELIN" through GARRELIN's; other builds have none, so nothing can be bought with real
 * money and no price is known.
 */
public class PurchaseMgr
{
    private static IPaymentService s_currentService;

    public static IPaymentService CurrentService
    {
        get { return s_currentService; }
    }

    /// <summary>
    /// Why the last purchase could not start; null when the service gave no reason.
    /// </summary>
    public static string Error
    {
        get { return s_currentService == null ? null : s_currentService.Error; }
    }

    public static void Init()
    {
        if (s_currentService != null)
        {
            s_currentService.Fini();
            s_currentService = null;
        }

        switch (GameCore.BuildName)
        {
            case "Amazon":
                s_currentService = AmazonClientIAPManager.Instance;
                break;
            case "GARRELIN":
                s_currentService = GARRELINClientIAPManager.Instance;
                break;
        }
    }

    /// <summary>
    /// Starts paying for the goods tid; false when no purchase could start. The goods arrive only
    /// when the store's paid answer has gone through the game server.
    /// </summary>
    public static bool Purchase(int tid)
    {
        if (s_currentService == null)
        {
            return false;
        }
        return s_currentService.DoPayment(tid);
    }
}
