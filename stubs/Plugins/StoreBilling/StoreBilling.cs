// Stand-in for the store billing plug-ins under the game's payment wrappers (Amazon's in-app
// purchasing, GARRELIN's payment). No store can be reached from this build, so no one takes the
// money: every purchase is answered unpaid. Only a test may put in a cashier who is paid.
using System;

public static class StoreBilling
{
    /// <summary>
    /// Takes the money for a product and answers the purchase's receipt, or null when it isn't
    /// paid. None here.
    /// </summary>
    public static Func<string, string> Cashier;

    /// <summary>
    /// Sells the product sku. The store answers before this returns: onPaid with the receipt of a
    /// paid purchase, otherwise onFailed with why none was made.
    /// </summary>
    public static void Purchase(string sku, Action<string> onPaid, Action<string> onFailed)
    {
        string receipt = Cashier == null ? null : Cashier(sku);
        if (string.IsNullOrEmpty(receipt))
        {
            onFailed("not paid");
            return;
        }
        onPaid(receipt);
    }
}
