using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using com.belnera.smash.proto;
using SmashGameServer;
using UnityEngine;
using Xunit;

// Issue 14's jobs as a player runs them: booted to the main menu against the stand-in server, then
// the host's commands through the settings' and dialogs' own buttons.
public class SettingsTests : EngineTest
{
    const float MAX_SECONDS = 60f;

    readonly string m_data = BootTests.ShippedData();
    readonly PlayerState m_player = new PlayerState();
    readonly HostPlayer m_host = new HostPlayer();

    public SettingsTests()
    {
        // A static event outlives the engine's reset; the buttons of earlier boots are gone.
        BaseSocial.onSocialConnected = null;
        EngineLoop.PersistentDataPath = Path.Combine(m_temp, "device-1");
    }

    public override void Dispose()
    {
        Prime31.PlayGameServices.LocalPlayer = null;
        SocialSignIn.Account = null;
        PlatformGoogle.Instance.snId = null;
        // The main menu keeps its focus in statics that its OnDestroy resets; the reset sends none.
        MainMenuMgr.SetElementFocuse(1, 0);
        base.Dispose();
    }

    /// <summary>
    /// The game started again on this device, or first on another one: the engine's state gone,
    /// the device's own PlayerPrefs kept.
    /// </summary>
    void Restart(string device)
    {
        EngineLoop.Reset();
        EngineLoop.PersistentDataPath = Path.Combine(m_temp, device);
        BootTests.BootToMainMenu(m_data);
    }

    /// <summary>
    /// The main menu's Setting item, then the settings' section by its navigation item.
    /// </summary>
    string OpenSettings(string item)
    {
        Thread.Sleep(200);
        m_host.Run("click Main/Menu/Items/ButtonSetting", "wait 2");
        return m_host.Run("click SettingNavigationBar/Menu/" + item, "wait 2", "screen");
    }

    [Fact]
    public void SettingsAreChangedFromTheirSectionsAndHoldAfterARestart()
    {
        BootTests.WithServer(m_data, m_player, () =>
        {
            BootTests.BootToMainMenu(m_data);
            string screen = OpenSettings("ItemGeneral");
            Assert.Contains("Settings/Sound/Music  [x]  [button]", screen);
            screen = m_host.Run("click Settings/Sound/Music", "click Settings/Sound/SoundEffects", "wait 1", "screen");
            Assert.Contains("Settings/Sound/Music/State  \"Off\"", screen);
            Assert.Contains("Settings/Sound/SoundEffects  [ ]", screen);
            Assert.False(SoundEffectsSettingState.soundEffectsOn);

            // Graphics: a quality of chaos/quality_config, the frame rate limit and a light slider
            // moved by the arrow keys.
            screen = m_host.Run("click SettingNavigationBar/Menu/ItemQuality", "wait 2",
                                "click SettingQuality/Quality/High", "wait 1",
                                "click SettingQuality/FpsLimit/Low", "wait 1",
                                "click SettingQuality/Lights/Main", "key RightArrow", "key RightArrow", "wait 1", "screen");
            Assert.Equal(GameQualities.QualityLevel.High, GameQualities.Level);
            Assert.Contains("SettingQuality/FpsLimit/Low/Label  \"30\"", screen);
            Assert.Equal(30, Application.targetFrameRate);
            Assert.Contains("SettingQuality/Lights/Main/Value  \"4.00\"", screen);

            screen = m_host.Run("click SettingNavigationBar/Menu/ItemControl", "wait 2", "screen");
            Assert.Contains("SettingControl/Help  texture ControlHelp_Amazon_English", screen);

            Restart("device-1");
            screen = OpenSettings("ItemGeneral");
            Assert.Contains("Settings/Sound/Music  [ ]", screen);
            Assert.Contains("Settings/Sound/SoundEffects/State  \"Off\"", screen);
            screen = m_host.Run("click SettingNavigationBar/Menu/ItemQuality", "wait 2", "screen");
            Assert.Contains("SettingQuality/Quality/High  [x]", screen);
            Assert.Contains("SettingQuality/FpsLimit/Low  [x]", screen);
            Assert.Equal("Low", PlayerPrefs.GetString("FpsLimit"));
        });
    }

    [Fact]
    public void FeedbackWithATextIsKeptByTheServer()
    {
        BootTests.WithServer(m_data, m_player, () =>
        {
            BootTests.BootToMainMenu(m_data);
            OpenSettings("ItemFeedback");

            // Nothing typed: the game only reminds the player to type.
            m_host.Run("click ScreenFeedBack/ButtonSend", "wait 0.6");
            Assert.Empty(m_player.Feedback);
            Assert.True(ScreenView.Find("ScreenFeedBack/Remind").GetComponent<TweenAlpha>().enabled);

            Thread.Sleep(200);
            string screen = m_host.Run("type ScreenFeedBack/Subject Camera", "type ScreenFeedBack/Content The fight camera is great",
                                       "click ScreenFeedBack/ButtonSend", "wait 3", "screen");
            Assert.Equal(new[] { "Camera: The fight camera is great" }, m_player.Feedback);
            Assert.Contains("ScreenFeedBack/Title  \"Thank you for your feedback!\"", screen);
            Assert.Contains("ScreenFeedBack/Content/Label  \"Type here\"", screen);
        });
    }

    [Fact]
    public void ALinkCodeMovesAnotherDeviceOntoTheAccountThatMadeIt()
    {
        BootTests.WithServer(m_data, m_player, () =>
        {
            BootTests.BootToMainMenu(m_data);
            int account = m_player.UserId;
            OpenSettings("ItemGeneral");
            m_host.Run("click Settings/Account/ButtonLink", "wait 1", "click DialogLink/ButtonNewDevice", "wait 1");
            Thread.Sleep(200);
            string screen = m_host.Run("click DialogLink/ButtonIOS", "wait 2", "screen");
            string code = Regex.Match(screen, "DialogGetEnterCode/LabelCode  \"(\\d+)\"").Groups[1].Value;
            Assert.NotEqual("", code);
            Assert.Matches("DialogGetEnterCode/LabelExpired  \"Time left:1m5\\ds\"", screen);

            // A new device has an account of its own until it enters the code.
            Restart("device-2");
            Assert.NotEqual(account, NetworkClient.Instance.UserId);
            OpenSettings("ItemGeneral");
            m_host.Run("click Settings/Account/ButtonLink", "wait 1", "click DialogLink/ButtonAnotherDevice", "wait 1");
            screen = m_host.Run("type DialogEnterLinkCode/InputCode 0" + code, "click DialogEnterLinkCode/ButtonOK", "wait 2", "screen");
            Assert.Contains("DialogMessage/LabelMessage  \"This code is wrong or has expired.\"", screen);
            Assert.NotEqual(account, NetworkClient.Instance.UserId);

            Thread.Sleep(200);
            m_host.Run("click DialogMessage/ButtonOK", "wait 1");
            Thread.Sleep(200);
            m_host.Run("type DialogEnterLinkCode/InputCode " + code, "click DialogEnterLinkCode/ButtonOK");
            Assert.True(EngineLoop.RunUntil(() => NetworkClient.Instance.UserId == account && BootTests.IsMainMenuOpen(), MAX_SECONDS));
            Assert.Equal(account, m_player.UserId);

            // The device logs in to that account from now on.
            Restart("device-2");
            Assert.Equal(account, NetworkClient.Instance.UserId);
        });
    }

    [Fact]
    public void ADeletedAccountIsForgottenAndTheGameStartsAsANewPlayer()
    {
        BootTests.WithServer(m_data, m_player, () =>
        {
            BootTests.BootToMainMenu(m_data);
            int deleted = m_player.UserId;
            string device = LoginMgr.Instance.currentLoginSerial;
            OpenSettings("ItemGeneral");
            string screen = m_host.Run("click Settings/Account/ButtonDeleteAccount", "wait 1", "screen");
            Assert.Contains("DialogPrompt/LabelMessage  \"Delete your account?", screen);
            m_host.Run("click DialogPrompt/ButtonYes", "wait 2");
            BootTests.PlayToMainMenu();
            Assert.NotEqual(deleted, NetworkClient.Instance.UserId);
            Assert.Null(m_player.AccountOf(device, null));

            // Logout asks first; Back stays, Confirm ends the game.
            Thread.Sleep(200);
            screen = m_host.Run("click Main/Menu/Items/ButtonLogout", "wait 1", "screen");
            Assert.Contains("DialogMessage/LabelMessage  \"Do you want to quit the game?\"", screen);
            Thread.Sleep(200);
            m_host.Run("click DialogMessage/ButtonBack", "wait 1");
            Assert.False(EngineLoop.QuitRequested);
            Thread.Sleep(200);
            m_host.Run("click Main/Menu/Items/ButtonLogout", "wait 1");
            Thread.Sleep(200);
            m_host.Run("click DialogMessage/ButtonOK", "wait 1");
            Assert.True(EngineLoop.QuitRequested);
        });
    }

    [Fact]
    public void TheBackKeyAsksToQuitOnTheMainMenuAndGoesBackFromALabScreen()
    {
        BootTests.WithServer(m_data, m_player, () =>
        {
            BootTests.BootToMainMenu(m_data);
            string screen = m_host.Run("key Escape", "wait 1", "screen");
            Assert.Contains("DialogPrompt/LabelMessage  \"Do you want to quit the game?\"", screen);
            Thread.Sleep(200);
            screen = m_host.Run("click DialogPrompt/ButtonNo", "wait 1", "click Main/Menu/Items/ButtonMyLab", "wait 3", "screen");
            Assert.Contains("== ViewCharacter (current)", screen);
            screen = m_host.Run("key Escape", "wait 2", "screen");
            Assert.Contains("== Main (current)", screen);
            Assert.DoesNotContain("LabNavigationBar", screen);
            Assert.False(EngineLoop.QuitRequested);
        });
    }

    [Fact]
    public void ARequestFromASessionLoggedInElsewhereShowsTheMessageAndEndsTheGame()
    {
        BootTests.WithServer(m_data, m_player, () =>
        {
            BootTests.BootToMainMenu(m_data);
            OpenSettings("ItemGeneral");
            m_player.StartSession(MessageHandler.UnixNow());

            string screen = m_host.Run("click Settings/Account/ButtonLink", "wait 1", "click DialogLink/ButtonNewDevice", "wait 1");
            Thread.Sleep(200);
            screen = m_host.Run("click DialogLink/ButtonIOS", "wait 2", "screen");
            Assert.Contains("DialogMessage/LabelMessage  \"Your session has ended. Please start the game again.\"", screen);
            Assert.False(EngineLoop.QuitRequested);
            Thread.Sleep(200);
            m_host.Run("click DialogMessage/ButtonOK", "wait 1");
            Assert.True(EngineLoop.QuitRequested);
        });
    }

    [Fact]
    public void SignInsWithoutAnAccountLeaveAGuestAndASignedInOneIsBound()
    {
        BootTests.WithServer(m_data, m_player, () =>
        {
            BootTests.BootToMainMenu(m_data);
            int account = m_player.UserId;
            OpenSettings("ItemGeneral");
            string screen = m_host.Run("click Settings/Account/Facebook", "wait 1", "click Settings/Account/ButtonSignIn", "wait 1", "screen");
            Assert.Contains("Settings/Account/Facebook/Label  \"Connect to Facebook\"", screen);
            Thread.Sleep(200);
            m_host.Run("click DialogSign/ButtonSign", "wait 2");
            Assert.Null(PlatformGoogle.Instance.snId);
            Assert.Null(m_player.SocialId(SocialNetworkType.FACEBOOK));
            Assert.Null(m_player.AccountOf("google-7", null));

            // Signed in by test code: the game binds both accounts to this game account.
            SocialSignIn.Account = network => new[] { "fb-" + network, "token" };
            Prime31.PlayGameServices.LocalPlayer = new Prime31.GPGPlayerInfo { playerId = "google-7", name = "Seven" };
            Thread.Sleep(200);
            screen = m_host.Run("click Settings/Account/Facebook", "wait 2", "screen");
            Assert.True(screen.Contains("Settings/Account/Facebook/Connected/Label  \"Facebook connected\""), screen);
            Assert.Equal("fb-FACEBOOK", m_player.SocialId(SocialNetworkType.FACEBOOK));
            Thread.Sleep(200);
            m_host.Run("click Settings/Account/ButtonSignIn", "wait 1");
            Thread.Sleep(200);
            StringWriter log = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(log);
            try
            {
                m_host.Run("click DialogSign/ButtonSign", "wait 2");
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Equal("google-7", PlatformGoogle.Instance.snId);
            Assert.True(m_player.IsAccountOf("google-7", null));
            Assert.Equal(account, NetworkClient.Instance.UserId);
            // Bound, Play Games gets the achievement the first run reached and the fame score.
            Assert.Contains("Play Games: achievement \"FirstAniform\" unlocked", log.ToString());
            Assert.Contains("Play Games: score 0 on leaderboard \"Fame\"", log.ToString());

            Thread.Sleep(200);
            screen = m_host.Run("click Settings/Account/Facebook/Connected/ButtonDisconnect", "wait 1", "screen");
            Assert.Contains("Settings/Account/Facebook/Label  \"Connect to Facebook\"", screen);
        });
    }
}
