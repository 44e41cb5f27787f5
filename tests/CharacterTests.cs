using System;
using System.IO;
using com.belnera.smash.proto;
using SmashGameServer;
using UnityEngine;
using Xunit;

// The character jobs from the boot, through the screens' own buttons as the host clicks them, with
// the stand-in game server in this process.
public class CharacterTests : EngineTest
{
    /// <summary>
    /// The cap for each EngineLoop.RunUntil; a wait that reaches it returns false, and the
    /// Assert.True around it fails.
    /// </summary>
    const float MAX_SECONDS = 60f;
    const int VOLTUSK = 1;                  // chaos/monster_config; its aniform_shop_cfg row costs 300 crystals
    const int VOLTUSK_PRICE = 300;
    /// <summary>
    /// With one Voltusk bought on the first run, 1000 - 300 = 700 crystals remain, the money label
    /// checked at the main menu.
    /// </summary>
    const int STARTER_CRYSTALS = 1000;
    const int CHAMBER_4_PRICE = 300;        // chaos/jockeys_cfg, the row of slot 3
    const int RENAME_CARD = 166;            // SharedConst.CHANGE_NAME_CARD_ID; chaos/shop_cfg sells it in the Others section
    const int SCRAP_METAL = 8;              // the Others section's first goods; skin 2 of Frostfang takes four
    /// <summary>
    /// The PlayerPrefs key where the client keeps the current slot index as a string, such as "1"
    /// after the second chamber is chosen.
    /// </summary>
    const string CURRENT_CHAMBER_KEY = "PlayerCurrentCharacterSlotIndex";

    [Fact]
    public void ANewPlayerChoosesIconAndAniformOnTheFirstRunAndIsThenWelcomedByTheMainMenu()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        // The server serves for the whole lambda and is stopped after it returns or throws, so
        // both boots below talk to the same PlayerState.
        BootTests.WithServer(data, player, () =>
        {
            BootScene.Load(data);
            // A new PlayerState has no character, so the boot stops at the icon picker rather than
            // the main menu.
            Assert.True(EngineLoop.RunUntil(BootTests.IsIconPickerOpen, MAX_SECONDS));
            HostPlayer host = new HostPlayer();
            Assert.Contains("== Welcome (current)", host.Run("screen"));

            BootTests.PlayFirstRun(host, "Icon_00003", "Monster_001");

            // The test expects Icon_00003 to become icon 3 and card Monster_001 to create the
            // Aniform of index VOLTUSK.
            Assert.Equal(3, player.Icon);
            CharacterData created = Assert.Single(player.Characters);
            Assert.Equal(VOLTUSK, created.index);
            // The server's slot at the client's current index must hold the new character's id, so
            // the two sides agree on the current chamber.
            Assert.Equal(created.character_id, player.Slots[PlayerDataMgr.Instance.CurrentCharacterSlotIndex]);
            Assert.Equal(120f, created.attributes.defense_f);
            Assert.Equal(STARTER_CRYSTALS - VOLTUSK_PRICE, player.Resource(ResourceType.SOFT_CURRENCY));
            Assert.Equal(VOLTUSK, PlayerDataMgr.Instance.CurrentCharacterWrapper.TypeIndex);
            // The client's user id comes from the server's player, not from the client.
            Assert.Equal(player.UserId, NetworkClient.Instance.UserId);
            string main = host.Run("screen");
            Assert.Contains("Main/TopBar/Money/Label  \"700\"", main);
            Assert.Contains("Main/TopBar/UserPlate/Name  \"" + player.UserName + "\"", main);

            // A player with a character is welcomed by the main menu.
            EngineLoop.Reset();
            // EngineLoop.Reset just above clears the engine's static state, while the server keeps
            // the player, so this boot sees a player who already has a character.
            BootScene.Load(data);
            Assert.True(EngineLoop.RunUntil(BootTests.IsMainMenuOpen, MAX_SECONDS));
            // On this path no welcome manager is created, since the main menu opens directly.
            Assert.True(ScreenWelcomeMgr.Instance == null);
        });
    }

    [Fact]
    public void MyLabShowsTheChambersAndTheAniformChosenInOneIsTheMainMenusCurrent()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            // The test expects card Monster_000 to be Frostfang, as the type label shows.
            HostPlayer host = BootToFirstRun("Icon_00001", "Monster_000");
            string lab = host.Run("click Main/Menu/Items/ButtonMyLab", "wait 3", "screen");
            // Chamber labels count from 1: slot 0 shows "Chamber 01".
            Assert.Contains("ViewCharacter/ChamberId  \"Chamber 01\"", lab);
            Assert.Contains("ViewCharacter/Info/Type  \"Frostfang\"", lab);
            Assert.Contains("ViewCharacter/Info/Stats/HP/Value  \"100\"", lab);

            // The next chamber is empty: an Aniform is chosen for it.
            string empty = host.Run("click ViewCharacter/ButtonNext", "wait 2", "screen");
            Assert.Contains("ViewCharacter/ChamberId  \"Chamber 02\"", empty);
            Assert.Contains("ViewCharacter/ChamberInfo/Empty/ButtonSelectAniform", empty);
            // Confirming the selection's first Aniform leads through tutorial dialog lines back to
            // the main menu, which ReadDialogUntil clicks through.
            host.Run("click ViewCharacter/ChamberInfo/Empty/ButtonSelectAniform", "wait 2", "click CharacterSelection/Monster/ButtonConfirm", "wait 2");
            BootTests.ReadDialogUntil(host, BootTests.IsMainMenuOpen);
            // The new character is the server's second, at index 1, and it fills slot 1.
            Assert.Equal(player.Characters[1].character_id, player.Slots[1]);

            // Back in the lab, the second chamber's Aniform is chosen; the main menu shows it.
            host.Run("click Main/Menu/Items/ButtonMyLab", "wait 3", "click ViewCharacter/ButtonNext", "wait 2");
            // ButtonSelect makes slot 1 current; the lab's Back then returns to the main menu,
            // whose screen is captured.
            string main = host.Run("click ViewCharacter/Buttons/ButtonSelect", "wait 1", "click LabNavigationBar/ButtonBack", "wait 2", "screen");
            Assert.Equal(1, PlayerDataMgr.Instance.CurrentCharacterSlotIndex);
            Assert.Equal("1", PlayerPrefs.GetString(CURRENT_CHAMBER_KEY));
            // The server keeps the raw name; FormatToName turns it into the text the menu label
            // shows.
            Assert.Contains("Main/Characters/Info/Name  \"" + InitMonsterObject.FormatToName(player.Characters[1].name) + "\"", main);
        });
    }

    [Fact]
    public void AChamberIsBoughtForItsCrystalsAndOneBeyondThemIsRefused()
    {
        // A locked chamber is bought for its crystals, then an Aniform is chosen for it.
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            HostPlayer host = BootToFirstRun("Icon_00001", "Monster_000");
            // Three Next clicks from slot 0 reach slot 3, the first locked one; slots 1 and 2 are
            // open but empty.
            host.Run("click Main/Menu/Items/ButtonMyLab", "wait 3", "click ViewCharacter/ButtonNext", "wait 2",
                 "click ViewCharacter/ButtonNext", "wait 2", "click ViewCharacter/ButtonNext", "wait 2");
            Assert.Contains("ViewCharacter/ChamberInfo/Locked/Price  \"300 crystals to unlock\"", host.Run("screen"));

            // With 1000 crystals against a price of 300, the unlock goes straight on to the
            // Aniform selection.
            host.Run("click ViewCharacter/ChamberInfo/Locked/ButtonUnlock");
            Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.CharacterSelection, MAX_SECONDS));
            // The server opens the slot and takes the price before any Aniform is chosen for it.
            Assert.Equal((int)SharedConst.SLOT_OPENED, player.Slots[3]);
            Assert.Equal(STARTER_CRYSTALS - CHAMBER_4_PRICE, player.Resource(ResourceType.SOFT_CURRENCY));
            host.Run("click CharacterSelection/Monster/ButtonConfirm", "wait 2");
            BootTests.ReadDialogUntil(host, BootTests.IsMainMenuOpen);
            // The Aniform chosen in the unlocked chamber is the server's second character, so it
            // goes into slot 3, not slot 1.
            Assert.Equal(player.Characters[1].character_id, player.Slots[3]);

            // The fifth chamber costs more than the crystals left: the game sends the player to the shop.
            host.Run("click Main/Menu/Items/ButtonMyLab", "wait 3");
            // Four Next clicks from slot 0 reach slot 4, which should cost more than the 700
            // crystals left.
            for (int i = 0; i < 4; i++)
            {
                host.Run("click ViewCharacter/ButtonNext", "wait 2");
            }
            string refused = host.Run("click ViewCharacter/ChamberInfo/Locked/ButtonUnlock", "wait 2", "screen");
            Assert.Contains("DialogPrompt/LabelMessage  \"" + Localization.Localize("LackCrystals_Message") + "\"", refused);
            // The refused slot stays locked on the server; declining the shop with ButtonNo
            // returns to the main menu.
            Assert.Equal((int)SharedConst.SLOT_LOCKED, player.Slots[4]);
            host.Run("click DialogPrompt/ButtonNo", "wait 2");
            Assert.True(BootTests.IsMainMenuOpen());
        });
    }

    [Fact]
    public void AChambersAniformIsDeletedAndTheChamberIsEmptyAgain()
    {
        // The player's second Aniform, in the second chamber, is released on both sides.
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        Play(data, player, () =>
        {
            // The second character is made directly in the server's state, without the screens, so
            // the client learns of it only on the next boot.
            CharacterData second = player.CreateCharacter(1, VOLTUSK, 1, 1, 1, new CharacterAttributesData(), ElementType.ICE);
            // The engine is reset before booting again so that the client loads both characters
            // from the server.
            EngineLoop.Reset();
            BootTests.BootToMainMenu(data);
            HostPlayer host = new HostPlayer();
            host.Run("click Main/Menu/Items/ButtonMyLab", "wait 3", "click ViewCharacter/ButtonNext", "wait 2",
                "click ViewCharacter/Buttons/ButtonDelete", "wait 2", "click DialogPrompt/ButtonYes");
            // The client drops the character only after the server's reply, so the test waits for
            // that before checking the server's slot and list.
            Assert.True(EngineLoop.RunUntil(() => PlayerDataMgr.Instance.GetCharacterByCharacterId(second.character_id) == null, MAX_SECONDS));
            Assert.Equal((int)SharedConst.SLOT_OPENED, player.Slots[1]);
            Assert.DoesNotContain(second, player.Characters);
            // The prompt is gone and Farewell's completion shows over the emptied chamber, which takes a new Aniform.
            string emptied = host.Run("wait 1", "screen");
            Assert.DoesNotContain("== DialogPrompt", emptied);
            Assert.Contains("DialogAchievementCompletion/Main/Clip/Items/AchievemenItem_00/Title  \"Farewell\"", emptied);
            Assert.Contains("ViewCharacter/ChamberInfo/Empty/ButtonSelectAniform", emptied);
            // The lab's Back under the completion leaves the lab.
            string left = host.Run("click LabNavigationBar/ButtonBack", "wait 1", "screen");
            Assert.Contains("== Main (current)", left);
            Assert.DoesNotContain("== ViewCharacter", left);
            host.Run("click Main/Menu/Items/ButtonMyLab", "wait 3", "click ViewCharacter/ButtonNext", "wait 2",
                "click ViewCharacter/ChamberInfo/Empty/ButtonSelectAniform", "wait 2", "click CharacterSelection/Monster/ButtonConfirm", "wait 2");
            BootTests.ReadDialogUntil(host, BootTests.IsMainMenuOpen);
            // The deleted character was removed from the server's list, so the replacement is
            // again Characters[1], in slot 1.
            Assert.Equal(player.Characters[1].character_id, player.Slots[1]);
        });
    }

    [Fact]
    public void ARenameCardFromTheBagGivesTheCurrentAniformTheNameTheDialogShows()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            HostPlayer host = BootToFirstRun("Icon_00001", "Monster_000");
            // Goods002 of the Others section is the rename card; one is bought, the purchase
            // notice is dismissed, and the shop is left.
            host.Run("click Main/Menu/Items/ButtonShop", "wait 2", "click ShopNavigationBar/Menu/ItemOthers", "wait 2",
                 "click ShopOthers/Goods/Grid/Goods002", "wait 1", "click ShopOthers/Goods/Grid/Goods002/Buttons/ButtonBuy1", "wait 2",
                 "click DialogRemindMessage/ButtonOK", "wait 1", "click ShopNavigationBar/ButtonBack", "wait 1");
            // ItemStack reads the server's stack, so this proves the purchase reached the server.
            Assert.Equal(1, player.ItemStack(RENAME_CARD));

            // The test expects the rename card to be in the bag's first slot; using it opens the
            // change-name dialog.
            host.Run("click Main/Menu/Items/ButtonBag", "wait 1", "click Bag/Inventories/Grid/Slot000", "wait 1", "click Bag/Info/ButtonUse", "wait 2");
            // The proposed name is read from the dialog's own component and formatted as the label
            // shows it, so the test holds whatever name is offered.
            string name = InitMonsterObject.FormatToName(ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.DialogChangeName, true).GetComponent<DialogRefreshName>().NickName);
            Assert.Contains("DialogChangeName/Name  \"" + name + "\"", host.Run("screen"));
            host.Run("click DialogChangeName/ButtonYes");
            // The rename is confirmed by a message dialog, which opens only after the server has
            // answered.
            Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.DialogMessage), MAX_SECONDS));
            string renamed = host.Run("wait 1", "screen");
            Assert.Contains("DialogMessage/LabelMessage  \"" + Localization.Localize("DIALOG_CHANGENAME_SUCCESS") + "\"", renamed);
            Assert.DoesNotContain("== DialogChangeName", renamed);
            Assert.Equal(name, InitMonsterObject.FormatToName(player.Characters[0].name));
            // The server applies the name to the only character and uses up the card.
            Assert.Equal(0, player.ItemStack(RENAME_CARD));

            string main = host.Run("click DialogMessage/ButtonOK", "wait 1", "click Bag/ButtonBack", "wait 1", "screen");
            Assert.Contains("Main/Characters/Info/Name  \"" + name + "\"", main);
        });
    }

    [Fact]
    public void ASkinIsCraftedForItsCrystalsAndItemsThenEquippedAndTheStageShowsItsModel()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            HostPlayer host = BootToFirstRun("Icon_00001", "Monster_000");
            host.Run("click Main/Menu/Items/ButtonShop", "wait 2", "click ShopNavigationBar/Menu/ItemOthers", "wait 2", "click ShopOthers/Goods/Grid/Goods000", "wait 1");
            // Each Buy1 adds one scrap metal; four rounds, each closing its notice, give the four
            // that skin 2 takes.
            for (int i = 0; i < 4; i++)
            {
                host.Run("click ShopOthers/Goods/Grid/Goods000/Buttons/ButtonBuy1", "wait 2", "click DialogRemindMessage/ButtonOK", "wait 1");
            }
            Assert.Equal(4, player.ItemStack(SCRAP_METAL));
            // The balance is read after the purchases, so the skin's 100 crystals are measured
            // from here.
            int crystals = player.Resource(ResourceType.SOFT_CURRENCY);
            string skins = host.Run("click ShopNavigationBar/ButtonBack", "wait 1", "click Main/Menu/Items/ButtonMyLab", "wait 3",
                                "click ViewCharacter/Buttons/ButtonSkin", "wait 2", "screen");
            Assert.Contains("ScreenSkin/Skins/Skin02/Price  \"100\"", skins);

            // Skin 2 takes 100 crystals and four scrap metals.
            host.Run("click ScreenSkin/Skins/Skin02/Button");
            CharacterData frostfang = player.Characters[0];
            // The client's current character switches to skin 2 only after the server accepts the
            // craft.
            Assert.True(EngineLoop.RunUntil(() => PlayerDataMgr.Instance.CurrentCharacterWrapper.Skin == 2, MAX_SECONDS));
            string crafted = host.Run("wait 4", "screen");
            Assert.Contains("ScreenSkin/Skins/Skin02/Button/Label  \"Equipped\"", crafted);
            Assert.Equal(2, frostfang.skin);
            // Owned skins are stored as the character's index shifted 16 bits left, plus the skin
            // number; for index 1 and skin 2 this would be 65536 + 2 = 65538.
            Assert.Contains((frostfang.index << 16) + 2, player.Skins);
            Assert.Equal(crystals - 100, player.Resource(ResourceType.SOFT_CURRENCY));
            Assert.Equal(0, player.ItemStack(SCRAP_METAL));
            // The preview stage's model is checked through its material name, which should start
            // with the model name of frostfang's skin 2.
            Assert.StartsWith(GameCharacterLoader.GetModelName("frostfang", 2), PreviewStage.Instance.Controller.GetComponentInChildren<SkinnedMeshRenderer>().material.name);

            host.Run("click ScreenSkin/Skins/Skin01/Button");
            // Skin 1 is taken on both sides, on the server's character and on the client's current
            // one, before its label is checked.
            Assert.True(EngineLoop.RunUntil(() => frostfang.skin == 1 && PlayerDataMgr.Instance.CurrentCharacterWrapper.Skin == 1, MAX_SECONDS));
            Assert.Contains("ScreenSkin/Skins/Skin01/Button/Label  \"Equipped\"", host.Run("wait 2", "screen"));

            // Skin 3 takes four alloy plates the player hasn't got: the game says so.
            string refused = host.Run("click ScreenSkin/Skins/Skin03/Button", "wait 2", "screen");
            // Without the items, the craft is refused with the LackCredits message and skin 3 is
            // never added to the server's list.
            Assert.Contains("DialogMessage/LabelMessage  \"" + Localization.Localize("LackCredits_Message") + "\"", refused);
            Assert.DoesNotContain((frostfang.index << 16) + 3, player.Skins);
        });
    }

    [Fact]
    public void TheIconIsChangedLaterFromTheLabsPlateAndTheMainMenuShowsIt()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            HostPlayer host = BootToFirstRun("Icon_00003", "Monster_000");
            // The top bar shows the icon chosen on the first run by its sprite name.
            Assert.Contains("Main/TopBar/UserPlate/Icon  sprite player_icon_00003", host.Run("screen"));

            // The icons of jockey level 5 are locked: choosing them asks nothing.
            host.Run("click Main/Menu/Items/ButtonMyLab", "wait 3", "click ViewCharacter/Owner/Icon", "wait 2");
            Assert.Contains("DialogSelectIcon/Pool/Items/Icon_003/Locked/Level  \"Jockey level 5\"", host.Run("screen"));
            // Clicking a locked icon and then Yes still reaches the server, which raises its
            // change count to 1.
            host.Run("click DialogSelectIcon/Pool/Items/Icon_003/Locked", "wait 1", "click DialogSelectIcon/ButtonYes", "wait 2");
            Assert.Equal(1, player.ChangeIconCount);

            host.Run("click DialogSelectIcon/Pool/Items/Icon_001/Icon2", "wait 1", "click DialogSelectIcon/ButtonYes");
            // The test expects this item's second icon to be icon 6; the client's icon changes
            // once the server answers.
            Assert.True(EngineLoop.RunUntil(() => PlayerDataMgr.Instance.UserIcon == 6, MAX_SECONDS));
            Assert.Equal(6, player.Icon);
            // Each confirmed choice counts, the refused one included, so the count is now 2.
            Assert.Equal(2, player.ChangeIconCount);
            string main = host.Run("wait 2", "click LabNavigationBar/ButtonBack", "wait 2", "screen");
            Assert.Contains("Main/TopBar/UserPlate/Icon  sprite player_icon_00006", main);
        });
    }

    [Fact]
    public void SkillPointsMakeReachableNodesActiveAndTheLabShowsTheSpecialLearned()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            HostPlayer host = BootToFirstRun("Icon_00001", "Monster_000");
            string tree = host.Run("click Main/Menu/Items/ButtonMyLab", "wait 3", "click LabNavigationBar/Menu/ItemSkills", "wait 3", "screen");
            // A new Frostfang starts with 2 skill points.
            Assert.Contains("SkillTrees/Points/Value  \"2\"", tree);

            // Node 2 needs node 1 first: it can't be learned.
            string locked = host.Run("click SkillTrees/Tree/Node2", "wait 1", "screen");
            // Node 2 depends on node 1, so its equip button is disabled until node 1 is learned.
            Assert.Contains("SkillTrees/Detail/ButtonEquip  [button, disabled]", locked);

            host.Run("click SkillTrees/Tree/Node1", "wait 1", "click SkillTrees/Detail/ButtonEquip");
            CharacterDataWrapper frostfang = PlayerDataMgr.Instance.CurrentCharacterWrapper;
            // Learning node 1 spends one point (2 to 1), stores data 1 for the node, adds one
            // active gene, and unlocks node 2.
            Assert.True(EngineLoop.RunUntil(() => frostfang.skillTree.GetNodeById(1).IsActive(), MAX_SECONDS));
            Assert.Equal(1, player.Characters[0].skillTreeData.skillPoint);
            Assert.Equal(1, player.Characters[0].skillTreeData.nodeDatas.Find(n => n.nodeId == 1).data);
            Assert.Equal(1, frostfang.skillTree.GetActiveSkillCount(ResearchType.GENES));
            Assert.True(frostfang.skillTree.GetNodeById(2).IsUnlocked());
            // Learning a node opens a tutorial dialog, which is dismissed here before the tree is
            // read again.
            host.Run("wait 1", "click TutorialIntroduceDialog/Content/ButtonOK", "wait 1");
            string learned = host.Run("screen");
            Assert.Contains("SkillTrees/Tree/Node1/Background  sprite lab_skilltree_frame_bright", learned);
            Assert.Contains("SkillTrees/Points/Value  \"1\"", learned);

            // The last point goes to the special of node 3, which the lab's chamber then shows.
            host.Run("click SkillTrees/Tree/Node3", "wait 1", "click SkillTrees/Detail/ButtonEquip");
            // Node 3's special spends the last point (1 to 0); the wait ends once the client's
            // tree has one active special.
            Assert.True(EngineLoop.RunUntil(() => frostfang.skillTree.GetActiveSkillCount(ResearchType.SPECIALS) == 1, MAX_SECONDS));
            Assert.Equal("FrostNova", frostfang.skillTree.GetActiveSkills(ResearchType.SPECIALS)[0].Prototype.name);
            string lab = host.Run("wait 1", "click TutorialIntroduceDialog/Content/ButtonOK", "wait 1", "click LabNavigationBar/Menu/ItemLab", "wait 3", "screen");
            // The lab's chamber view lists the learned special by its icon sprite.
            Assert.Contains("ViewCharacter/Info/Specials/SpecialIcon(Clone)  sprite spell_frost_nova", lab);
        });
    }

    /// <summary>
    /// Boots a new player and plays the first run, choosing the icon and the Aniform of the card.
    /// </summary>
    static HostPlayer BootToFirstRun(string icon, string card)
    {
        // A new player is assumed: if the server's player already has a character, the icon picker
        // never opens and the wait fails after MAX_SECONDS.
        BootScene.Load(BootTests.ShippedData());
        Assert.True(EngineLoop.RunUntil(BootTests.IsIconPickerOpen, MAX_SECONDS));
        HostPlayer host = new HostPlayer();
        BootTests.PlayFirstRun(host, icon, card);
        return host;
    }
}
