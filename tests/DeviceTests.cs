using System;
using System.IO;
using SmashGameServer;
using UnityEngine;
using Xunit;

// What the devices beside the game do to it, from the boot through the host's commands: a game pad.
public class DeviceTests : IDisposable
{
    readonly string m_temp = Path.Combine(Path.GetTempPath(), "smash-device-" + Guid.NewGuid().ToString("N"));

    public DeviceTests()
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
    public void AConnectedPadMovesTheMainMenuFocusAndOpensTheFocusedItem()
    {
        string data = BootTests.ShippedData();
        BootTests.WithServer(data, new PlayerState(), () =>
        {
            BootTests.BootToMainMenu(data);
            UINavigableSection items = ScreenView.Find("Main/Menu/Items").GetComponent<UINavigableSection>();
            Assert.Equal(0, items.currentSelectionIndex);

            // Up on the D-pad from the first item wraps to the last, Logout; A opens its prompt.
            HostPlayer player = new HostPlayer();
            player.Run("controller Pad", "key HIDDpadY-", "wait 1");
            Assert.Equal(9, items.currentSelectionIndex);
            string screen = player.Run("key HIDButtonA", "wait 1", "screen");
            Assert.Equal(MainMenuMgr.MainItem.Logout, MainMenuMgr.Instance.CurrentSelectedItem);
            Assert.Contains("== DialogMessage (current)", screen);
        });
    }
}
