using System;
using System.IO;
using com.belnera.smash.proto;
using SmashGameServer;
using UnityEngine;
using Xunit;

// The character jobs from the boot, through the screens' own buttons as the host clicks them, with
// the stand-in game server in this process.
public class CharacterTests : IDisposable
{
    const float MAX_SECONDS = 60f;
    const int VOLTUSK = 1;                  // chaos/monster_config; its aniform_shop_cfg row costs 300 crystals
    const int VOLTUSK_PRICE = 300;
    const int STARTER_CRYSTALS = 1000;

    readonly string m_temp = Path.Combine(Path.GetTempPath(), "smash-character-" + Guid.NewGuid().ToString("N"));

    public CharacterTests()
    {
        EngineLoop.Reset();
        EngineLoop.PersistentDataPath = Path.Combine(m_temp, "persistent");
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        if (Directory.Exists(m_temp))
        {
            Directory.Delete(m_temp, true);
        }
    }

    [Fact]
    public void ANewPlayerChoosesIconAndAniformOnTheFirstRunAndIsThenWelcomedByTheMainMenu()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            BootScene.Load(data);
            Assert.True(EngineLoop.RunUntil(BootTests.IsIconPickerOpen, MAX_SECONDS));
            HostPlayer host = new HostPlayer();
            Assert.Contains("== Welcome (current)", host.Run("screen"));

            BootTests.PlayFirstRun(host, "Icon_00003", "Monster_001");

            Assert.Equal(3, player.Icon);
            CharacterData created = Assert.Single(player.Characters);
            Assert.Equal(VOLTUSK, created.index);
            Assert.Equal(created.character_id, player.Slots[PlayerDataMgr.Instance.CurrentCharacterSlotIndex]);
            Assert.Equal(120f, created.attributes.defense_f);
            Assert.Equal(STARTER_CRYSTALS - VOLTUSK_PRICE, player.Resource(ResourceType.SOFT_CURRENCY));
            Assert.Equal(VOLTUSK, PlayerDataMgr.Instance.CurrentCharacterWrapper.TypeIndex);
            Assert.Contains("Main/TopBar/Money/Label  \"700\"", host.Run("screen"));

            // A player with a character is welcomed by the main menu.
            EngineLoop.Reset();
            BootScene.Load(data);
            Assert.True(EngineLoop.RunUntil(BootTests.IsMainMenuOpen, MAX_SECONDS));
            Assert.True(ScreenWelcomeMgr.Instance == null);
        });
    }
}
