using System;
using System.IO;
using com.belnera.smash.proto;
using SmashGameServer;
using UnityEngine;
using Xunit;

// A real-money purchase in an Amazon build, from the ShopCurrency section's buy button through the
// store stand-in and the game server's receipt check to the crystals the player is credited.
public class PurchaseTests : EngineTest
{
    const int CRYSTALS_SOLD = 100;      // the crystal package's REAL_CURRENCY row in chaos/shop_cfg

    [Fact]
    public void OnlyAPaidStoreAnswerBuysCrystals()
    {
        string data = Path.Combine(m_temp, "data");
        BootTests.CopyFolder(BootTests.ShippedData(), data);
        Replace(Path.Combine(data, "Resources", "config.txt"), "build_name = Android", "build_name = Amazon");
        Replace(Path.Combine(data, "android", "chaos", "game_cfg.asset"), "\"IAPEnable\", \"val\": \"false\"", "\"IAPEnable\", \"val\": \"true\"");
        PlayerState player = new PlayerState();
        Play(data, player, () =>
        {
            const string BUY = "ShopCurrency/Goods/Grid/Goods000/Buttons/ButtonBuy1";
            HostPlayer host = new HostPlayer();
            host.Run("click Main/Menu/Items/ButtonShop", "wait 2", "click ShopNavigationBar/Menu/ItemCurrency", "wait 2");
            string screen = host.Run("click ShopCurrency/Goods/Grid/Goods000", "wait 1", "screen");
            Assert.Contains("ShopCurrency/Goods/Grid/Goods000/Name  \"[FFFFFF]" + Localization.Localize("ItemName_CrystalPackage1") + "[-]\"", screen);
            Assert.Contains("ShopCurrency/Goods/Grid/Goods001", screen);
            Assert.Contains("ShopCurrency/Goods/Grid/Goods000/Buttons/ButtonBuy1/Price  \"6\"", screen);
            int crystals = PlayerDataMgr.Instance.SoftCurrency;

            // The store stand-in answers unpaid: the purchase fails and nothing reaches the server.
            screen = host.Run("click " + BUY, "wait 1", "screen");
            Assert.Contains("DialogMessage/LabelMessage  \"" + Localization.Localize("Item_Buy_Fail_IAPError") + "\"", screen);
            Assert.Equal(crystals, PlayerDataMgr.Instance.SoftCurrency);
            Assert.Equal(crystals, player.Resource(ResourceType.SOFT_CURRENCY));

            // Paid: the receipt goes to the server, which credits the package's crystals.
            StoreBilling.Cashier = sku => "receipt-" + sku;
            screen = host.Run("click DialogMessage/ButtonOK", "wait 1", "click " + BUY, "wait 2", "screen");
            Assert.Contains("ShopNavigationBar/Money/Label  \"1,100\"", screen);
            Assert.Equal(crystals + CRYSTALS_SOLD, PlayerDataMgr.Instance.SoftCurrency);
            Assert.Equal(crystals + CRYSTALS_SOLD, player.Resource(ResourceType.SOFT_CURRENCY));
        });
    }
}
