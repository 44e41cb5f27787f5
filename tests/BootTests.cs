using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.belnera.smash.proto;
using SmashGameServer;
using UnityEngine;
using Xunit;

// The engine's state is static: one boot at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game's start through its real classes: the host's boot scene on the shipped data, the frame
// loop, and the stand-in game server in this process.
public class BootTests : EngineTest
{
    const float MAX_SECONDS = 60f;

    [Fact]
    public void BootWithoutTheGameServerEndsInTheNetworkRetryPrompt()
    {
        string data = Path.Combine(m_temp, "data");
        CopyFolder(ShippedData(), data);
        string config = Path.Combine(data, "Resources", "config.txt");
        string[] lines = File.ReadAllLines(config);
        for (int i = 0; i < lines.Length; i++)
        {
            if (lines[i].StartsWith("game_server"))
            {
                lines[i] = "game_server = 127.0.0.1:" + UnusedPort();
            }
        }
        File.WriteAllLines(config, lines);

        BootScene.Load(data);

        Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.DialogNetworkPrompt), MAX_SECONDS));
        GameObject prompt = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.DialogNetworkPrompt, true);
        NetworkClient.RequestInfo failed = prompt.GetComponent<DialogMessage>().callbackPassby as NetworkClient.RequestInfo;
        Assert.Equal(MessageId.VERSION_REQ, failed.msgId);
        Assert.False(EngineLoop.QuitRequested);
    }

    /// <summary>
    /// Runs play while the stand-in game server serves data for player, on the port the data's
    /// config.txt names; setUp, when given, sets the server up as its command line does.
    /// </summary>
    internal static void WithServer(string data, PlayerState player, Action play, Action<MessageHandler> setUp = null)
    {
        EngineLoop.DataPath = data;
        string gameServer = TxtCfgLoader.Get("game_server");
        int port = int.Parse(gameServer.Substring(gameServer.LastIndexOf(':') + 1));

        MessageHandler handler = new MessageHandler(player, data);
        if (setUp != null)
        {
            setUp(handler);
        }
        GameHttpServer server = new GameHttpServer(port, data, handler);
        server.Start();
        Thread serving = new Thread(server.Run);
        serving.Start();
        try
        {
            play();
        }
        finally
        {
            server.Stop();
            serving.Join();
        }
    }

    /// <summary>
    /// Boots the game on the data, as the host does, and runs it until the main menu is open: a
    /// new player first plays the first run, choosing the first icon and the first Aniform.
    /// </summary>
    internal static void BootToMainMenu(string data)
    {
        BootScene.Load(data);
        PlayToMainMenu();
    }

    /// <summary>
    /// Runs the game from its boot scene, however it was loaded, until the main menu is open: a
    /// new player first plays the first run, choosing the first icon and the first Aniform.
    /// </summary>
    internal static void PlayToMainMenu()
    {
        Assert.True(EngineLoop.RunUntil(() => IsMainMenuOpen() || IsIconPickerOpen(), MAX_SECONDS));
        if (!IsMainMenuOpen())
        {
            PlayFirstRun(new HostPlayer(), "Icon_00001", "Monster_000");
        }
    }

    /// <summary>
    /// The first run from the welcome's open icon picker to the main menu, as a player plays it
    /// through the screens' own buttons: the icon, its confirmation, the sponsor's dialog read to
    /// its end, the Aniform of the card, its confirmation, the trainer's dialog read to its end.
    /// </summary>
    internal static void PlayFirstRun(HostPlayer player, string icon, string card)
    {
        player.Run("click Welcome/IconSelect/Items/" + icon, "wait 3", "click Welcome/Dialog/ButtonContinue", "wait 3");
        ReadDialogUntil(player, () => TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.CharacterSelection);
        player.Run("click CharacterSelection/Monster/List/" + card, "wait 2", "click CharacterSelection/Monster/ButtonConfirm", "wait 2");
        ReadDialogUntil(player, IsMainMenuOpen);
    }

    /// <summary>
    /// Clicks the tutorial dialog's OK, while it shows, until done.
    /// </summary>
    internal static void ReadDialogUntil(HostPlayer player, Func<bool> done)
    {
        const string OK = "TutorialIntroduceDialog/Content/ButtonOK";
        for (int i = 0; i < 20 && !done(); i++)
        {
            if (ScreenView.Find(OK) != null)
            {
                player.Run("click " + OK);
            }
            player.Run("wait 1");
        }
        Assert.True(EngineLoop.RunUntil(done, MAX_SECONDS));
    }

    /// <summary>
    /// A new player's practice fight, where the main menu leads after the first run: Smash starts
    /// it; the player reads the trainer's lines, blocks and dodges as the lessons show, strikes
    /// otherwise, and wins (a fall only brings the trainer's comfort and a revive); the
    /// result's Continue opens the opponent list on the map of its arenas, this once: the sponsor's
    /// two lines while Back is hidden, then the grey-out over the player's arena, which a first tap
    /// chooses and a second opens; as the map closes, the sponsor's two lines on the pit fights, the
    /// second pointing at them; the list's Back returns to the main menu, whose items are free from
    /// then on.
    /// </summary>
    internal static void PlayPracticeFight(HostPlayer player, PlayerState state)
    {
        const string TUTORIAL = "Fight/Tutorial/";
        const string CONTINUE = "FightVictory/Continue/ButtonContinue";
        string[] swipes = { "left", "right", "up", "down" };
        player.Run("click Main/Menu/Items/ButtonSmash", "wait 1");
        Assert.True(EngineLoop.RunUntil(() => FightMgr.Instance.IsFighting, MAX_SECONDS));
        for (int i = 0; i < 2000 && (state.FightOpponentId != 0 || ScreenView.Find(CONTINUE) == null); i++)
        {
            GameObject lesson = ScreenView.Find(TUTORIAL + "Progress/Label");
            if (TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.TutorialIntroduceDialog)
            {
                player.Run("click TutorialIntroduceDialog/Content/ButtonOK", "wait 0.5");
            }
            else if (ScreenView.Find(TUTORIAL + "BlockHighlight") != null)
            {
                player.Run("hold Fight/Controls/Block 1");
            }
            else if (ScreenView.Find(TUTORIAL + "DodgeLeftHighlight") != null)
            {
                player.Run("hold Fight/Controls/DodgeLeft 0.1", "wait 0.5");
            }
            else if (ScreenView.Find(TUTORIAL + "DodgeRightHighlight") != null)
            {
                player.Run("hold Fight/Controls/DodgeRight 0.1", "wait 0.5");
            }
            else if (lesson != null && !lesson.GetComponent<UILabel>().text.StartsWith("Deflect"))
            {
                player.Run("wait 0.1");
            }
            else
            {
                player.Run("swipe " + swipes[i % swipes.Length], "wait 0.3");
            }
        }
        Assert.True(EngineLoop.RunUntil(() => state.FightOpponentId == 0 && ScreenView.Find(CONTINUE) != null, MAX_SECONDS));
        player.Run("click " + CONTINUE, "wait 3");
        foreach (string line in new[] { "Big_Overview_Introduction_01", "Big_Overview_Introduction_02" })
        {
            Assert.True(EngineLoop.RunUntil(() => ScreenView.Find("TutorialIntroduceDialog/Content/ButtonOK") != null, MAX_SECONDS));
            Assert.Contains("LabelMessage  \"" + Localization.Localize(line) + "\"", player.Run("screen"));
            Assert.Null(ScreenView.Find("OpponentSelection/Top/ButtonBack"));
            player.Run("click TutorialIntroduceDialog/Content/ButtonOK", "wait 1");
        }
        GameObject arena = ScreenView.Find("OpponentSelection/Map/Alpha");
        Assert.Null(ScreenView.Find("OpponentSelection/Map/Alpha/Locked"));
        Assert.NotNull(ScreenView.Find("OpponentSelection/Map/Beta/Locked"));
        Assert.Same(arena, UIGreyOut.s_instance.hole.GetComponent<UIAnchor>().widgetContainer.gameObject);
        player.Run("click OpponentSelection/Map/Alpha", "wait 1", "click OpponentSelection/Map/Alpha", "wait 2");
        Assert.False(arena.activeInHierarchy);
        ReadLesson(player, "PitFight_Beginner_01", null);
        ReadLesson(player, "PitFight_Beginner_02", "OpponentSelection/Scenes/Grid/Alpha/Fights/PitFight/Label");
        LeaveOpponentList(player);
    }

    /// <summary>
    /// The tutorial dialog's line of that key, its arrow at the object of that path when given,
    /// read with its OK; answers the screen it was read on.
    /// </summary>
    internal static string ReadLesson(HostPlayer player, string key, string arrowAt)
    {
        const string DIALOG = "TutorialIntroduceDialog/";
        Assert.True(EngineLoop.RunUntil(() => ScreenView.Find(DIALOG + "Content/ButtonOK") != null, MAX_SECONDS));
        string screen = player.Run("wait 0.5", "screen");
        Assert.Contains(DIALOG + "Content/LabelMessage  \"" + Localization.Localize(key) + "\"", screen);
        if (arrowAt != null)
        {
            Assert.Same(ScreenView.Find(arrowAt), ScreenView.Find(DIALOG + "Arrow").GetComponent<UIAnchor>().widgetContainer.gameObject);
        }
        player.Run("click " + DIALOG + "Content/ButtonOK", "wait 1");
        return screen;
    }

    /// <summary>
    /// The opponent list's Back, which returns to the main menu.
    /// </summary>
    internal static void LeaveOpponentList(HostPlayer player)
    {
        player.Run("click OpponentSelection/Top/ButtonBack", "wait 2");
        Assert.True(IsMainMenuOpen());
    }

    /// <summary>
    /// Sets one flag in the server's kept bits (a player's tutorial or event flags).
    /// </summary>
    internal static void SetFlag(List<int> kept, int flag)
    {
        BitFlags flags = new BitFlags();
        flags.Set(kept);
        flags.SetFlag(flag, true);
        kept.Clear();
        kept.AddRange(flags.Get());
    }

    internal static bool IsIconPickerOpen()
    {
        return ScreenWelcomeMgr.Instance != null && ScreenWelcomeMgr.Instance.iconDailogAppear;
    }

    internal static bool IsMainMenuOpen()
    {
        return TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.Main
            && TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.Main);
    }

    internal static string ShippedData()
    {
        DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "Smash.sln")))
        {
            dir = dir.Parent;
        }
        return Path.Combine(dir.FullName, BootScene.DEFAULT_DATA_PATH);
    }

    internal static void CopyFolder(string from, string to)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
    }

    static int UnusedPort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
