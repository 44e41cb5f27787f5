// Stand-in for the store billing plug-ins under the game's payment wrappers (Amazon's in-app
// purchasing, GARRELIN's payment). No store can be reached from this build, so no one takes the
// money: every purchase is answered unpaid. Only a test may put in a cashier who is paid. The store
// keeps its products' prices (products.csv beside this file, built in).
using System;
using System.Collections.Generic;
using System.IO;

public static class StoreBilling
{
    /// <summary>
    /// Takes the money for a product and answers the purchase's receipt, or null when it isn't
    /// paid. None here.
    /// </summary>
    public static Func<string, string> Cashier;

    static Dictionary<string, int> s_prices;

    /// <summary>
    /// The store's price of the product sku, in tenths of its currency; 0 for one it doesn't sell.
    /// </summary>
    public static int GetPrice(string sku)
    {
        if (s_prices == null)
        {
            s_prices = new Dictionary<string, int>();
            using (StreamReader reader = new StreamReader(typeof(StoreBilling).Assembly.GetManifestResourceStream("StoreBilling.products.csv")))
            {
                reader.ReadLine();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] cells = line.Split(',');
                    s_prices[cells[0]] = int.Parse(cells[1]);
                }
            }
        }
        int price;
        return s_prices.TryGetValue(sku, out price) ? price : 0;
    }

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
