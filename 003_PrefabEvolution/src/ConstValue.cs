/// <summary>
/// Exposes config-defined item ids as static properties; each read looks its key up in
/// GameCore.Config.configCache through GetInt, with 0 passed as the fallback, so nothing is cached
/// here.
/// </summary>
public static class ConstValue {

    public static int ITEM_MEDPACK_1            { get { return GetInt("ItemMedpack1"); } }
    public static int ITEM_CREDIT_PACKAGE_1     { get { return GetInt("ItemCreditPackage1"); } }
    public static int ITEM_CREDIT_PACKAGE_2     { get { return GetInt("ItemCreditPackage2"); } }
    public static int ITEM_CREDIT_PACKAGE_3     { get { return GetInt("ItemCreditPackage3"); } }

    public static int ITEM_CRYSTAL_PACKAGE_1    { get { return GetInt("ItemCrystalPackage1"); } }
    public static int ITEM_CRYSTAL_PACKAGE_2    { get { return GetInt("ItemCrystalPackage2"); } }

    static int GetInt(string key) {
        int value = GameCore.Config.configCache.GetInt(key, 0);
        return value;
    }
}
