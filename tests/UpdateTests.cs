using System;
using System.IO;
using System.Threading;
using SmashGameServer;
using UnityEngine;
using Xunit;

// The game's updates from the start: a newer game version the server offers (self-update).
public class UpdateTests : IDisposable
{
    const float MAX_SECONDS = 60f;
    const string NEW_VERSION = "1.1.0";
    const string PACKAGE = "update/Smash-1.1.0.apk";

    readonly string m_temp = Path.Combine(Path.GetTempPath(), "smash-update-" + Guid.NewGuid().ToString("N"));
    readonly string m_data;

    public UpdateTests()
    {
        EngineLoop.Reset();
        EngineLoop.PersistentDataPath = Path.Combine(m_temp, "persistent");
        m_data = Path.Combine(m_temp, "data");
        BootTests.CopyFolder(BootTests.ShippedData(), m_data);
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        if (Directory.Exists(m_temp))
        {
            Directory.Delete(m_temp, true);
        }
    }

    static string PromptText()
    {
        GameObject label = ScreenView.Find("DialogPrompt/LabelMessage");
        return label == null || !TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.DialogPrompt) ? null : label.GetComponent<UILabel>().text;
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
            Assert.True(EngineLoop.RunUntil(() => PromptText() == Localization.Localize("Download_CrcFail"), MAX_SECONDS));
            Assert.NotEqual(DownloadManager.state.installing, DownloadManager.updateApkState);

            // Downloaded again, it matches: it is kept and handed to the install. (A button takes a
            // tap 0.1 s of the wall clock after its last.)
            Thread.Sleep(200);
            player.Run("click DialogPrompt/ButtonYes");
            Assert.True(EngineLoop.RunUntil(() => DownloadManager.updateApkState == DownloadManager.state.installing, MAX_SECONDS));
            Assert.Equal("True", PlayerPrefs.GetString("download_apk_finished"));
            Assert.Contains("Initializing/LabelMessage  \"" + Localization.Localize("READ_INSTALL") + "\"", player.Run("screen"));

            // Back from the install without installing, the game goes on to the main menu.
            player.Run("pause 1");
            BootTests.PlayToMainMenu();
        }, server => server.Update = new GameUpdate(NEW_VERSION, package, "http://" + TxtCfgLoader.Get("game_server") + "/" + PACKAGE));
    }
}
