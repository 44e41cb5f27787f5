/*
 * Runs the shop and the bag the way a player would, by clicking widget paths through the
 * HostPlayer, then checks that three things agree: the screen dump, the server's PlayerState and
 * the client's PlayerDataMgr. Each test runs inside Play, which boots to the main menu on m_data
 * for m_player. BuyThenOpenBag is the shared route for tests that need goods in the bag. Tests
 * that provoke a refusal change m_player directly in the middle of the test, so the server's count
 * no longer matches what the client still shows.
 */
using System;
using System.IO;
using com.belnera.smash.proto;
using SmashGameServer;
using UnityEngine;
using Xunit;

// The shop's and the bag's jobs as a player runs them: booted to the main menu against the stand-in server, then
// the shop's and the bag's own buttons through the host.
public class EconomyTests : EngineTest
{
    const int MEDPACK = 1;                  // 50 crystals in the shop, one stem gel when used
    const int SCRAP_METAL = 8;              // sells for 5 crystals
    /// <summary>
    /// The buy button of the first goods in the stem gel section; the tests click that goods to
    /// select it before clicking this.
    /// </summary>
    const string MEDPACK_BUY = "ShopStemGel/Goods/Grid/Goods000/Buttons/ButtonBuy1";

    /// <summary>
    /// xUnit builds a new instance for each test, so these fields are fresh each time and no
    /// purchase carries over from an earlier test.
    /// </summary>
    readonly string m_data = BootTests.ShippedData();
    readonly PlayerState m_player = new PlayerState();
    readonly HostPlayer m_host = new HostPlayer();

    /// <summary>
    /// From the main menu: buys the first goods of the shop's section (a tab of its navigation bar)
    /// count times with its first button, then opens the bag at its first slot.
    /// </summary>
    string BuyThenOpenBag(string tab, string section, int count)
    {
        // The section's name must match the tab it sits under (ItemStemGel opens ShopStemGel,
        // ItemOthers opens ShopOthers), or the goods click finds nothing.
        m_host.Run("click Main/Menu/Items/ButtonShop", "wait 2", "click ShopNavigationBar/Menu/" + tab, "wait 2", "click " + section + "/Goods/Grid/Goods000", "wait 1");
        for (int i = 0; i < count; i++)
        {
            // Each buy brings up DialogRemindMessage; its OK is clicked before the next buy, so
            // count is the number of buy clicks made.
            m_host.Run("click " + section + "/Goods/Grid/Goods000/Buttons/ButtonBuy1", "wait 2", "click DialogRemindMessage/ButtonOK", "wait 1");
        }
        // Returns the screen dump with the first slot selected, so Bag/Info describes whatever
        // sits in Slot000.
        return m_host.Run("click ShopNavigationBar/ButtonBack", "wait 1", "click Main/Menu/Items/ButtonBag", "wait 1",
            "click Bag/Inventories/Grid/Slot000", "wait 1", "screen");
    }

    [Fact]
    public void ShopBuysForCrystalsAndRefusesWhatTheMoneyDoesNotCover()
    {
        Play(m_data, m_player, () =>
        {
            string screen = m_host.Run("click Main/Menu/Items/ButtonShop", "wait 2", "screen");
            Assert.Contains("ShopStemGel/Goods/Grid/Goods000/Name  \"[FFFFFF]Medpack[-]\"", screen);
            Assert.Contains("ShopStemGel/Goods/Grid/Goods002/Stack  \"x3\"", screen);
            // The starting money is 1,000 crystals; ShopEntryCount shows the server saw the shop
            // opened once.
            Assert.Contains("ShopNavigationBar/Money/Label  \"1,000\"", screen);
            Assert.Equal(1, m_player.ShopEntryCount);

            // The medpack costs 50, so 1,000 becomes 950 on the screen, on the server and in the
            // client's inventory.
            screen = m_host.Run("click ShopStemGel/Goods/Grid/Goods000", "wait 1", "click " + MEDPACK_BUY, "wait 2", "screen");
            Assert.Contains("DialogRemindMessage/LabelTitle  \"[FFFFFF]Medpack[-]\"", screen);
            Assert.Contains("ShopNavigationBar/Money/Label  \"950\"", screen);
            Assert.Equal(950, m_player.Resource(ResourceType.SOFT_CURRENCY));
            Assert.Equal(1, m_player.ItemStack(MEDPACK));
            Assert.Equal(1, PlayerDataMgr.Instance.Inventory.Find(MEDPACK).Stack);

            // Credits are shown on the Boosts' second button; the player has none, and nothing is sent.
            m_host.Run("click DialogRemindMessage/ButtonOK", "wait 1", "click ShopNavigationBar/Menu/ItemBoosts", "wait 2");
            // ButtonBuy2 is priced in credits. The refusal leaves 950 crystals and ItemKinds at 1,
            // the medpack alone.
            screen = m_host.Run("click ShopBoosts/Goods/Grid/Goods000", "wait 1", "click ShopBoosts/Goods/Grid/Goods000/Buttons/ButtonBuy2", "wait 2", "screen");
            Assert.Contains("ShopBoosts/Goods/Grid/Goods000/Buttons/ButtonBuy2/Type  sprite currency_icon_galaxycredit", screen);
            Assert.Contains("DialogMessage/LabelMessage  \"" + Localization.Localize("LackCredits_Message") + "\"", screen);
            Assert.Equal(950, m_player.Resource(ResourceType.SOFT_CURRENCY));
            Assert.Equal(1, m_player.ItemKinds);

            // The main menu's top bar shows the money after the shop closes.
            screen = m_host.Run("click DialogMessage/ButtonOK", "wait 1", "click ShopNavigationBar/ButtonBack", "wait 1", "screen");
            Assert.Contains("Main/TopBar/Money/Label  \"950\"", screen);
        });
    }

    [Fact]
    public void ABuyTheServerRefusesLeavesMoneyAndBagAlone()
    {
        Play(m_data, m_player, () =>
        {
            m_host.Run("click Main/Menu/Items/ButtonShop", "wait 2", "click ShopStemGel/Goods/Grid/Goods000", "wait 1");
            // Only the server loses the crystals: it keeps 20 while the client still shows 1,000,
            // so the client sends the 50-crystal buy and the server refuses it.
            m_player.Spend(ResourceType.SOFT_CURRENCY, 980);

            string screen = m_host.Run("click " + MEDPACK_BUY, "wait 2", "screen");
            // The refusal surfaces as Error_Data_Not_Same, and the client returns to Idle instead
            // of staying mid-request.
            Assert.Contains("DialogMessage/LabelMessage  \"" + Localization.Localize("Error_Data_Not_Same") + "\"", screen);
            Assert.Equal(ClientStateMachine.State.Idle, ClientStateMachine.Instance.CurrentState);
            // 1,000 minus 980 leaves 20, unchanged by the refused buy.
            Assert.Equal(20, m_player.Resource(ResourceType.SOFT_CURRENCY));
            Assert.Equal(0, m_player.ItemKinds);
            Assert.Null(PlayerDataMgr.Instance.Inventory.Find(MEDPACK));
        });
    }

    [Fact]
    public void UsingAMedpackFromTheBagStoresItsStemGel()
    {
        Play(m_data, m_player, () =>
        {
            // Read before buying, so the check below counts only the one medpack used.
            int stemGel = PlayerDataMgr.Instance.StemGel;
            string screen = BuyThenOpenBag("ItemStemGel", "ShopStemGel", 2);
            Assert.Contains("Bag/Info/Name  \"[FFFFFF]Medpack[-]\"", screen);
            Assert.Contains("Bag/Info/Count  \"x2\"", screen);

            // Using one medpack takes x2 down to x1 and adds one stem gel, on the client and in
            // the server's user data alike.
            screen = m_host.Run("click Bag/Info/ButtonUse", "wait 2", "screen");
            Assert.Contains("Bag/Info/Count  \"x1\"", screen);
            Assert.Equal(stemGel + 1, PlayerDataMgr.Instance.StemGel);
            Assert.Equal(stemGel + 1, m_player.BuildUserData().stem_gel);
            Assert.Equal(1, m_player.ItemStack(MEDPACK));
            Assert.Equal(ClientStateMachine.State.Idle, ClientStateMachine.Instance.CurrentState);
        });
    }

    [Fact]
    public void HoldingSellSellsOneItemEachHalfSecondAfterTheFirstTwo()
    {
        Play(m_data, m_player, () =>
        {
            // Three scrap metal leave 940 crystals, so each costs 20; each sells for 5.
            string screen = BuyThenOpenBag("ItemOthers", "ShopOthers", 3);
            Assert.Contains("Bag/Info/Count  \"x3\"", screen);
            Assert.Contains("Bag/Info/ButtonSell/Label  \"Sell: 5\"", screen);
            Assert.Contains("Bag/Money/Label  \"940\"", screen);

            // A 2.7 s hold sells two of the three: 940 plus 2 times 5 is 950, and x1 is left.
            screen = m_host.Run("hold Bag/Info/ButtonSell 2.7", "wait 2", "screen");
            Assert.Contains("Bag/Info/Count  \"x1\"", screen);
            Assert.Contains("Bag/Money/Label  \"950\"", screen);
            Assert.Equal(950, m_player.Resource(ResourceType.SOFT_CURRENCY));
            Assert.Equal(1, m_player.ItemStack(SCRAP_METAL));
            Assert.Equal(ClientStateMachine.State.Idle, ClientStateMachine.Instance.CurrentState);
        });
    }

    [Fact]
    public void ASellTheServerRefusesPaysNothingAndEndsInIdle()
    {
        Play(m_data, m_player, () =>
        {
            // One scrap metal is bought (1,000 minus 20 is 980); then the server's stack is taken
            // to zero while the client still shows one.
            BuyThenOpenBag("ItemOthers", "ShopOthers", 1);
            m_player.AddItem(SCRAP_METAL, -1);

            // The server has none left to sell: nothing is paid, and the bag shows the slot empty, as the server keeps it.
            string screen = m_host.Run("hold Bag/Info/ButtonSell 2.2", "wait 2", "screen");
            Assert.Equal(ClientStateMachine.State.Idle, ClientStateMachine.Instance.CurrentState);
            // The money stays 980, and the client clears the item so that it matches the server's
            // empty stack.
            Assert.Contains("Bag/Money/Label  \"980\"", screen);
            Assert.Contains("Bag/Info/Empty  \"Empty slot\"", screen);
            Assert.Equal(980, m_player.Resource(ResourceType.SOFT_CURRENCY));
            Assert.Equal(0, m_player.ItemStack(SCRAP_METAL));
            Assert.Null(PlayerDataMgr.Instance.Inventory.Find(SCRAP_METAL));
        });
    }

    [Fact]
    public void UnlockingTheLockedRowChargesItsCrystalsAndOpensFiveSlots()
    {
        Play(m_data, m_player, () =>
        {
            string screen = m_host.Run("click Main/Menu/Items/ButtonBag", "wait 1", "screen");
            // Before the unlock the grid holds Slot000 to Slot109, 110 slots, followed by a locked
            // row priced at 50.
            Assert.Contains("Bag/Inventories/Grid/Slot109", screen);
            Assert.DoesNotContain("Bag/Inventories/Grid/Slot110", screen);
            Assert.Contains("Bag/Inventories/Grid/Locked000/Info/Price  \"50\"", screen);

            // The unlock charges 50 (1,000 becomes 950) and adds five slots, up to Slot114; both
            // sides then hold BagSlotFlag 3.
            screen = m_host.Run("click Bag/Inventories/Grid/Locked000", "wait 2", "screen");
            Assert.Contains("Bag/Money/Label  \"950\"", screen);
            Assert.Contains("Bag/Inventories/Grid/Slot114", screen);
            Assert.DoesNotContain("Bag/Inventories/Grid/Locked000", screen);
            Assert.Equal(3, m_player.BagSlotFlag);
            Assert.Equal(3, PlayerDataMgr.Instance.BagSlotFlag);
            Assert.Equal(950, m_player.Resource(ResourceType.SOFT_CURRENCY));
        });
    }
}
