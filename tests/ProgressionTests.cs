using System;
using System.IO;
using com.belnera.smash.proto;
using SmashGameServer;
using UnityEngine;
using Xunit;

// The progression and social jobs as a player runs them: booted to the main menu against the stand-in server, then
// the host's commands through the screens' own buttons.
public class ProgressionTests : EngineTest
{
    readonly string m_data = BootTests.ShippedData();
    readonly PlayerState m_player = new PlayerState();
    readonly HostPlayer m_host = new HostPlayer();

    /// <summary>
    /// The server's player has had the event, as the game's progress sets it.
    /// </summary>
    void SetEventFlag(TutorialEventFlag flag)
    {
        BootTests.SetFlag(m_player.EventFlags, (int)flag);
    }

    /// <summary>
    /// A click on the object at that path; answers the screen a second later.
    /// </summary>
    string Tap(string path)
    {
        return m_host.Run("wait 0.1", "click " + path, "wait 1", "screen");
    }

    /// <summary>
    /// The game started again on this device, until the screen shows.
    /// </summary>
    void Restart(UIObjects.UIScreen screen)
    {
        EngineLoop.Reset();
        BootScene.Load(m_data);
        Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.GetCurrentScreen() == screen && TUIScreenMgr.Instance.IsScreenShown(screen), 60f));
    }

    /// <summary>
    /// The game started first on another device, a new process: a new account, after its first run.
    /// </summary>
    void NewDevice(string device)
    {
        EngineLoop.Reset();
        EngineLoop.PersistentDataPath = Path.Combine(m_temp, device);
        StartAsANewProcess();
        BootTests.BootToMainMenu(m_data);
    }

    /// <summary>
    /// The player connects the social network's account, signed in by test code, in the settings.
    /// </summary>
    void ConnectFacebook(string snId, params string[] friends)
    {
        SocialSignIn.Account = network => new[] { snId, "token" };
        SocialSignIn.Friends = network => friends;
        m_host.Run("click Main/Menu/Items/ButtonSetting", "wait 2", "click SettingNavigationBar/Menu/ItemGeneral", "wait 2",
            "click Settings/Account/Facebook", "wait 2", "click SettingNavigationBar/ButtonBack", "wait 1");
    }

    int ServerCrystals()
    {
        return m_player.BuildUserData().resources[(int)ResourceType.SOFT_CURRENCY];
    }

    [Fact]
    public void DailyRewardIsClaimedOnceFromItsDialogWithTheRunningFreeGifts()
    {
        const int MEDPACK = 1;
        Play(m_data, m_player, () =>
        {
            int crystals = PlayerDataMgr.Instance.SoftCurrency;
            string screen = m_host.Run("click Main/Menu/Items/ButtonDailyReward", "wait 1", "screen");
            Assert.Contains("DialogDailyReward/Days/DailyReward_0/Count  \"100\"", screen);
            Assert.Contains("DialogDailyReward/Milestones/Bonus0/Day  \"1 Days\"", screen);
            Assert.Contains("DialogDailyReward/ButtonClaim  [button]", screen);

            // Day 1's row (100 crystals) and the day-1 milestone (50) are paid; the dialog stamps
            // both. Gifts 2 (50 crystals) and 3 (a Medpack) run (gift 1 ended in 2024), paid with the
            // claim; their user data brings the game the server's crystals.
            screen = m_host.Run("click DialogDailyReward/ButtonClaim", "wait 3", "screen");
            Assert.Equal(crystals + 200, ServerCrystals());
            Assert.Equal(crystals + 200, PlayerDataMgr.Instance.SoftCurrency);
            Assert.Equal(new[] { 2, 3 }, m_player.FreeGifts);
            Assert.Equal(1, PlayerDataMgr.Instance.Inventory.Find(MEDPACK).Stack);
            Assert.Equal(new[] { 1, 0, 0, 0, 0, 0, 0 }, m_player.DailyRewardTags);
            Assert.Equal(1, m_player.MilestoneBonusTags[0]);
            Assert.Contains("DialogDailyReward/Days/DailyReward_0/Claimed", screen);
            Assert.Contains("DialogDailyReward/Milestones/Bonus0/Claimed", screen);
            Assert.DoesNotContain("DialogDailyReward/ButtonClaim", screen);

            // Opened again the same day, it offers no second claim.
            m_host.Run("click DialogDailyReward/ButtonClose", "wait 1");
            screen = m_host.Run("click Main/Menu/Items/ButtonDailyReward", "wait 1", "screen");
            Assert.Contains("DialogDailyReward/ButtonClose  [button]", screen);
            Assert.DoesNotContain("DialogDailyReward/ButtonClaim", screen);
            Assert.Equal(crystals + 200, ServerCrystals());
            screen = m_host.Run("click DialogDailyReward/ButtonClose", "wait 1", "screen");
            Assert.Contains("Main/TopBar/Money/Label  \"" + (crystals + 200).ToString("N0") + "\"", screen);
        });
    }

    [Fact]
    public void AchievementReachedAtTheStartIsClaimedOnceFromItsScreen()
    {
        const string KEEPER = "ScreenAchievement/Sections/Other/Items/AchievemenItem_00";
        const string COLLECTOR = "ScreenAchievement/Sections/Other/Items/AchievemenItem_01";
        Play(m_data, m_player, () =>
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
            // The reward dialog shows the crystals and the Medpack, each at full size.
            m_host.Run("click " + KEEPER + "/ButtonReward");
            Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.DialogGetReward), 60f));
            Transform rewards = DialogGetReward.Instance.rewardRoot.transform;
            Assert.Equal(2, rewards.childCount);
            for (int i = 0; i < rewards.childCount; i++)
            {
                Assert.Equal(new Vector3(93, 93, 1), rewards.GetChild(i).FindChild("Background").localScale);
            }
            screen = m_host.Run("wait 3", "screen");
            Assert.Contains(KEEPER + "/Completed/Label", screen);
            Assert.DoesNotContain(KEEPER + "/ButtonReward", screen);
            Assert.Equal(crystals + 200, PlayerDataMgr.Instance.SoftCurrency);
            Assert.Equal(crystals + 200, ServerCrystals());
            Assert.Equal(1, m_player.Achievements.cuprumCup);
        });
    }

    [Fact]
    public void InboxListsThePushedMessagesAndTakesAGiftOnceIntoTheBagAcrossARestart()
    {
        const string GIFT = "ScreenInbox/Messages/Inbox_001";   // newest first: a tip, the gift, the welcome
        const string TAKE = "InboxDetail/Dialog/Center/System/ButtonPickUp";
        const int MEDPACK = 1, ALLOY_PLATE = 9;
        Play(m_data, m_player, () =>
        {
            // The server's three messages rode in with the user data; the main menu counts them.
            Assert.Contains("Main/Menu/Top/ButtonMessage/Notifier/Badge/Count  \"3\"", m_host.Run("screen"));
            string screen = m_host.Run("click Main/Menu/Top/ButtonMessage", "wait 1", "screen");
            Assert.Contains("ScreenInbox/Messages/Inbox_002/SubjectLabel  \"Welcome to the arena\"", screen);
            Assert.Contains(GIFT + "/SubjectLabel  \"A gift for new jockeys\"", screen);
            screen = m_host.Run("click " + GIFT, "wait 1", "screen");
            Assert.Contains("InboxDetail/Dialog/Center/System/Items/Item_000/Label  \"Medpack\"", screen);
            Assert.Contains(TAKE + "  [button]", screen);
            Assert.Contains(GIFT + "/Background  sprite inbox_background_read", screen);

            // Taken: two Medpacks and an Alloy Plate, in the bag on both sides.
            m_host.Run("click " + TAKE, "wait 2");
            Assert.Equal(2, PlayerDataMgr.Instance.Inventory.Find(MEDPACK).Stack);
            Assert.Equal(2, m_player.BuildUserData().items.Find(i => i.tid == MEDPACK).stack);
            Assert.Equal(1, m_player.BuildUserData().items.Find(i => i.tid == ALLOY_PLATE).stack);

            // Taken again: the server refuses, and the inbox says so.
            m_host.Run("wait 1");
            m_host.Run("click " + GIFT, "wait 1", "screen");
            screen = m_host.Run("click " + TAKE, "wait 1", "screen");
            Assert.Contains("ScreenInbox/Notice/Label_Text  \"" + Localization.Localize("Inbox_GetItemFail") + "\"", screen);
            Assert.Equal(2, m_player.BuildUserData().items.Find(i => i.tid == MEDPACK).stack);

            // After a restart the messages are still there, kept by the game, the gift read; the server sends none again.
            EngineLoop.Reset();
            BootTests.BootToMainMenu(m_data);
            Assert.Contains("Main/Menu/Top/ButtonMessage/Notifier/Badge/Count  \"2\"", m_host.Run("wait 1", "screen"));
            screen = m_host.Run("click Main/Menu/Top/ButtonMessage", "wait 1", "screen");
            Assert.Contains(GIFT + "/SubjectLabel  \"A gift for new jockeys\"", screen);
            Assert.DoesNotContain("Inbox_003", screen);
        });
    }

    [Fact]
    public void FestivalRunningByItsDatesIsAnnouncedAtTheLogin()
    {
        string data = Path.Combine(m_temp, "data");
        BootTests.CopyFolder(m_data, data);
        BootTests.WithServer(data, m_player, () =>
        {
            // The shipped festivals have ended: the first run meets none.
            BootTests.BootToMainMenu(data);

            // One runs today in the server's data: the next login announces it.
            string today = DateTime.UtcNow.ToString("yyyy-MM-dd");
            File.AppendAllText(Path.Combine(data, "server", "festivals.csv"), "4," + today + "," + today + ",Jockey Day,Every jockey gets a cheer today.\n");
            EngineLoop.Reset();
            BootScene.Load(data);
            Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.DialogMessage), 60f));
            string screen = m_host.Run("screen");
            Assert.Contains("DialogMessage/LabelTitle  \"Jockey Day\"", screen);
            Assert.Contains("DialogMessage/LabelMessage  \"Every jockey gets a cheer today.\"", screen);
            m_host.Run("click DialogMessage/ButtonOK", "wait 1");
            Assert.True(EngineLoop.RunUntil(BootTests.IsMainMenuOpen, 60f));
        });
    }

    [Fact]
    public void TheFourthBossBringsTheLeaderboardTutorialThenTheMissionLessonOnceAndTheirEndsAreKept()
    {
        const string MESSAGE = "TutorialIntroduceDialog/Content/LabelMessage  \"";
        Play(m_data, m_player, () =>
        {
            // Division 0's pit fights and tournament rounds won, three of its five bosses beaten;
            // the practice fight's commit brings them. The fourth boss is won.
            m_player.PitFightWinCount = 3;
            m_player.TournamentFight.Add(3);
            m_player.BossFight.Add(3);
            BootTests.PlayPracticeFight(m_host, m_player);
            Tap("Main/Menu/Items/ButtonSmash");
            Tap("OpponentSelection/Scenes/Grid/Alpha/Fights/Boss");
            Assert.Equal("Matron Ashka", OpponentMgr.Instance.selectedOpponent.ownerName);
            Tap("OpponentSelection/Scenes/Grid/Alpha/Unlocked/Detail/ButtonStartFight");
            Assert.True(EngineLoop.RunUntil(() => FightMgr.Instance.IsFighting, 60f));
            FightTests.Strike(m_host, m_player);
            FightTests.Continue(m_host, "FightVictory", false);
            Assert.True(EngineLoop.RunUntil(() => FightTests.IsShown(UIObjects.UIScreen.TutorialIntroduceDialog) && LevelUpScreenMgr.Instance.isFinished, 60f));
            Tap("TutorialIntroduceDialog/Content/ButtonOK");
            Assert.True(EngineLoop.RunUntil(() => FightTests.IsShown(UIObjects.UIScreen.MonsterLevelUp), 60f));
            Tap("MonsterLevelUp/Continue/ButtonContinue");
            Tap("DialogBossFightWin/ButtonSkip");

            // Back on the list, still in division 0, the trainer points at Back, the main menu at Leaderboards.
            Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.TutorialIntroduceDialog), 10f));
            string screen = m_host.Run("wait 1", "screen");
            Assert.Equal(0, PlayerDataMgr.Instance.ClassDivision);
            Assert.Contains(MESSAGE + Localization.Localize("LeaderBoardTutorial_01") + "\"", screen);
            m_host.Run("click TutorialIntroduceDialog/Content/ButtonOK", "wait 1");
            BootTests.LeaveOpponentList(m_host);
            screen = m_host.Run("click Main/Menu/Items/ButtonLeaderboards", "wait 1", "screen");
            Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.TutorialIntroduceDialog), 10f));
            screen = m_host.Run("wait 1", "screen");
            Assert.Contains(MESSAGE + Localization.Localize("LeaderBoardTutorial_02") + "\"", screen);

            // Read, it is over, kept by the server, and the missions are open.
            m_host.Run("click TutorialIntroduceDialog/Content/ButtonOK", "wait 2");
            BitFlags marks = new BitFlags();
            marks.Set(m_player.TutorialFlags);
            Assert.True(marks.GetFlag((int)ScriptMark.TutorialLeaderBoardScreen));
            Assert.True(marks.GetFlag((int)ScriptMark.TutorialLeaderBoardOpponentScreen));
            BitFlags events = new BitFlags();
            events.Set(m_player.EventFlags);
            Assert.True(events.GetFlag((int)TutorialEventFlag.MissionTutorialStart));

            // Back on the main menu, the mission lesson: its line, then the grey-out over the Missions
            // item, which opens the missions and ends it.
            screen = m_host.Run("click LeaderBoardNavigationBar/ButtonBack", "wait 3", "screen");
            Assert.Contains(MESSAGE + Localization.Localize("Tutorial_MissionText1") + "\"", screen);
            m_host.Run("click TutorialIntroduceDialog/Content/ButtonOK", "wait 1");
            Assert.Same(ScreenView.Find("Main/Menu/Items/ButtonMission/Background"), UIGreyOut.s_instance.hole.GetComponent<UIAnchor>().widgetContainer.gameObject);
            screen = m_host.Run("click Main/Menu/Items/ButtonMission", "wait 2", "screen");
            Assert.Contains("DialogMission/Panel/Missions/MissionItem_000/Title  \"Winner\"", screen);
            marks.Set(m_player.TutorialFlags);
            Assert.True(marks.GetFlag((int)ScriptMark.TutorialMission));

            // Shown once: the next start opens the main menu with the missions at hand.
            Restart(UIObjects.UIScreen.Main);
            Assert.Contains("Main/Menu/Items/ButtonMission  [button]", m_host.Run("wait 2", "screen"));
            Assert.Equal(UIObjects.UIScreen.Main, TUIScreenMgr.Instance.GetCurrentScreen());
        });
    }

    [Fact]
    public void TheDivisionsLastBossBeatenTakesThePlayerUpADivisionWhereTheMissionsShow()
    {
        const string MESSAGE = "TutorialIntroduceDialog/Content/LabelMessage  \"";
        // A tap once a frame has let the wall-clock tweens end; answers the screen.
        Play(m_data, m_player, () =>
        {
            // Division 0's pit fights and tournament rounds won, four of its five bosses beaten; the
            // practice fight's commit brings them.
            m_player.PitFightWinCount = 3;
            m_player.TournamentFight.Add(3);
            m_player.BossFight.Add(4);
            BootTests.PlayPracticeFight(m_host, m_player);
            Tap("Main/Menu/Items/ButtonSmash");
            // The tournament won is complete (SceneItem's Complete Tournament event and flag).
            Assert.True(PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Tournament_Division1));

            // The Boss tab holds the last boss, whose Start brings the sponsor's lines, then the boss's
            // introduction, then the fight.
            Tap("OpponentSelection/Scenes/Grid/Alpha/Fights/Boss");
            Assert.Equal("Rask", OpponentMgr.Instance.selectedOpponent.ownerName);
            string screen = Tap("OpponentSelection/Scenes/Grid/Alpha/Unlocked/Detail/ButtonStartFight");
            Assert.Contains(MESSAGE + Localization.Localize("Tutorial_AlphaFirstFinalBossFight0") + "\"", screen);
            for (int i = 0; i < 3 && FightTests.IsShown(UIObjects.UIScreen.TutorialIntroduceDialog); i++)
            {
                screen = Tap("TutorialIntroduceDialog/Content/ButtonOK");
            }
            Assert.Contains("ScreenBossFight/Boss/Name  \"Rask\"", screen);
            Assert.True(EngineLoop.RunUntil(() => FightMgr.Instance.IsFighting, 60f));
            FightTests.Strike(m_host, m_player);
            Assert.Equal(1, m_player.ClassDivision);

            // The result, then the level up its XP brings, lead to the boss-win dialog, whose Skip
            // ends it on the opponent list, now with division 1's arena open and the sponsor's lines on
            // the boss beaten, the last pointing at the map.
            Assert.True(EngineLoop.RunUntil(() => ScreenView.Find("FightVictory/Continue/ButtonContinue") != null, 60f));
            Tap("FightVictory/Continue/ButtonContinue");
            Assert.True(EngineLoop.RunUntil(() => FightTests.IsShown(UIObjects.UIScreen.TutorialIntroduceDialog) && LevelUpScreenMgr.Instance.isFinished, 60f));
            Tap("TutorialIntroduceDialog/Content/ButtonOK");
            Assert.True(EngineLoop.RunUntil(() => FightTests.IsShown(UIObjects.UIScreen.MonsterLevelUp), 60f));
            screen = Tap("MonsterLevelUp/Continue/ButtonContinue");
            Assert.Contains("DialogBossFightWin/Main/Talk/FinalLabel  \"" + Localization.Localize("FightBossWinDesc_125") + "\"", screen);
            Tap("DialogBossFightWin/ButtonSkip");
            Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.TutorialIntroduceDialog), 60f));
            screen = m_host.Run("wait 1", "screen");
            Assert.Equal(1, PlayerDataMgr.Instance.ClassDivision);
            Assert.Contains("OpponentSelection/Scenes/Grid/Beta/Fights/Boss  [button]", screen);
            Assert.Contains(MESSAGE + Localization.Localize("Tutorial_AlphaDefeatFinalBossFight0") + "\"", screen);
            Assert.DoesNotContain("== MonsterLevelUp", screen);
            screen = Tap("TutorialIntroduceDialog/Content/ButtonOK");
            Assert.Contains(MESSAGE + Localization.Localize("Tutorial_AlphaDefeatFinalBossFight1") + "\"", screen);

            // The map opens on the new division's arena, whose second tap brings its lines, then the
            // lab button's.
            Tap("OpponentSelection/Top/ButtonMap");
            Tap("OpponentSelection/Map/Beta");
            screen = Tap("OpponentSelection/Map/Beta");
            Assert.Contains("OpponentSelection/Top/Name  \"Storm Hall\"", screen);
            Assert.Contains(MESSAGE + Localization.Localize("Tutorial_BetaDivisionFirstView0") + "\"", screen);
            Tap("TutorialIntroduceDialog/Content/ButtonOK");
            screen = Tap("TutorialIntroduceDialog/Content/ButtonOK");
            Assert.Contains(MESSAGE + Localization.Localize("Tutorial_LabButtonMessageBeta0") + "\"", screen);
            Tap("TutorialIntroduceDialog/Content/ButtonOK");

            // The lab opens on the empty chamber, pointing at its Aniform choice; the choice left with
            // Back, the lesson comes again; then a second Aniform is bought.
            for (int i = 0; i < 2; i++)
            {
                screen = Tap(i == 0 ? "OpponentSelection/Top/ButtonLab" : "CharacterSelection/Monster/ButtonBack");
                Assert.Contains(MESSAGE + Localization.Localize("Tutorial_AniformPurchase0") + "\"", screen);
                Assert.Contains("ViewCharacter/ChamberId  \"Chamber 02\"", screen);
                Tap("TutorialIntroduceDialog/Content/ButtonOK");
                Tap("TutorialIntroduceDialog/Content/ButtonOK");
                Tap("ViewCharacter/ChamberInfo/Empty/ButtonSelectAniform");
            }
            Tap("CharacterSelection/Monster/ButtonConfirm");
            Assert.Equal(2, m_player.Characters.Count);

            // Back on the list, its map opens, and its arena's second tap brings the list back.
            Assert.Contains("OpponentSelection/Map/Beta  sprite map_beta  [button]", Tap("OpponentSelection/Top/ButtonMap"));
            Tap("OpponentSelection/Map/Beta");
            Assert.Contains("OpponentSelection/Top/Name  \"Storm Hall\"", Tap("OpponentSelection/Map/Beta"));

            // The main menu shows the Missions item; the lab's next opening points at the skins.
            BootTests.LeaveOpponentList(m_host);
            Assert.Contains("Main/Menu/Items/ButtonMission  [button]", m_host.Run("screen"));
            screen = m_host.Run("click Main/Menu/Items/ButtonMyLab", "wait 3", "screen");
            Assert.Contains(MESSAGE + Localization.Localize("Tutorial_AniformSkin0") + "\"", screen);
        });
    }

    [Fact]
    public void TheSponsorTellsOfTheBossesOnceTheTournamentIsWonThenOfTheFirstBossLostAndWonAndOfTheSecond()
    {
        const string ALPHA = "OpponentSelection/Scenes/Grid/Alpha/";
        const string DIFFICULTY = ALPHA + "Fights/PitFight/Difficulty/Info/Message  \"";
        Action<UIObjects.UIScreen> WaitFor = screen => Assert.True(EngineLoop.RunUntil(() => FightTests.IsShown(screen), 60f));
        Action<bool> FightBoss = win =>
        {
            Tap(ALPHA + "Fights/Boss");
            Tap(ALPHA + "Unlocked/Detail/ButtonStartFight");
            Assert.True(EngineLoop.RunUntil(() => FightMgr.Instance.IsFighting, 60f));
            if (win)
            {
                FightTests.Strike(m_host, m_player);
            }
            else
            {
                m_host.Run("click Fight/ButtonPause", "wait 1", "click ScreenPause/ButtonSurrender", "wait 1");
            }
        };
        Play(m_data, m_player, () =>
        {
            // Two of division 0's three tournament rounds won; the practice fight's commit brings them.
            m_player.TournamentFight.Add(2);
            BootTests.PlayPracticeFight(m_host, m_player);
            SetEventFlag(TutorialEventFlag.SkillTree_Gene_Equipped);
            Tap("Main/Menu/Items/ButtonSmash");
            Tap(ALPHA + "Fights/Tournament");
            Assert.Equal("Brann", OpponentMgr.Instance.selectedOpponent.ownerName);
            FightTests.StartFight(m_host);
            FightTests.Strike(m_host, m_player);

            // The last round won opens the bosses: back on the list, the sponsor's line points at them,
            // the boss fight selected.
            FightTests.Continue(m_host, "FightVictory", false);
            BootTests.ReadLesson(m_host, "BossFight_01", ALPHA + "Fights/Boss/Label");
            Assert.Equal(ScreenOpponentMgr.FightType.BOSS_FIGHT, ScreenOpponentMgr.Instance.CurrentScene.SelectedFightType.fightType);

            // The first boss lost (surrendered): after the boss's words and the result, the sponsor's comfort.
            FightBoss(false);
            WaitFor(UIObjects.UIScreen.DialogBossFightLose);
            Tap("DialogBossFightLose/ButtonSkip");
            WaitFor(UIObjects.UIScreen.FightDefeated);
            FightTests.Continue(m_host, "FightDefeated", false);
            BootTests.ReadLesson(m_host, "LoseFirstBossFight_01", null);

            // Then won: after the result, the level up and the boss's words, the sponsor's praise, shown
            // over the medium pit fight, and two lines on it.
            FightBoss(true);
            FightTests.Continue(m_host, "FightVictory", false);
            Assert.True(EngineLoop.RunUntil(() => FightTests.IsShown(UIObjects.UIScreen.TutorialIntroduceDialog) && LevelUpScreenMgr.Instance.isFinished, 60f));
            Tap("TutorialIntroduceDialog/Content/ButtonOK");
            WaitFor(UIObjects.UIScreen.MonsterLevelUp);
            Tap("MonsterLevelUp/Continue/ButtonContinue");
            WaitFor(UIObjects.UIScreen.DialogBossFightWin);
            Tap("DialogBossFightWin/ButtonSkip");
            Assert.Contains(DIFFICULTY + "Regular\"", BootTests.ReadLesson(m_host, "WinFirstBossFight_01", null));
            BootTests.ReadLesson(m_host, "PitFight_Professional_01", null);
            BootTests.ReadLesson(m_host, "PitFight_Professional_02", null);

            // The second boss won: the veteran's two lines, shown over the hard pit fight, end the lessons.
            FightBoss(true);
            FightTests.Continue(m_host, "FightVictory", false);
            WaitFor(UIObjects.UIScreen.DialogBossFightWin);
            Tap("DialogBossFightWin/ButtonSkip");
            Assert.Contains(DIFFICULTY + "Hard\"", BootTests.ReadLesson(m_host, "PitFight_Veteran_01", null));
            BootTests.ReadLesson(m_host, "PitFight_Veteran_02", null);
            BitFlags marks = new BitFlags();
            marks.Set(m_player.TutorialFlags);
            foreach (ScriptMark mark in new[] { ScriptMark.UnlockBossFight, ScriptMark.FirstBossFightLose, ScriptMark.FirstBossFightWin,
                ScriptMark.PitFightProfessional, ScriptMark.PitFightVeteran, ScriptMark.ClassDivsionOneTutorial })
            {
                Assert.True(marks.GetFlag((int)mark), mark.ToString());
            }
            Assert.False(ClassDivsionOneTutorial.CheckUnfinishedTutorial());
        });
    }

    [Fact]
    public void ABossOfDivisionOneBeatenOpensTheDailyFightWhichTheSponsorPointsAt()
    {
        const string BETA = "OpponentSelection/Scenes/Grid/Beta/";
        Play(m_data, m_player, () =>
        {
            // Division 0's five bosses and division 1's first beaten, the player in division 1; the
            // server keeps the event the boss's commit set.
            BootTests.PlayPracticeFight(m_host, m_player);
            m_player.BossFight.AddRange(new[] { 5, 1 });
            m_player.PromoteClassDivision();
            SetEventFlag(TutorialEventFlag.ChallengeFightTutorial);
            Restart(UIObjects.UIScreen.Main);

            // On the opponent list the sponsor's two lines point at division 1's daily fight.
            m_host.Run("wait 1", "click Main/Menu/Items/ButtonSmash", "wait 2");
            BootTests.ReadLesson(m_host, "ChallengeFight_01", BETA + "Fights/Daily/Label");
            BootTests.ReadLesson(m_host, "ChallengeFight_02", BETA + "Fights/Daily/Label");

            // Read, it is over and kept by the server.
            BitFlags marks = new BitFlags();
            marks.Set(m_player.TutorialFlags);
            Assert.True(marks.GetFlag((int)ScriptMark.ClassDivsionTwoTutorial));
        });
    }

    [Fact]
    public void ElementalTutorialTellsTheElementsOnTheOpponentListOnceTheSpecialIsEquipped()
    {
        const string MESSAGE = "TutorialIntroduceDialog/Content/LabelMessage  \"";
        Play(m_data, m_player, () =>
        {
            // The special learned in the lab brings the elements; the server keeps that event.
            BootTests.PlayPracticeFight(m_host, m_player);
            SetEventFlag(TutorialEventFlag.SkillTree_Special_Equipped);
            Restart(UIObjects.UIScreen.Main);

            // On the opponent list the trainer tells the elements, line by line.
            m_host.Run("wait 1", "click Main/Menu/Items/ButtonSmash");
            Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.TutorialIntroduceDialog), 10f));
            string screen = m_host.Run("wait 1", "screen");
            Assert.Contains(MESSAGE + Localization.Localize("ElementalTutorial_01") + "\"", screen);
            screen = m_host.Run("click TutorialIntroduceDialog/Content/ButtonOK", "wait 1", "screen");
            Assert.Contains(MESSAGE + Localization.Localize("ElementalTutorial_02") + "\"", screen);
            screen = m_host.Run("click TutorialIntroduceDialog/Content/ButtonOK", "wait 1", "screen");
            Assert.Contains(MESSAGE + Localization.Localize("ElementalTutorial_03") + "\"", screen);

            // Read, it is over and kept by the server, and the elements count in fights.
            m_host.Run("click TutorialIntroduceDialog/Content/ButtonOK", "wait 1", "screen");
            BitFlags events = new BitFlags();
            events.Set(m_player.EventFlags);
            Assert.True(events.GetFlag((int)TutorialEventFlag.ElementalTutorial));
            BitFlags marks = new BitFlags();
            marks.Set(m_player.TutorialFlags);
            Assert.True(marks.GetFlag((int)ScriptMark.TutorialElement));
        });
    }

    [Fact]
    public void SkillTutorialShowsOnceFromTheOpponentListThroughTheLabToTheLearnedGene()
    {
        const string MESSAGE = "TutorialIntroduceDialog/Content/LabelMessage  \"";
        Play(m_data, m_player, () =>
        {
            // A fight after the practice committed at level 1, chaos/levels' first level of skill
            // points, brings the gene's lesson on the opponent list once division one's lesson of
            // the tournament (its event set by the pit fight) is over: the sponsor points at My Lab.
            BootTests.PlayPracticeFight(m_host, m_player);
            BootTests.SetFlag(m_player.TutorialFlags, (int)ScriptMark.TournamentFight);
            Restart(UIObjects.UIScreen.Main);
            m_host.Run("wait 1", "click Main/Menu/Items/ButtonSmash", "wait 3");
            FightTests.StartPitFight(m_host, "Easy");
            FightTests.Strike(m_host, m_player);
            Assert.True(EngineLoop.RunUntil(() => ScreenView.Find("FightVictory/Continue/ButtonContinue") != null, 60f));
            string screen = m_host.Run("click FightVictory/Continue/ButtonContinue", "wait 3", "screen");
            Assert.Contains(MESSAGE + Localization.Localize("Tutorial_GeneOpponentMessage") + "\"", screen);
            screen = m_host.Run("click TutorialIntroduceDialog/Content/ButtonOK", "wait 1", "screen");
            Assert.Contains(MESSAGE + Localization.Localize("Tutorial_GeneOpponentMessage0") + "\"", screen);

            // My Lab opens the lab, where the researcher points at the Skill Tree item.
            screen = m_host.Run("click OpponentSelection/Top/ButtonLab", "wait 3", "click TutorialIntroduceDialog/Content/ButtonOK", "wait 1", "screen");
            Assert.Contains(MESSAGE + Localization.Localize("Tutorial_AniformSkillGene0") + "\"", screen);

            // The Skill Tree item it points at opens the tree on the gene, whose Learn the researcher points at.
            screen = m_host.Run("click LabNavigationBar/Menu/ItemSkills", "wait 3", "screen");
            Assert.Contains(MESSAGE + Localization.Localize("Tutorial_GeneUpgradeMessage") + "\"", screen);
            Assert.Contains("SkillTrees/Detail/Name  \"Thick Hide\"", screen);
            screen = m_host.Run("click TutorialIntroduceDialog/Content/ButtonOK", "wait 1", "screen");
            Assert.Contains(MESSAGE + Localization.Localize("Tutorial_GeneUpgradeMessage0") + "\"", screen);

            // Learned: the server keeps the gene's event, which ends the tutorial.
            m_host.Run("click SkillTrees/Detail/ButtonEquip", "wait 3");
            BitFlags flags = new BitFlags();
            flags.Set(m_player.EventFlags);
            Assert.True(flags.GetFlag((int)TutorialEventFlag.SkillTree_Gene_Equipped));

            // Shown once: on the next start the lab and the tree open without it.
            Restart(UIObjects.UIScreen.Main);
            screen = m_host.Run("wait 1", "click Main/Menu/Items/ButtonMyLab", "wait 3", "click LabNavigationBar/Menu/ItemSkills", "wait 3", "screen");
            Assert.Contains("SkillTrees (current)", screen);
            Assert.DoesNotContain("TutorialIntroduceDialog", screen);
        });
    }

    [Fact]
    public void MissionsAreListedAndOneCompletedInTheBagIsRewardedOnce()
    {
        const string MEDIC = "DialogMission/Panel/Missions/MissionItem_002";
        Play(m_data, m_player, () =>
        {
            // A player the missions are open to, with a Medpack and the tutorial behind them.
            BootTests.PlayPracticeFight(m_host, m_player);
            SetEventFlag(TutorialEventFlag.MissionTutorialStart);
            m_player.AddItem(1, 1);
            Restart(UIObjects.UIScreen.TutorialIntroduceDialog);
            string screen = m_host.Run("wait 2", "click TutorialIntroduceDialog/Content/ButtonOK", "wait 1", "click Main/Menu/Items/ButtonMission", "wait 2", "screen");
            Assert.Contains("DialogMission/Panel/Missions/MissionItem_001/Title  \"Blocker\"", screen);
            Assert.Contains(MEDIC + "/ProgressLabel  \"0/1\"", screen);
            Assert.Equal(new[] { 1, 2, 3 }, m_player.Missions.ConvertAll(m => m.missionId));

            // Using the Medpack completes Medic on both sides; back on the main menu the missions pop up.
            m_host.Run("click DialogMission/Panel/ButtonClose", "wait 1", "click Main/Menu/Items/ButtonBag", "wait 1",
                "click Bag/Inventories/Grid/Slot000", "wait 1", "click Bag/Info/ButtonUse", "wait 2", "click Bag/ButtonBack", "wait 2");
            Assert.True(m_player.Missions.Find(m => m.missionId == 3).isCompleted);
            screen = m_host.Run("screen");
            Assert.Contains(MEDIC + "/Complete/ButtonReward  [button]", screen);

            // Claimed: its 50 crystals, and the next mission of the table in its place.
            int crystals = m_player.Resource(ResourceType.SOFT_CURRENCY);
            screen = m_host.Run("click " + MEDIC + "/Complete/ButtonReward", "wait 4", "screen");
            Assert.Equal(crystals + 50, m_player.Resource(ResourceType.SOFT_CURRENCY));
            Assert.Equal(crystals + 50, PlayerDataMgr.Instance.SoftCurrency);
            Assert.Equal(new[] { 1, 2, 4 }, m_player.Missions.ConvertAll(m => m.missionId));
            Assert.Contains(MEDIC + "/Title  \"Dodger\"", screen);
            Assert.Equal(ClientStateMachine.State.Idle, ClientStateMachine.Instance.CurrentState);
        });
    }

    [Fact]
    public void AMissionAFightWinCompletesIsRewardedOnceFromTheMissions()
    {
        const string WINNER = "DialogMission/Panel/Missions/MissionItem_000";
        Play(m_data, m_player, () =>
        {
            // A player the missions are open to holds Winner (a fight won) among them, the
            // tournament's lesson behind them.
            BootTests.PlayPracticeFight(m_host, m_player);
            // The gene's lesson that the fight at level 1 brings is behind them too.
            SetEventFlag(TutorialEventFlag.SkillTree_Gene_Equipped);
            SetEventFlag(TutorialEventFlag.MissionTutorialStart);
            BootTests.SetFlag(m_player.TutorialFlags, (int)ScriptMark.TournamentFight);
            Restart(UIObjects.UIScreen.TutorialIntroduceDialog);
            string screen = m_host.Run("wait 2", "click TutorialIntroduceDialog/Content/ButtonOK", "wait 1", "click Main/Menu/Items/ButtonMission", "wait 2", "screen");
            Assert.Contains(WINNER + "/ProgressLabel  \"0/1\"", screen);

            // The pit fight won: the committed win completes Winner, whose progress the game reports
            // to the server when the fight unloads.
            m_host.Run("click DialogMission/Panel/ButtonClose", "wait 1", "click Main/Menu/Items/ButtonSmash", "wait 3");
            FightTests.StartPitFight(m_host, "Easy");
            FightTests.Strike(m_host, m_player);

            // The result's Continue and the opponent list's Back lead to the main menu, where the
            // missions pop up; Winner's reward (100 crystals) is paid once, a second tap while it
            // is paid asks nothing.
            Assert.True(EngineLoop.RunUntil(() => ScreenView.Find("FightVictory/Continue/ButtonContinue") != null, 60f));
            m_host.Run("click FightVictory/Continue/ButtonContinue", "wait 3", "click OpponentSelection/Top/ButtonBack", "wait 1");
            Assert.True(EngineLoop.RunUntil(() => m_player.Missions.Find(m => m.missionId == 1).isCompleted, 10f));
            int crystals = m_player.Resource(ResourceType.SOFT_CURRENCY);
            Assert.True(EngineLoop.RunUntil(() => ScreenView.Find(WINNER + "/Complete/ButtonReward") != null, 10f));
            m_host.Run("click " + WINNER + "/Complete/ButtonReward", "wait 1");
            m_host.Run("click " + WINNER + "/Complete/ButtonReward", "wait 1", "screen");
            screen = m_host.Run("wait 3", "screen");
            Assert.Equal(crystals + 100, m_player.Resource(ResourceType.SOFT_CURRENCY));
            Assert.Equal(crystals + 100, PlayerDataMgr.Instance.SoftCurrency);
            Assert.Contains(1, m_player.MissionsDone);
            Assert.Contains(WINNER + "/Title  \"Dodger\"", screen);
        });
    }

    [Fact]
    public void LeaderboardsRankThePlayerAmongThePlayersTheServerKnows()
    {
        const string WORLD = "/Global/Panel/Items/";
        Play(m_data, m_player, () =>
        {
            // A second player starts on another device; the first one's Aniform has grown to level 7,
            // this one's to 6, above the table's opponents (5 at most).
            PlayerState first = m_player;
            NewDevice("device-2");
            PlayerState second = m_player.Accounts[1];
            first.Characters[0].level = 7;
            BootTests.PlayPracticeFight(m_host, second);
            second.Characters[0].level = 6;

            // Jockeys by fame, the table's opponents among them (the strongest has 60): this player's
            // 70 first, the first player's 65 second.
            second.AddFame(70);
            first.AddFame(65);
            string screen = m_host.Run("click Main/Menu/Items/ButtonLeaderboards", "wait 2", "screen");
            Assert.Contains("ScreenLeaderboards" + WORLD + "LeaderboardJockeyItem_00/World/Name  \"" + second.UserName + "\"", screen);
            Assert.Contains("ScreenLeaderboards" + WORLD + "LeaderboardJockeyItem_00/World/MeIndex", screen);
            Assert.Contains("ScreenLeaderboards" + WORLD + "LeaderboardJockeyItem_01/World/Name  \"" + first.UserName + "\"", screen);

            // Aniforms by level: the first player's level 7 ahead of this player's level 6, marked as theirs.
            string aniforms = "ScreenLeaderboardAniform" + WORLD;
            screen = m_host.Run("click LeaderBoardNavigationBar/Menu/ItemAniforms", "wait 2", "screen");
            Assert.Contains(aniforms + "LeaderboardAniformItem_00/World/Value  \"7\"", screen);
            Assert.DoesNotContain(aniforms + "LeaderboardAniformItem_00/World/MeIndex", screen);
            Assert.Contains(aniforms + "LeaderboardAniformItem_01/World/Rank  \"2\"", screen);
            Assert.Contains(aniforms + "LeaderboardAniformItem_01/World/MeIndex", screen);
        });
    }

    [Fact]
    public void FriendsOfTheSocialNetworkWhoPlayAreTheLeaderboardsFriends()
    {
        const string FRIENDS = "ScreenLeaderboards/Friends/Panel/Items/";
        Play(m_data, m_player, () =>
        {
            // The first player binds a Facebook account; a second one, on another device, has them as a friend.
            ConnectFacebook("fb-first");
            string firstName = m_player.UserName;
            NewDevice("device-2");
            ConnectFacebook("fb-second", "fb-first", "fb-stranger");

            // The server knew one of the two friends: the leaderboards open on the friends' grid.
            string screen = m_host.Run("click Main/Menu/Items/ButtonLeaderboards", "wait 2", "screen");
            Assert.Contains(FRIENDS + "LeaderboardJockeyItem_00/Friend/Name  \"" + firstName + "\"", screen);
            Assert.Contains(FRIENDS + "LeaderboardJockeyItem_01/Friend/Name  \"" + m_player.Accounts[1].UserName + "\"", screen);
            Assert.DoesNotContain(FRIENDS + "LeaderboardJockeyItem_02", screen);
            Assert.Equal(1, OpponentMgr.Instance.LoadFriendList().Length);
        });
    }

    [Fact]
    public void AFriendOfTheOpponentListsFriendsIsFoughtAndTheResultCommittedOnBothAniforms()
    {
        const string FRIEND = "OpponentSelection/Matching/Friends/List/Items/FriendList_000";
        Play(m_data, m_player, () =>
        {
            // The first player binds a Facebook account; a second one, on another device, has them
            // as a friend and plays the practice. The friend's Aniform is weakened to half its power.
            ConnectFacebook("fb-first");
            string firstName = m_player.UserName;
            NewDevice("device-2");
            ConnectFacebook("fb-second", "fb-first");
            PlayerState first = m_player;
            PlayerState second = m_player.Accounts[1];
            CharacterAttributesData weak = first.Characters[0].attributes;
            weak.strength_f /= 2;
            weak.defense_f /= 2;
            weak.agility_f /= 2;
            weak.baseHp /= 2;
            BootTests.PlayPracticeFight(m_host, second);
            // The gene's lesson that the fight at level 1 brings is over (the skill tutorial's test plays it).
            BootTests.SetFlag(second.EventFlags, (int)TutorialEventFlag.SkillTree_Gene_Equipped);

            // Smash's opponent list, its Friends tab: the friend and their Aniform.
            m_host.Run("click Main/Menu/Items/ButtonSmash", "wait 3");
            string screen = m_host.Run("click OpponentSelection/Matching/Tabs/Friends", "wait 2", "screen");
            Assert.Contains(FRIEND + "/Friends/Name  \"" + firstName + "\"", screen);
            Assert.Contains(FRIEND + "/LabelLevel  \"1\"", screen);

            // The friend selected, their Fight! fights their Aniform, which the player beats.
            m_host.Run("click " + FRIEND, "wait 1", "click " + FRIEND + "/ButtonFight", "wait 1");
            Assert.True(EngineLoop.RunUntil(() => FightMgr.Instance.IsFighting, 60f));
            Assert.Equal(firstName, FightMgr.Instance.OpponentInfo.ownerName);
            FightTests.Strike(m_host, second);

            // Committed on both Aniforms; the friend list keeps the friend's loss.
            Assert.Equal(1, second.Characters[0].statistic.manual_statistic.victory_count);
            Assert.Equal(1, first.Characters[0].statistic.ai_statistic.defeated_count);
            Assert.True(EngineLoop.RunUntil(() => OpponentMgr.Instance.LoadFriendList()[0].characterLostCount == 1, 10f));

            // The result's Continue leads back to the opponent list, its Back to the main menu.
            Assert.True(EngineLoop.RunUntil(() => ScreenView.Find("FightVictory/Continue/ButtonContinue") != null, 60f));
            m_host.Run("click FightVictory/Continue/ButtonContinue", "wait 3");
            BootTests.LeaveOpponentList(m_host);
            Assert.Equal(ClientStateMachine.State.Idle, ClientStateMachine.Instance.CurrentState);
        });
    }
}
