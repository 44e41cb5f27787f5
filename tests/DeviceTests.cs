using System;
using System.IO;
using System.Threading;
using SmashGameServer;
using UnityEngine;
using Xunit;

// The devices and services beside the game, from the boot through the host's commands: a game pad,
// the touch screen's swipes, the analytics.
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
        PlayerState state = new PlayerState();
        BootTests.WithServer(data, state, () =>
        {
            BootTests.BootToMainMenu(data);
            BootTests.PlayPracticeFight(new HostPlayer(), state);
            HostPlayer player = new HostPlayer();
            player.Run("controller Pad", "wait 1");
            UINavigableSection items = ScreenView.Find("Main/Menu/Items").GetComponent<UINavigableSection>();
            int count = items.elements.Length;
            int start = items.currentSelectionIndex;

            // Up on the D-pad moves the focus to the item above (from the first, to the last); the
            // navigation takes a move each 0.3 s of the wall clock. A opens the focused item.
            player.Run("key HIDDpadY-", "wait 1");
            Assert.Equal((start + count - 1) % count, items.currentSelectionIndex);
            for (int i = 0; i < count && items.currentSelectionIndex != count - 1; i++)
            {
                Thread.Sleep(300);
                player.Run("key HIDDpadY-", "wait 1");
            }
            Assert.Equal("ButtonLogout", items.currentElement.name);
            string screen = player.Run("key HIDButtonA", "wait 1", "screen");
            Assert.Equal(MainMenuMgr.MainItem.Logout, MainMenuMgr.Instance.CurrentSelectedItem);
            Assert.Contains("== DialogMessage (current)", screen);
        });
    }

    [Fact]
    public void ASwipePagesTheSettingsNavigationBar()
    {
        string data = BootTests.ShippedData();
        BootTests.WithServer(data, new PlayerState(), () =>
        {
            BootTests.BootToMainMenu(data);
            HostPlayer player = new HostPlayer();
            Thread.Sleep(200);
            player.Run("click Main/Menu/Items/ButtonSetting", "wait 2");
            Assert.Equal(UIObjects.UIScreen.Settings, TUIScreenMgr.Instance.GetCurrentScreen());

            // Right: the next item's screen (Graphics); left: back to the first (General).
            Assert.Contains("== SettingQuality (current)", player.Run("swipe right", "wait 2", "screen"));
            Assert.Contains("== Settings (current)", player.Run("swipe left", "wait 2", "screen"));
        });
    }

    [Fact]
    public void TheAnalyticsLogShowsTheEventsOfALogin()
    {
        string data = BootTests.ShippedData();
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        try
        {
            // A new player's login: the session, then the first run's events.
            BootTests.WithServer(data, new PlayerState(), () => BootTests.BootToMainMenu(data));
        }
        finally
        {
            Console.SetOut(console);
        }
        string text = log.ToString();
        Assert.Contains("Flurry: session started", text);
        Assert.Contains("Flurry: event \"Launch Tutorial\"", text);
        Assert.Contains("Flurry: event \"Choose Aniform\"", text);
    }
}
