using System;
using System.IO;
using System.Threading;
using SmashGameServer;
using UnityEngine;
using Xunit;

// The game's updates from the start: a newer game version the server offers (self-update), and
// newer asset bundles found when the game comes back from the background.
public class UpdateTests : EngineTest
{
    const float MAX_SECONDS = 60f;
    const string NEW_VERSION = "1.1.0";
    const string PACKAGE = "update/Smash-1.1.0.apk";

    readonly string m_data;

    public UpdateTests()
    {
        m_data = Path.Combine(m_temp, "data");
        BootTests.CopyFolder(BootTests.ShippedData(), m_data);
    }

    [Fact]
    public void BackFromThePauseTheGameFindsANewerBundleAndTheNextStartDownloadsOnlyIt()
    {
        // The asset server's folder, apart from the game's own built-in data.
        string server = Path.Combine(m_temp, "server");
        BootTests.CopyFolder(BootTests.ShippedData(), server);
        BootTests.WithServer(server, new PlayerState(), () =>
        {
            BootTests.BootToMainMenu(m_data);
            HostPlayer player = new HostPlayer();

            // Back past the check interval, the manifest unchanged: nothing newer, nothing asked.
            player.Run("pause 700", "wait 35");
            Assert.False(ResourceMgr.NeedUpdate);
            Assert.True(BootTests.IsMainMenuOpen());

            // A newer locals bundle on the server: the check finds it and the game asks to restart.
            Replace(Path.Combine(server, "android", "manifest.csv"), "locals,0,0,1", "locals,0,0,2");
            Replace(Path.Combine(server, "android", "locals", "English.txt"), "DIALOG_CONFIRM = Confirm", "DIALOG_CONFIRM = Leave");
            player.Run("pause 700");
            Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.DialogMessage), MAX_SECONDS));
            Assert.Contains(Localization.Localize("DIALOG_UPDATE_REQUIRED_MSG"), player.Run("screen"));
            player.Run("click DialogMessage/ButtonOK", "wait 1");
            Assert.True(EngineLoop.QuitRequested);

            // The next start downloads the newer locals and reads it; the unchanged bundles come
            // from the download cache (the server has the previews no more).
            Directory.Delete(Path.Combine(server, "android", "previews"), true);
            EngineLoop.Reset();
            BootTests.BootToMainMenu(m_data);
            Assert.Equal("Leave", Localization.Localize("DIALOG_CONFIRM"));
        });
    }

    static string PromptText()
    {
        GameObject label = ScreenView.Find("DialogPrompt/LabelMessage");
        return label == null || !TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.DialogPrompt) ? null : label.GetComponent<UILabel>().text;
    }

    /// <summary>
    /// Runs frames until done: the package downloads on DownloadManager's own thread, in wall-clock
    /// time, which frames run as fast as they go don't give it, so each frame takes a frame's time.
    /// </summary>
    static bool RunInRealTimeUntil(Func<bool> done)
    {
        return EngineLoop.RunUntil(() =>
        {
            Thread.Sleep(33);
            return done();
        }, MAX_SECONDS);
    }

    [Fact]
    public void TheOfferedVersionIsDownloadedCheckedAndHandedToTheInstall()
    {
        string package = Path.Combine(m_data, PACKAGE);
        BootTests.WithServer(m_data, new PlayerState(), () =>
        {
            BootScene.Load(m_data);
            Assert.True(EngineLoop.RunUntil(() => PromptText() == string.Format(Localization.Localize("Download_APKPrompt"), NEW_VERSION), MAX_SECONDS));
            Assert.Contains(NEW_VERSION, PromptText());

            // The package changes on the server after its checksum was sent: the download is
            // refused, and the version check offers it again.
            File.AppendAllText(package, "changed");
            HostPlayer player = new HostPlayer();
            player.Run("click DialogPrompt/ButtonYes");
            Assert.True(RunInRealTimeUntil(() => PromptText() == Localization.Localize("Download_CrcFail")));
            Assert.Equal(DownloadManager.state.ready, DownloadManager.updateApkState);
            Assert.False(File.Exists(Path.Combine(EngineLoop.PersistentDataPath, "Download", Path.GetFileName(PACKAGE))));

            // Downloaded again, it matches: it is kept and handed to the install. (UIButtonImprove
            // takes no click within 0.5 s of frames after the last one.)
            player.Run("wait 1", "click DialogPrompt/ButtonYes");
            Assert.True(RunInRealTimeUntil(() => DownloadManager.updateApkState == DownloadManager.state.installing));
            Assert.Equal("True", PlayerPrefs.GetString("download_apk_finished"));
            Assert.Contains("Initializing/LabelMessage  \"" + Localization.Localize("READ_INSTALL") + "\"", player.Run("screen"));

            // Back from the install without installing, the game goes on to the main menu.
            player.Run("pause 1");
            BootTests.PlayToMainMenu();
        }, server => server.Update = new GameUpdate(NEW_VERSION, package, "http://" + TxtCfgLoader.Get("game_server") + "/" + PACKAGE));
    }

    [Fact]
    public void AForcedVersionIsDownloadedWithOneButtonAndTheGameQuitsAfterItsInstall()
    {
        string package = Path.Combine(m_data, PACKAGE);
        BootTests.WithServer(m_data, new PlayerState(), () =>
        {
            BootScene.Load(m_data);
            Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.DialogMessage), MAX_SECONDS));
            HostPlayer player = new HostPlayer();
            Assert.Contains("DialogMessage/LabelMessage  \"Version " + NEW_VERSION + " of the game is out and is needed to play.", player.Run("screen"));
            Assert.Null(PromptText());

            player.Run("click DialogMessage/ButtonOK");
            Assert.True(RunInRealTimeUntil(() => DownloadManager.updateApkState == DownloadManager.state.installing));
            player.Run("pause 1");
            Assert.True(EngineLoop.QuitRequested);
        }, server => server.Update = new GameUpdate(NEW_VERSION, package, "http://" + TxtCfgLoader.Get("game_server") + "/" + PACKAGE) { Forced = true });
    }

    [Fact]
    public void ADownloadCutShortIsContinuedFromTheBytesHeldAndInstalled()
    {
        // The device holds the package's first bytes from a download cut short.
        string package = Path.Combine(m_data, PACKAGE);
        string held = Path.Combine(EngineLoop.PersistentDataPath, "Download", Path.GetFileName(PACKAGE));
        Directory.CreateDirectory(Path.GetDirectoryName(held));
        File.WriteAllBytes(held, new ArraySegment<byte>(File.ReadAllBytes(package), 0, 40).ToArray());
        PlayerPrefs.SetString("download_apk_finished", "False");
        BootTests.WithServer(m_data, new PlayerState(), () =>
        {
            BootScene.Load(m_data);
            Assert.True(EngineLoop.RunUntil(() => PromptText() != null, MAX_SECONDS));
            HostPlayer player = new HostPlayer();
            string screen = player.Run("screen");
            Assert.Contains("DialogPrompt/LabelMessage  \"Part of version " + NEW_VERSION + " is downloaded. Download the rest now?\"", screen);
            Assert.Contains("DialogPrompt/ButtonYes/Label  \"Continue\"", screen);

            player.Run("click DialogPrompt/ButtonYes");
            Assert.True(RunInRealTimeUntil(() => DownloadManager.updateApkState == DownloadManager.state.installing));
            Assert.Equal(File.ReadAllBytes(package), File.ReadAllBytes(held));
        }, server => server.Update = new GameUpdate(NEW_VERSION, package, "http://" + TxtCfgLoader.Get("game_server") + "/" + PACKAGE));
    }
}
