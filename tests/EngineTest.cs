using System;
using System.IO;
using System.Reflection;
using com.belnera.smash.proto;
using SmashGameServer;
using UnityEngine;
using Xunit;

/// <summary>
/// The base of the tests that run the game: each test starts as a new process of the game would
/// and ends with the engine stand-in reset, and has its own temporary folder, whose "persistent" is
/// the device's persistent data path.
/// </summary>
public abstract class EngineTest : IDisposable
{
    /// <summary>
    /// UIButtonImprove takes one click of a button per cooldownTime (0.1 s) of the wall clock, which
    /// frames run as fast as they go don't advance: HostPlayer waits this long before each click.
    /// </summary>
    internal const int BUTTON_COOLDOWN_MS = 150;

    protected readonly string m_temp;

    protected EngineTest()
    {
        m_temp = Path.Combine(Path.GetTempPath(), "smash-" + GetType().Name + "-" + Guid.NewGuid().ToString("N"));
        EngineLoop.Reset();
        EngineLoop.PersistentDataPath = Path.Combine(m_temp, "persistent");
        StartAsANewProcess();
    }

    public virtual void Dispose()
    {
        // The shop and the bag let go of the game's managers as their screens close; the reset sends no messages.
        if (TUIScreenMgr.Instance != null)
        {
            TUIScreenMgr.Instance.CloseAllScreens(true);
        }
        EngineLoop.Reset();
        if (Directory.Exists(m_temp))
        {
            Directory.Delete(m_temp, true);
        }
    }

    /// <summary>
    /// The game's statics that outlive the engine's reset in this process, as a new process of the
    /// game has them, and the outside services' stand-ins as they answer until a test says otherwise.
    /// </summary>
    protected static void StartAsANewProcess()
    {
        // The client's state machine, new in Idle: a test that failed mid-fight left it out of Idle
        // (and the fight's managers its MessageError would unload are gone with the engine's reset).
        typeof(ClientStateMachine).GetMethod("Init", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ClientStateMachine.Instance, null);
        // ShopMgr reads the build's goods once a process; an Amazon build's are its own.
        typeof(ShopMgr).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        // The social network's account an earlier sign-in kept.
        SocialNetworkFactory.SocialInstance(SocialNetworkType.FACEBOOK).SetExpired();
        // The social connect buttons of earlier boots, gone, still joined to this event.
        BaseSocial.onSocialConnected = null;
        // Google's platform account an earlier sign-in kept, and the login it made.
        PlatformGoogle.Instance.snId = null;
        SmartLoginMgr.enablePlatform = true;
        LoginMgr.LoginState.CurrentLoginState = LoginType.LOGIN_COMMON;
        // The leaderboard tutorial's step, which a new start begins at 0.
        TutorialLeaderBoard.s_step = 0;
        // The leaderboards the game keeps for a while, which a new start hasn't fetched yet.
        LeaderboardCondition.jockeyData = null;
        // The main menu's focus, which its OnDestroy resets; the engine's reset sends none.
        MainMenuMgr.SetElementFocuse(1, 0);
        // DownloadManager's folder for the game's package, taken from the persistent path, and no package checked yet.
        typeof(DownloadManager).GetField("destinationPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Application.persistentDataPath + "/Download/");
        typeof(DownloadManager).GetField("s_crcSuccess", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        typeof(DownloadManager).GetField("s_crcReDownLoad", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        // PlayerDataMgr's current chamber, read back from here: a new install's is the first.
        PlayerPrefs.SetString("PlayerCurrentCharacterSlotIndex", "0");
        // No account is signed in to the outside services and the store takes no money.
        Prime31.PlayGameServices.LocalPlayer = null;
        SocialSignIn.Account = null;
        SocialSignIn.Friends = null;
        StoreBilling.Cashier = null;
    }

    /// <summary>
    /// Runs play with the game booted to the main menu on the data, against the stand-in server
    /// for player.
    /// </summary>
    protected static void Play(string data, PlayerState player, Action play)
    {
        BootTests.WithServer(data, player, () =>
        {
            BootTests.BootToMainMenu(data);
            play();
        });
    }

    /// <summary>
    /// Runs play and answers what it wrote to the console (the game's log).
    /// </summary>
    protected static string Logged(Action play)
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        try
        {
            play();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    /// <summary>
    /// Replaces the text from, which the file must hold, with to.
    /// </summary>
    protected static void Replace(string path, string from, string to)
    {
        string text = File.ReadAllText(path);
        Assert.Contains(from, text);
        File.WriteAllText(path, text.Replace(from, to));
    }
}
