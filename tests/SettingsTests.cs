/*
 * Each test plays the game booted to its main menu, with a PlayerState as the server's record of
 * the player, and drives settings, feedback, link codes, account deletion, quit prompts and social
 * sign-in through HostPlayer commands that click, type, press keys and wait. Results are read from
 * the screen text, from engine and game singletons, and from the PlayerState. The persistent data
 * path stands for the device: the constructor points it at a device-1 folder, and Restart switches
 * folders, so the same folder means the same device and a new one means a fresh device.
 * OpenSettings starts from the main menu's Setting button, so it must be called while that menu is
 * showing.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using com.belnera.smash.proto;
using SmashGameServer;
using UnityEngine;
using Xunit;

// The settings and account jobs as a player runs them: booted to the main menu against the stand-in server, then
// the host's commands through the settings' and dialogs' own buttons.
public class SettingsTests : EngineTest
{
    /// <summary>
    /// Upper bound in seconds for the RunUntil waits on an account switch; the Assert.True around
    /// each call fails when RunUntil returns false.
    /// </summary>
    const float MAX_SECONDS = 60f;

    /// <summary>
    /// Used by both Play and Restart's boot, so every restart boots from the same shipped data.
    /// </summary>
    readonly string m_data = BootTests.ShippedData();
    /// <summary>
    /// Restart does not replace this object, so after a restart the assertions still read the same
    /// record (UserId, Feedback, Accounts, SocialId).
    /// </summary>
    readonly PlayerState m_player = new PlayerState();
    readonly HostPlayer m_host = new HostPlayer();

    public SettingsTests()
    {
        // Set before any test boots, so the first run and a later Restart("device-1") share one
        // folder and the settings saved on the first run are found again.
        EngineLoop.PersistentDataPath = Path.Combine(m_temp, "device-1");
    }

    /// <summary>
    /// The game started again on this device, or first on another one: a new process, the
    /// device's own PlayerPrefs kept.
    /// </summary>
    void Restart(string device)
    {
        EngineLoop.Reset();
        // The path is set after the reset and before the new process boots, so the boot that
        // follows reads the chosen device's folder.
        EngineLoop.PersistentDataPath = Path.Combine(m_temp, device);
        StartAsANewProcess();
        BootTests.BootToMainMenu(m_data);
    }

    /// <summary>
    /// The main menu's Setting item, then the settings' section by its navigation item.
    /// </summary>
    string OpenSettings(string item)
    {
        m_host.Run("click Main/Menu/Items/ButtonSetting", "wait 2");
        // The item is a navigation entry such as ItemGeneral or ItemFeedback; the returned text is
        // the screen after that section has had two seconds to open.
        return m_host.Run("click SettingNavigationBar/Menu/" + item, "wait 2", "screen");
    }

    [Fact]
    public void SettingsAreChangedFromTheirSectionsAndHoldAfterARestart()
    {
        Play(m_data, m_player, () =>
        {
            string screen = OpenSettings("ItemGeneral");
            Assert.Contains("Settings/Sound/Music  [x]  [button]", screen);
            // One click on each toggle turns both sounds off, because the screen showed Music as
            // "[x]" just before.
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
            // The High quality is read back from GameQualities, and the Low frame rate limit both
            // labels itself "30" and sets Application.targetFrameRate to 30.
            Assert.Equal(GameQualities.QualityLevel.High, GameQualities.Level);
            Assert.Contains("SettingQuality/FpsLimit/Low/Label  \"30\"", screen);
            Assert.Equal(30, Application.targetFrameRate);
            // Two RightArrow presses on the focused Main light slider leave it at "4.00".
            Assert.Contains("SettingQuality/Lights/Main/Value  \"4.00\"", screen);

            screen = m_host.Run("click SettingNavigationBar/Menu/ItemControl", "wait 2", "screen");
            Assert.Contains("SettingControl/Help  texture ControlHelp_Amazon_English", screen);

            // A restart on the same device folder must show the sound, quality and frame rate
            // choices made above.
            Restart("device-1");
            screen = OpenSettings("ItemGeneral");
            Assert.Contains("Settings/Sound/Music  [ ]", screen);
            Assert.Contains("Settings/Sound/SoundEffects/State  \"Off\"", screen);
            screen = m_host.Run("click SettingNavigationBar/Menu/ItemQuality", "wait 2", "screen");
            Assert.Contains("SettingQuality/Quality/High  [x]", screen);
            Assert.Contains("SettingQuality/FpsLimit/Low  [x]", screen);
            // The FpsLimit preference stores the option's name, "Low", not the rate of 30.
            Assert.Equal("Low", PlayerPrefs.GetString("FpsLimit"));
        });
    }

    [Fact]
    public void FeedbackWithATextIsKeptByTheServer()
    {
        Play(m_data, m_player, () =>
        {
            OpenSettings("ItemFeedback");

            // Nothing typed: the game only reminds the player to type.
            m_host.Run("click ScreenFeedBack/ButtonSend", "wait 0.6");
            // With both fields empty nothing is sent to the server; the reminder shows up only as
            // the Remind object's TweenAlpha being enabled.
            Assert.Empty(m_player.Feedback);
            Assert.True(ScreenView.Find("ScreenFeedBack/Remind").GetComponent<TweenAlpha>().enabled);

            string screen = m_host.Run("type ScreenFeedBack/Subject Camera", "type ScreenFeedBack/Content The fight camera is great",
                                       "click ScreenFeedBack/ButtonSend", "wait 3", "screen");
            // The server keeps subject and content joined as "subject: content", so "Camera" and
            // "The fight camera is great" are stored as "Camera: The fight camera is great". The
            // form then resets to its "Type here" placeholder.
            Assert.Equal(new[] { "Camera: The fight camera is great" }, m_player.Feedback);
            Assert.Contains("ScreenFeedBack/Title  \"Thank you for your feedback!\"", screen);
            Assert.Contains("ScreenFeedBack/Content/Label  \"Type here\"", screen);
        });
    }

    [Fact]
    public void ALinkCodeMovesAnotherDeviceOntoTheAccountThatMadeIt()
    {
        Play(m_data, m_player, () =>
        {
            int account = m_player.UserId;
            OpenSettings("ItemGeneral");
            m_host.Run("click Settings/Account/ButtonLink", "wait 1", "click DialogLink/ButtonNewDevice", "wait 1");
            string screen = m_host.Run("click DialogLink/ButtonIOS", "wait 2", "screen");
            // Takes the digits from the code label. Group 1 is empty when the label is missing,
            // and the next assertion catches that case.
            string code = Regex.Match(screen, "DialogGetEnterCode/LabelCode  \"(\\d+)\"").Groups[1].Value;
            Assert.NotEqual("", code);
            // After the three seconds of waits the countdown reads between 1m50s and 1m59s, which
            // is what the pattern 1m5\ds accepts.
            Assert.Matches("DialogGetEnterCode/LabelExpired  \"Time left:1m5\\ds\"", screen);

            // A new device has an account of its own until it enters the code.
            Restart("device-2");
            Assert.NotEqual(account, NetworkClient.Instance.UserId);
            OpenSettings("ItemGeneral");
            m_host.Run("click Settings/Account/ButtonLink", "wait 1", "click DialogLink/ButtonAnotherDevice", "wait 1");
            // A leading 0 turns the code into a different string, so the server rejects it and the
            // device keeps its own account.
            screen = m_host.Run("type DialogEnterLinkCode/InputCode 0" + code, "click DialogEnterLinkCode/ButtonOK", "wait 2", "screen");
            Assert.Contains("DialogMessage/LabelMessage  \"This code is wrong or has expired.\"", screen);
            Assert.NotEqual(account, NetworkClient.Instance.UserId);

            m_host.Run("click DialogMessage/ButtonOK", "wait 1");
            m_host.Run("type DialogEnterLinkCode/InputCode " + code, "click DialogEnterLinkCode/ButtonOK");
            // Waits for both the switch of user id and the main menu to open again, since the link
            // logs the device in to the other account.
            Assert.True(EngineLoop.RunUntil(() => NetworkClient.Instance.UserId == account && BootTests.IsMainMenuOpen(), MAX_SECONDS));
            // The server's record still carries the account that made the code.
            Assert.Equal(account, m_player.UserId);

            // The device logs in to that account from now on.
            Restart("device-2");
            Assert.Equal(account, NetworkClient.Instance.UserId);
        });
    }

    [Fact]
    public void ADeletedAccountIsForgottenAndTheGameStartsAsANewPlayer()
    {
        Play(m_data, m_player, () =>
        {
            int deleted = m_player.UserId;
            // The device's login serial is kept so that the server's mapping for it can be checked
            // after deletion.
            string device = LoginMgr.Instance.currentLoginSerial;
            OpenSettings("ItemGeneral");
            string screen = m_host.Run("click Settings/Account/ButtonDeleteAccount", "wait 1", "screen");
            Assert.Contains("DialogPrompt/LabelMessage  \"Delete your account?", screen);
            m_host.Run("click DialogPrompt/ButtonYes", "wait 2");
            // Confirming the deletion plays the game from its boot again, and that boot gives the
            // device a new user id.
            BootTests.PlayToMainMenu();
            Assert.NotEqual(deleted, NetworkClient.Instance.UserId);
            // A null here means the server no longer maps this device's serial to any account.
            Assert.Null(m_player.AccountOf(device, null));
        });
    }

    [Fact]
    public void LogoutAsksFirstAndItsConfirmEndsTheGame()
    {
        // Back stays, Confirm ends the game.
        Play(m_data, m_player, () =>
        {
            string screen = m_host.Run("click Main/Menu/Items/ButtonLogout", "wait 1", "screen");
            Assert.Contains("DialogMessage/LabelMessage  \"Do you want to quit the game?\"", screen);
            m_host.Run("click DialogMessage/ButtonBack", "wait 1");
            // Back only closes the dialog, so no quit has been requested yet.
            Assert.False(EngineLoop.QuitRequested);
            m_host.Run("click Main/Menu/Items/ButtonLogout", "wait 1");
            m_host.Run("click DialogMessage/ButtonOK", "wait 1");
            Assert.True(EngineLoop.QuitRequested);
        });
    }

    [Fact]
    public void TheBackKeyAsksToQuitOnTheMainMenuAndGoesBackFromALabScreen()
    {
        Play(m_data, m_player, () =>
        {
            // On the main menu Escape opens the quit prompt. After No, the same key on the lab's
            // ViewCharacter screen goes back to Main without asking to quit.
            string screen = m_host.Run("key Escape", "wait 1", "screen");
            Assert.Contains("DialogPrompt/LabelMessage  \"Do you want to quit the game?\"", screen);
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
        Play(m_data, m_player, () =>
        {
            OpenSettings("ItemGeneral");
            // Starts a server-side session dated now, so the game's next request, the link-code
            // request below, is answered as coming from a session replaced elsewhere.
            m_player.StartSession(MessageHandler.UnixNow());

            string screen = m_host.Run("click Settings/Account/ButtonLink", "wait 1", "click DialogLink/ButtonNewDevice", "wait 1");
            screen = m_host.Run("click DialogLink/ButtonIOS", "wait 2", "screen");
            Assert.Contains("DialogMessage/LabelMessage  \"Your session has ended. Please start the game again.\"", screen);
            // The message is shown first, and the quit is requested only once its OK is clicked.
            Assert.False(EngineLoop.QuitRequested);
            m_host.Run("click DialogMessage/ButtonOK", "wait 1");
            Assert.True(EngineLoop.QuitRequested);
        });
    }

    [Fact]
    public void SignInsWithoutAnAccountLeaveAGuest()
    {
        // No account is signed in to Facebook or Play Games: the sign-in's dialog closes and the
        // player stays a guest.
        Play(m_data, m_player, () =>
        {
            OpenSettings("ItemGeneral");
            // No account is signed in, so the Facebook click changes nothing, and the sign-in
            // button opens DialogSign offering Google+.
            string screen = m_host.Run("click Settings/Account/Facebook", "wait 1", "click Settings/Account/ButtonSignIn", "wait 1", "screen");
            Assert.Contains("== DialogSign (current)", screen);
            Assert.Contains("DialogSign/LabelMessage  \"Sign in to keep your progress on every device.\"", screen);
            Assert.Contains("DialogSign/ButtonSign/Label  \"Google+\"", screen);
            screen = m_host.Run("click DialogSign/ButtonSign", "wait 2", "screen");
            Assert.Contains("== Settings (current)", screen);
            Assert.DoesNotContain("DialogSign", screen);
            Assert.Contains("Settings/Account/Facebook/Label  \"Connect to Facebook\"", screen);
            Assert.Null(PlatformGoogle.Instance.snId);
            Assert.Null(m_player.SocialId(SocialNetworkType.FACEBOOK));
            // Nothing is bound: no Play Games id, no Facebook id on the server, and still the
            // single account.
            Assert.Equal(1, m_player.Accounts.Count);
        });
    }

    [Fact]
    public void AFacebookAccountSignedInIsBoundUntilDisconnected()
    {
        // Signed in by test code, the game binds the account to this game account.
        Play(m_data, m_player, () =>
        {
            // The sign-in answers with an id and a token built from the network's name, so
            // Facebook yields "fb-FACEBOOK", the id checked on the server.
            SocialSignIn.Account = network => new[] { "fb-" + network, "token" };
            OpenSettings("ItemGeneral");
            string screen = m_host.Run("click Settings/Account/Facebook", "wait 2", "screen");
            Assert.Contains("Settings/Account/Facebook/Connected/Label  \"Facebook connected\"", screen);
            Assert.Equal("fb-FACEBOOK", m_player.SocialId(SocialNetworkType.FACEBOOK));

            screen = m_host.Run("click Settings/Account/Facebook/Connected/ButtonDisconnect", "wait 1", "screen");
            Assert.Contains("Settings/Account/Facebook/Label  \"Connect to Facebook\"", screen);
        });
    }

    [Fact]
    public void APlayGamesAccountIsBoundAndAnotherDeviceSignedInToItMovesOntoItsGameOnlyWhenAsked()
    {
        // Signed in by test code, the game binds the account to this game account, and Play
        // Games gets the achievement the first run reached and the fame score.
        Play(m_data, m_player, () =>
        {
            int account = m_player.UserId;
            // The Play Games player must be set before signing in. It is set again after the
            // restart, before device-2 signs in.
            Prime31.PlayGameServices.LocalPlayer = new Prime31.GPGPlayerInfo { playerId = "google-7", name = "Seven" };
            OpenSettings("ItemGeneral");
            // Logged captures the log written during sign-in, where the achievement unlock and the
            // fame score sent to Play Games appear.
            string log = Logged(() => m_host.Run("click Settings/Account/ButtonSignIn", "wait 1", "click DialogSign/ButtonSign", "wait 2"));
            Assert.Equal("google-7", PlatformGoogle.Instance.snId);
            Assert.True(m_player.IsAccountOf("google-7", null));
            Assert.Contains("Play Games: achievement \"FirstAniform\" unlocked", log);
            Assert.Contains("Play Games: score 0 on leaderboard \"Fame\"", log);

            // A new device's game signed in to the same account asks first; Yes moves the device onto it.
            Restart("device-2");
            Assert.NotEqual(account, NetworkClient.Instance.UserId);
            Prime31.PlayGameServices.LocalPlayer = new Prime31.GPGPlayerInfo { playerId = "google-7", name = "Seven" };
            OpenSettings("ItemGeneral");
            string screen = m_host.Run("click Settings/Account/ButtonSignIn", "wait 1", "click DialogSign/ButtonSign", "wait 2", "screen");
            // The prompt's text is the localized format filled in with "Google Play". Until Yes is
            // clicked, the device stays on its own account.
            Assert.Contains("DialogPrompt/LabelMessage  \"" + string.Format(Localization.Localize("SignIn_PlatformAccountExisted"), "Google Play") + "\"", screen);
            Assert.NotEqual(account, NetworkClient.Instance.UserId);
            m_host.Run("click DialogPrompt/ButtonYes");
            // Yes logs the device in to the bound account; the wait ends once that user id is
            // current and the main menu is open again.
            Assert.True(EngineLoop.RunUntil(() => NetworkClient.Instance.UserId == account && BootTests.IsMainMenuOpen(), MAX_SECONDS));
        });
    }
}
