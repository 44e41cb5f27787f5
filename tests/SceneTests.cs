/*
 * Loads the MockFight level by name with the shipped data and a server running, lets its scripted
 * fight run to the end, and checks the final numbers and the result on screen. It then replays the
 * fight and leaves through ReturnToGame, which returns to the boot scene before the game is played
 * on to its main menu. MockFightMgr.instance is the state shared across these steps, and the
 * replay replaces it.
 */
using System;
using System.IO;
using SmashGameServer;
using UnityEngine;
using Xunit;

// The levels the host makes from the data by name: the mock-fight demo started as its own
// scene, replayed and left for the game's boot.
public class SceneTests : EngineTest
{
    /// <summary>
    /// Upper bound in seconds for each EngineLoop.RunUntil wait; the Assert.True around each call
    /// fails when RunUntil returns false.
    /// </summary>
    const float MAX_SECONDS = 60f;

    [Fact]
    public void TheMockFightPlaysToItsResultReplaysAndReturnsToTheMainMenu()
    {
        string data = BootTests.ShippedData();
        BootTests.WithServer(data, new PlayerState(), () =>
        {
            BootScene.Load(data, "MockFight");
            HostPlayer player = new HostPlayer();
            string screen = player.Run("wait 1", "screen");
            Assert.Contains("MockFight/Stage/Player/Frostfang  playing idle", screen);
            Assert.DoesNotContain("MockFight/UI/Results", screen);
            Assert.DoesNotContain("MockFight/UI/ReturnToGame", screen);

            // Kept so that ElapsedTime can be read after the fight ends and compared by reference
            // after the replay.
            MockFightMgr first = MockFightMgr.instance;
            Assert.True(EngineLoop.RunUntil(() => ScreenView.Find("MockFight/UI/ReturnToGame") != null, MAX_SECONDS));
            screen = player.Run("screen");
            // The script's five waits of a second, each over at the first frame past it.
            Assert.InRange(first.ElapsedTime, 5f, 5f + 5f / 30f);
            // The Time label shows ElapsedTime to two decimals, so an elapsed 5.0333 shows as
            // "5.03".
            Assert.Contains("MockFight/UI/Time  \"" + first.ElapsedTime.ToString("0.00") + "\"", screen);
            Assert.Contains("MockFight/UI/AttackerBar/HPLabel  \"850\"", screen);
            Assert.Contains("MockFight/UI/DefenderBar/HPLabel  \"0\"", screen);
            Assert.Contains("MockFight/UI/AttackerBar/Fury  slider 0.3", screen);
            Assert.Contains("MockFight/UI/DodgeCount/LabelCount  \"2\"", screen);
            Assert.Contains("MockFight/UI/MockResult  list \"BlockSuccess\"", screen);
            Assert.Contains("MockFight/UI/Results/Label  \"Frostfang wins\"", screen);
            Assert.Equal(1f, Time.timeScale);

            screen = player.Run("click MockFight/UI/ButtonReplay", "wait 1", "screen");
            // A replay reloads the same level with a new manager, and the defender's HP is back to
            // 1000 from the 0 it ended on.
            Assert.NotSame(first, MockFightMgr.instance);
            Assert.Equal("MockFight", Application.loadedLevelName);
            Assert.Contains("MockFight/UI/DefenderBar/HPLabel  \"1000\"", screen);
            Assert.DoesNotContain("MockFight/UI/Results", screen);
            Assert.True(EngineLoop.RunUntil(() => ScreenView.Find("MockFight/UI/ReturnToGame") != null, MAX_SECONDS));

            player.Run("click MockFight/UI/ReturnToGame", "wait 1");
            // ReturnToGame loads the boot scene, not the main menu, so the test plays through boot
            // and then checks that no MockFight object survived the level change.
            Assert.Equal(BootScene.SCENE_NAME, Application.loadedLevelName);
            BootTests.PlayToMainMenu();
            Assert.Null(GameObject.Find("MockFight"));
        });
    }
}
