using System;
using System.IO;
using System.Threading;
using com.belnera.smash.proto;
using SmashGameServer;
using UnityEngine;
using Xunit;

// Issue 19's jobs as a player runs them: booted to the main menu against the stand-in server, then
// the host's commands through the screens' own buttons.
public class ProgressionTests : IDisposable
{
    readonly string m_temp = Path.Combine(Path.GetTempPath(), "smash-progression-" + Guid.NewGuid().ToString("N"));
    readonly string m_data = BootTests.ShippedData();
    readonly PlayerState m_player = new PlayerState();
    readonly HostPlayer m_host = new HostPlayer();

    public ProgressionTests()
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

    void Play(Action play)
    {
        BootTests.WithServer(m_data, m_player, () =>
        {
            BootTests.BootToMainMenu(m_data);
            play();
        });
    }

    int ServerCrystals()
    {
        return m_player.BuildUserData().resources[(int)ResourceType.SOFT_CURRENCY];
    }

    /// <summary>
    /// A button's second tap: UIButtonImprove takes a tap 0.1 s of the wall clock after its last.
    /// </summary>
    string ClickAgain(string path)
    {
        Thread.Sleep(200);
        return m_host.Run("click " + path, "wait 1", "screen");
    }

    [Fact]
    public void DailyRewardIsClaimedOnceFromItsDialog()
    {
        Play(() =>
        {
            int crystals = PlayerDataMgr.Instance.SoftCurrency;
            string screen = m_host.Run("click Main/Menu/Items/ButtonDailyReward", "wait 1", "screen");
            Assert.Contains("DialogDailyReward/Days/DailyReward_0/Count  \"100\"", screen);
            Assert.Contains("DialogDailyReward/Milestones/Bonus0/Day  \"1 Days\"", screen);
            Assert.Contains("DialogDailyReward/ButtonClaim  [button]", screen);

            // Day 1's row (100 crystals) and the day-1 milestone (50) are paid; the dialog stamps both.
            screen = m_host.Run("click DialogDailyReward/ButtonClaim", "wait 3", "screen");
            Assert.Equal(crystals + 100, PlayerDataMgr.Instance.SoftCurrency);
            Assert.Equal(crystals + 150, ServerCrystals());
            Assert.Contains("DialogDailyReward/Days/DailyReward_0/Claimed", screen);
            Assert.Contains("DialogDailyReward/Milestones/Bonus0/Claimed", screen);
            Assert.DoesNotContain("DialogDailyReward/ButtonClaim", screen);

            // Opened again the same day, it offers no second claim.
            m_host.Run("click DialogDailyReward/ButtonClose", "wait 1");
            screen = ClickAgain("Main/Menu/Items/ButtonDailyReward");
            Assert.Contains("DialogDailyReward/ButtonClose  [button]", screen);
            Assert.DoesNotContain("DialogDailyReward/ButtonClaim", screen);
            Assert.Equal(crystals + 150, ServerCrystals());
        });
    }

    [Fact]
    public void AchievementReachedAtTheStartIsClaimedOnceFromItsScreen()
    {
        const string KEEPER = "ScreenAchievement/Sections/Other/Items/AchievemenItem_00";
        const string COLLECTOR = "ScreenAchievement/Sections/Other/Items/AchievemenItem_01";
        Play(() =>
        {
            // Owning an Aniform reached Keeper at the login; the main menu showed it and had it marked seen.
            Assert.True(AchievementMgr.Instance.GetAchievementsById(6).CheckCompletion());
            int crystals = PlayerDataMgr.Instance.SoftCurrency;
            string screen = m_host.Run("click Main/Menu/Items/ButtonAcheivement", "wait 1", "screen");
            Assert.Contains(KEEPER + "/Title  \"Keeper\"", screen);
            Assert.Contains(KEEPER + "/ButtonReward  [button]", screen);
            Assert.Contains(COLLECTOR + "/ProgressLabel  \"1/3\"", screen);
            Assert.DoesNotContain(COLLECTOR + "/ButtonReward", screen);

            // Its reward: 200 crystals, a Medpack and a bronze cup, paid once.
            screen = m_host.Run("click " + KEEPER + "/ButtonReward", "wait 3", "screen");
            Assert.Contains(KEEPER + "/Completed/Label", screen);
            Assert.DoesNotContain(KEEPER + "/ButtonReward", screen);
            Assert.Equal(crystals + 200, PlayerDataMgr.Instance.SoftCurrency);
            Assert.Equal(crystals + 200, ServerCrystals());
            Assert.Equal(1, m_player.Achievements.cuprumCup);
        });
    }
}
