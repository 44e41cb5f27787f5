using System;
using System.IO;
using com.belnera.smash.proto;
using SmashGameServer;
using UnityEngine;
using Xunit;

// A real-money purchase in an Amazon build, from the shop's buy button through the store
// stand-in and the game server's receipt check to the crystals the player is credited.
public class PurchaseTests : IDisposable
{
    const float MAX_SECONDS = 60f;
    const int CRYSTAL_PACKAGE = 2;      // its REAL_CURRENCY row in chaos/shop_cfg sells 100 crystals
    const int CRYSTALS_SOLD = 100;

    readonly string m_temp = Path.Combine(Path.GetTempPath(), "smash-purchase-" + Guid.NewGuid().ToString("N"));

    public PurchaseTests()
    {
        EngineLoop.Reset();
        EngineLoop.PersistentDataPath = Path.Combine(m_temp, "persistent");
    }

    public void Dispose()
    {
        StoreBilling.Cashier = null;
        EngineLoop.Reset();
        if (Directory.Exists(m_temp))
        {
            Directory.Delete(m_temp, true);
        }
    }

    [Fact]
    public void OnlyAPaidStoreAnswerBuysCrystals()
    {
        string data = Path.Combine(m_temp, "data");
        BootTests.CopyFolder(BootTests.ShippedData(), data);
        Replace(Path.Combine(data, "Resources", "config.txt"), "build_name = Android", "build_name = Amazon");
        Replace(Path.Combine(data, "android", "chaos", "game_cfg.asset"), "\"IAPEnable\", \"val\": \"false\"", "\"IAPEnable\", \"val\": \"true\"");
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            BootTests.BootToMainMenu(data);

            GameObject go = new GameObject("ButtonBuy");
            go.AddComponent<TUIKey>();
            ButtonBuy button = go.AddComponent<ButtonBuy>();
            button.Goods = ShopMgr.Instance.FindGoods(CRYSTAL_PACKAGE, ResourceType.REAL_CURRENCY);
            int crystals = PlayerDataMgr.Instance.SoftCurrency;

            // The store stand-in answers unpaid: the purchase fails and nothing reaches the server.
            go.SendMessage("OnBuy");
            Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.DialogMessage), MAX_SECONDS));
            DialogMessage dialog = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.DialogMessage, true).GetComponent<DialogMessage>();
            Assert.Equal(Localization.Localize("Item_Buy_Fail_IAPError"), dialog.labelMessage.text);
            EngineLoop.RunUntil(() => false, 1f);
            Assert.Equal(crystals, PlayerDataMgr.Instance.SoftCurrency);
            Assert.Equal(crystals, player.BuildUserData().resources[(int)ResourceType.SOFT_CURRENCY]);

            // Paid: the receipt goes to the server, which credits the package's crystals.
            StoreBilling.Cashier = sku => "receipt-" + sku;
            go.SendMessage("OnBuy");
            Assert.True(EngineLoop.RunUntil(() => PlayerDataMgr.Instance.SoftCurrency == crystals + CRYSTALS_SOLD, MAX_SECONDS));
            Assert.Equal(crystals + CRYSTALS_SOLD, player.BuildUserData().resources[(int)ResourceType.SOFT_CURRENCY]);
        });
    }

    static void Replace(string path, string from, string to)
    {
        string text = File.ReadAllText(path);
        Assert.Contains(from, text);
        File.WriteAllText(path, text.Replace(from, to));
    }
}
