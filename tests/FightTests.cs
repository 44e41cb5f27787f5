using System;
using System.IO;
using System.Threading;
using com.belnera.smash.proto;
using SmashGameServer;
using UnityEngine;
using Xunit;

// The fight jobs from the boot, through the screens' own buttons and the host's gestures, with the
// stand-in game server in this process: the practice fight a new player is led to, the opponent
// lists, a fight lost and a fight won to their committed results, the level-up screen after a win
// that fills the level, and the rules the fight's damage rests on.
public class FightTests : EngineTest
{
    const float MAX_SECONDS = 120f;
    const string ALPHA = "OpponentSelection/Scenes/Grid/Alpha/";
    const string DETAIL = ALPHA + "Unlocked/Detail/";

    [Fact]
    public void ANewPlayersSmashStartsThePracticeFightWhoseCommitEndsThePractice()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        string log = Logged(() => Play(data, player, () =>
        {
            // After the first run the main menu is greyed out but for Smash, which starts the
            // practice fight against the server's Tutorial opponent: the trainer's block and dodge
            // lessons, a revive after a fall, and the win's commit (fight type Tutorial) ends the
            // practice, paid the Tutorial opponent's baseXp (15) and winRewards (SoftCurrency;50).
            Assert.True(UIGreyOut.s_instance.gameObject.activeSelf);
            HostPlayer host = new HostPlayer();
            BootTests.PlayPracticeFight(host, player);
            Assert.Equal("Rhea", FightMgr.Instance.OpponentInfo.ownerName);
            Assert.False(UIGreyOut.s_instance.gameObject.activeSelf);
            Assert.True(ScriptMarkMgr.IsOver(ScriptMark.PracticeFightOver));
            BitFlags kept = new BitFlags();
            kept.Set(player.TutorialFlags);
            Assert.True(kept.GetFlag((int)ScriptMark.PracticeFightOver));
            Assert.True(kept.GetFlag((int)ScriptMark.ScreenMapTutorial));
            Assert.True(kept.GetFlag((int)ScriptMark.PitFightBeginner));
            kept.Set(player.EventFlags);
            Assert.True(kept.GetFlag((int)TutorialEventFlag.Big_Overview_Introduction));
            Assert.Equal(15, Assert.Single(player.Characters).exp);
            Assert.Equal(1050, player.Resource(ResourceType.SOFT_CURRENCY));
            Assert.True(PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over));

            // Smash then opens the opponent list, the map's tutorial over.
            host.Run("click Main/Menu/Items/ButtonSmash", "wait 3");
            Assert.Equal(UIObjects.UIScreen.OpponentSelection, TUIScreenMgr.Instance.GetCurrentScreen());
            Assert.Null(ScreenView.Find("OpponentSelection/Map/Alpha"));
        }));

        // The analytics log has the login's session, the first run's events, then the practice
        // fight's screen, its lessons and its result.
        Assert.Contains("Flurry: session started", log);
        Assert.Contains("Flurry: event \"Launch Tutorial\"", log);
        Assert.Contains("Flurry: event \"Choose Aniform\"", log);
        Assert.Contains("Flurry: event \"Screen Fight\"", log);
        Assert.Contains("Flurry: event \"Fight Tutorial\" Tutorial Step = Tutorial Victory", log);
        Assert.Contains("Flurry: event \"Fight Result\" Fight Result = WIN", log);
    }

    [Fact]
    public void SmashListsTheServersOpponentsOfEachFightTypeAndATournamentThePlayerCantAffordDoesntStart()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        Play(data, player, () =>
        {
            HostPlayer host = OpenOpponentList(player);
            string screen = host.Run("screen");

            // server/opponents, division 0: four pit fights by difficulty, three tournament rounds,
            // five bosses; the tournament's first round is selected, the locked division hides its fights.
            Assert.Equal(4, OpponentMgr.Instance.GetOpponentCount(0, ScreenOpponentMgr.FightType.PIT_FIGHT));
            Assert.Equal(3, OpponentMgr.Instance.GetOpponentCount(0, ScreenOpponentMgr.FightType.TOURNAMENT));
            Assert.Equal(5, OpponentMgr.Instance.GetOpponentCount(0, ScreenOpponentMgr.FightType.BOSS_FIGHT));
            Assert.Contains(ALPHA + "Fights/Tournament/Label  \"Tournament\"", screen);
            Assert.Contains(ALPHA + "Fights/PitFight/Difficulty/Extreme  [button]", screen);
            Assert.Contains(DETAIL + "Common/Name  \"Zephyr Flux\"", screen);
            Assert.Contains(DETAIL + "Common/BaseXp  \"XP 40\"", screen);
            Assert.Contains(DETAIL + "Cost/Label  \"1100\"", screen);
            Assert.Contains("OpponentSelection/Scenes/Grid/Beta/Locked/Label  \"Locked\"", screen);
            Assert.DoesNotContain("OpponentSelection/Scenes/Grid/Beta/Fights", screen);
            // The locked division's card counts its own tournament rounds: none is won, so no
            // tournament is complete (SceneItem's Complete Tournament event and flag).
            Assert.Equal(3, OpponentMgr.Instance.GetOpponentCount(1, ScreenOpponentMgr.FightType.TOURNAMENT));
            Assert.False(PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Tournament_Division2));

            // The pit fight of another difficulty is another opponent, the one the detail panel shows.
            screen = host.Run("click " + ALPHA + "Fights/PitFight/Difficulty/Hard", "wait 1", "screen");
            Assert.Contains(ALPHA + "Fights/PitFight/Difficulty/Info/Message  \"Hard\"", screen);
            Assert.Contains(ALPHA + "Fights/PitFight/Difficulty/Info/BaseXp  \"XP 45\"", screen);
            Assert.Equal("Tarn", OpponentMgr.Instance.selectedOpponent.ownerName);
            Assert.Contains(DETAIL + "Common/Name  \"" + OpponentMgr.Instance.selectedOpponent.monster.name + "\"", screen);
            Assert.Contains(DETAIL + "Common/BaseXp  \"XP 45\"", screen);

            // The tournament costs more crystals than a new player has: the game says so and asks nothing.
            host.Run("click " + ALPHA + "Fights/Tournament", "wait 1");
            screen = host.Run("click " + DETAIL + "ButtonStartFight", "wait 1", "screen");
            Assert.Contains("You haven't got the crystals this fight costs.", screen);
            Assert.Equal(0, player.FightOpponentId);
            Assert.Equal(UIObjects.UIScreen.DialogMessage, TUIScreenMgr.Instance.GetCurrentScreen());
        });
    }

    [Fact]
    public void AnIdlePlayerIsBroughtDownByTheOpponentsAttacksAndTheLossIsCommitted()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        // The tournament's lesson, which the first pit fight brings, is behind this player.
        BootTests.SetFlag(player.TutorialFlags, (int)ScriptMark.TournamentFight);
        Play(data, player, () =>
        {
            HostPlayer host = OpenOpponentList(player);
            StartPitFight(host, "Medium");

            Assert.True(EngineLoop.RunUntil(() => IsShown(UIObjects.UIScreen.FightDefeated) && player.FightOpponentId == 0, MAX_SECONDS));
            Assert.Equal(0, FightMgr.Instance.Context.player.hp);
            Assert.True(FightMgr.Instance.Context.opponent.IsAlive);

            // The loss pays the opponent's loseRewards (XP;8, after the practice's 15); nothing is won.
            CharacterData character = Assert.Single(player.Characters);
            Assert.Equal(23, character.exp);
            Assert.Equal(0, player.FamePoint);
            Assert.Equal(0, player.PitFightWinCount);
            Assert.Equal(1050, player.Resource(ResourceType.SOFT_CURRENCY));
            string screen = host.Run("wait 5", "screen");
            Assert.Contains("FightDefeated/Panel/XP  \"XP +8\"", screen);
            Assert.Contains("FightDefeated/Panel/XPBar/ToNext  \"77 XP to next level\"", screen);

            ReturnToMainMenu(host, "FightDefeated");
        });
    }

    [Fact]
    public void APlayerWhoStrikesBeatsTheOpponentAndIsPaidWhatTheServerCommits()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        string log = Logged(() => Play(data, player, () =>
        {
            HostPlayer host = OpenOpponentList(player);
            StartPitFight(host, "Easy");
            Strike(host, player);
            Assert.False(FightMgr.Instance.Context.opponent.IsAlive);

            // The win pays the opponent's baseXp (20, after the practice's 15) and fame (5) and its
            // winRewards (SoftCurrency;30, after the practice's 50).
            CharacterData character = Assert.Single(player.Characters);
            Assert.Equal(35, character.exp);
            Assert.Equal(5, player.FamePoint);
            Assert.Equal(1, player.PitFightWinCount);
            Assert.Equal(1080, player.Resource(ResourceType.SOFT_CURRENCY));
            string screen = host.Run("wait 10", "screen");
            Assert.Contains("FightVictory/Panel/XP  \"XP +20\"", screen);
            Assert.Contains("FightVictory/Panel/Credit/Value  \"30\"", screen);
            // Each count shows its own number: the HP the win left.
            Assert.Contains("FightVictory/Panel/FightCount/HP/LabelCount  \"" + FightMgr.Instance.Context.player.hp + "\"", screen);

            // The first pit fight opens the tournament: back on the list, the sponsor's two lines
            // on it, the first pointing at it; read, the lesson is kept.
            Continue(host, "FightVictory", false);
            BootTests.ReadLesson(host, "TournamentFight_01", ALPHA + "Fights/Tournament/Label");
            BootTests.ReadLesson(host, "TournamentFight_02", null);
            BitFlags kept = new BitFlags();
            kept.Set(player.TutorialFlags);
            Assert.True(kept.GetFlag((int)ScriptMark.TournamentFight));

            BootTests.LeaveOpponentList(host);
            screen = host.Run("screen");
            Assert.Contains("Main/TopBar/Money/Label  \"1,080\"", screen);
            Assert.Contains("Main/TopBar/UserPlate/Fame  \"5\"", screen);
        }));
        Assert.Contains("Flurry: event \"Complete First PitFight\"", log);
    }

    [Fact]
    public void AWinThatFillsTheLevelShowsTheLevelUpScreenWhoseContinueLeadsBackToTheList()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        // The tournament's lesson, which the first pit fight brings, is behind this player, and eight
        // wins: the practice's is the ninth, the pit fight's the tenth (TenWins, chaos/achievement_cfg).
        BootTests.SetFlag(player.TutorialFlags, (int)ScriptMark.TournamentFight);
        player.Achievements.totalWinCount = 8;
        BootTests.WithServer(data, player, () =>
        {
            // 80 XP, the practice's 15, then the easy pit fight's 20 fill level 1's 100 (chaos/levels).
            // Frostfang has learned its gene (node 1).
            BootTests.BootToMainMenu(data);
            CharacterData character = Assert.Single(player.Characters);
            character.exp = 80;
            character.skillTreeData.nodeDatas.Add(new SkillNodeData { nodeId = 1, data = 1 });
            HostPlayer host = OpenOpponentList(player);
            StartPitFight(host, "Easy");
            Strike(host, player);

            // The server's level 2 (150 XP to the next: the xp of chaos/levels' rows 3 and 2) with
            // its skill point; the result's Continue opens the level-up screen.
            Assert.Equal(2, character.level);
            Assert.Equal(15, character.exp);
            Assert.Equal(3, character.skillTreeData.skillPoint);
            Assert.True(EngineLoop.RunUntil(() => ScreenView.Find("FightVictory/Continue/ButtonContinue") != null, MAX_SECONDS));
            Assert.Equal(150, PlayerDataMgr.Instance.CharacterMaxXp);
            host.Run("click FightVictory/Continue/ButtonContinue", "wait 1");
            Assert.Equal(UIObjects.UIScreen.MonsterLevelUp, TUIScreenMgr.Instance.GetCurrentScreen());

            // The screen shows the new level and skill point; at the first level up, the trainer's
            // line over it (ScreenTutorial), which the player reads before going on.
            Assert.True(EngineLoop.RunUntil(() => IsShown(UIObjects.UIScreen.TutorialIntroduceDialog), MAX_SECONDS));
            Assert.True(LevelUpScreenMgr.Instance.isFinished);
            string screen = host.Run("screen");
            Assert.Contains("MonsterLevelUp/LevelLabel/Level  \"Level 2\"", screen);
            Assert.Contains("MonsterLevelUp/Attributes/SkillPoints/Value  \"1\"", screen);
            // Level 2's HP: 1.1 times the defense of 100 (aniform_level_attributes), on the server and shown.
            Assert.Equal(110f, character.attributes.baseHp);
            Assert.Contains("MonsterLevelUp/Attributes/HP/Add  \"+ 10\"", screen);
            host.Run("wait 0.5", "click TutorialIntroduceDialog/Content/ButtonOK", "wait 1");
            BitFlags kept = new BitFlags();
            kept.Set(player.TutorialFlags);
            Assert.True(kept.GetFlag((int)ScriptMark.Screen_LevelUp));
            host.Run("controller Pad", "wait 1");
            screen = host.Run("click MonsterLevelUp/Continue/ButtonContinue", "wait 0.9", "screen");
            Assert.Contains("OpponentSelection/Bottom/Tank/HpLabel  \"110/110\"", screen);

            // Level 2, chaos/levels' second level of skill points, brings the combo's lesson on the
            // list: the sponsor points at My Lab.
            Assert.Contains("LabelMessage  \"" + Localization.Localize("Tutorial_ComboOpponentMessage") + "\"", screen);

            // The tenth win's pop-up is up between the list and the lesson. A pad's A reads the first
            // line before the pop-up closes; the last line lets B alone through, and B, once the pop-up
            // is gone, reaches the list's My Lab (its TUIKey). The lab's lesson goes on to the skill
            // tree, whose Learn shows the A its TUIKey answers.
            Assert.Contains("DialogAchievementCompletion/Main/Clip/Items/AchievemenItem_00/Title  \"Ten Wins\"", screen);
            Thread.Sleep(BUTTON_COOLDOWN_MS);
            screen = host.Run("key HIDButtonA", "wait 0.3", "screen");
            Assert.Contains("LabelMessage  \"" + Localization.Localize("Tutorial_ComboOpponentMessage0") + "\"", screen);
            Assert.Contains("== DialogAchievementCompletion", screen);
            Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.FindScreenIndex(UIObjects.UIScreen.DialogAchievementCompletion) < 0, MAX_SECONDS));
            host.Run("wait 0.5");
            Thread.Sleep(BUTTON_COOLDOWN_MS);
            screen = host.Run("key HIDButtonB", "wait 1", "screen");
            Assert.Contains("== LabNavigationBar", screen);
            Assert.Contains("SkillTrees/Detail/ButtonEquip/IconControlLabel  sprite button_a", screen);
        });
    }

    [Fact]
    public void ATournamentRoundWonLeadsToTheNextRound()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        Play(data, player, () =>
        {
            // Crystals for the first round's fee (1100).
            player.AddResource(ResourceType.SOFT_CURRENCY, 100);
            HostPlayer host = OpenOpponentList(player);
            host.Run("click " + ALPHA + "Fights/Tournament", "wait 1");
            StartFight(host);
            Assert.Equal("Odo", FightMgr.Instance.OpponentInfo.ownerName);
            Strike(host, player);

            // The round won (fee 1100, winRewards SoftCurrency;80) is the tournament's progress:
            // the list's tournament is the second round.
            Assert.Equal(1, Assert.Single(player.TournamentFight));
            Assert.Equal(130, player.Resource(ResourceType.SOFT_CURRENCY));
            Continue(host, "FightVictory");
            string screen = host.Run("click " + ALPHA + "Fights/Tournament", "wait 1", "screen");
            Assert.Contains(DETAIL + "Tournament/Round  \"Round [55E3FF]2/3\"", screen);
            Assert.Contains(DETAIL + "Cost/Label  \"80\"", screen);
            Assert.Equal("Kesh", OpponentMgr.Instance.selectedOpponent.ownerName);
        });
    }

    [Fact]
    public void TheDailyFightIsFoughtWithTheLentAniformAndComesBackADayLater()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        Play(data, player, () =>
        {
            // The daily fight opens once a boss of division 1 is beaten (chaos/unlockFight's
            // ChallangeFight). Nyx against the Aniform the server lends (Bramble Hopper), whose HP
            // left isn't the player's Aniform's; the win pays SoftCurrency;150, and the next daily
            // fight is a day away.
            player.BossFight.AddRange(new[] { 0, 1 });
            HostPlayer host = OpenOpponentList(player);
            int hp = Assert.Single(player.Characters).hp_value;
            int crystals = player.Resource(ResourceType.SOFT_CURRENCY);
            host.Run("click " + ALPHA + "Fights/Daily", "wait 1");
            StartFight(host);
            Assert.Contains("Fight/HpBars/Player1Icon/AniformPlate/Name  \"Bramble Hopper\"", host.Run("screen"));
            Strike(host, player);
            Assert.Equal(crystals + 150, player.Resource(ResourceType.SOFT_CURRENCY));
            Assert.Equal(hp, player.Characters[0].hp_value);
            Continue(host, "FightVictory");
            string screen = host.Run("click " + ALPHA + "Fights/Daily", "wait 1", "screen");
            Assert.Contains(DETAIL + "Daily/Time  \"23:5", screen);
            Assert.Contains(DETAIL + "ButtonStartFight  [button, disabled]", screen);
        });
    }

    /// <summary>
    /// Swipes until the fight is won and its result committed.
    /// </summary>
    internal static void Strike(HostPlayer host, PlayerState player)
    {
        string[] swipes = { "left", "right", "up", "down" };
        for (int i = 0; i < 200 && !IsShown(UIObjects.UIScreen.FightVictory); i++)
        {
            host.Run("swipe " + swipes[i % swipes.Length], "wait 0.5");
        }
        Assert.True(EngineLoop.RunUntil(() => IsShown(UIObjects.UIScreen.FightVictory) && player.FightOpponentId == 0, MAX_SECONDS));
    }

    /// <summary>
    /// A new player after the practice fight, at the opponent list that Smash opens.
    /// </summary>
    static HostPlayer OpenOpponentList(PlayerState player)
    {
        HostPlayer host = new HostPlayer();
        BootTests.PlayPracticeFight(host, player);
        // The gene's lesson that a fight at level 1 brings is over (ProgressionTests plays it).
        BootTests.SetFlag(player.EventFlags, (int)TutorialEventFlag.SkillTree_Gene_Equipped);
        host.Run("click Main/Menu/Items/ButtonSmash", "wait 3");
        return host;
    }

    /// <summary>
    /// From the opponent list: the pit fight of that difficulty, Start; returns once the fight is on.
    /// </summary>
    internal static void StartPitFight(HostPlayer host, string difficulty)
    {
        host.Run("click " + ALPHA + "Fights/PitFight/Difficulty/" + difficulty, "wait 1");
        StartFight(host);
    }

    /// <summary>
    /// The selected opponent's Start; the loading shows a tip; returns once the fight is on.
    /// </summary>
    internal static void StartFight(HostPlayer host)
    {
        host.Run("click " + DETAIL + "ButtonStartFight", "wait 1");
        Assert.True(EngineLoop.RunUntil(() => ScreenView.Find("FightLoading/Tips") != null, MAX_SECONDS));
        Assert.StartsWith("Tip: ", ScreenView.Find("FightLoading/Tips").GetComponent<UILabel>().text);
        Assert.True(EngineLoop.RunUntil(() => FightMgr.Instance.IsFighting, MAX_SECONDS));
        Assert.Equal(UIObjects.UIScreen.Fight, TUIScreenMgr.Instance.GetCurrentScreen());
    }

    /// <summary>
    /// The result screen's Continue, then the opponent list's Back; answers the main menu's screen.
    /// </summary>
    static string ReturnToMainMenu(HostPlayer host, string resultScreen)
    {
        Continue(host, resultScreen);
        BootTests.LeaveOpponentList(host);
        string screen = host.Run("screen");
        Assert.Equal(ClientStateMachine.State.Idle, ClientStateMachine.Instance.CurrentState);
        return screen;
    }

    /// <summary>
    /// The result screen's Continue, once its tallies are done and it shows the button; it leads to
    /// the opponent list, unless toList is false (a lesson or another screen comes first).
    /// </summary>
    internal static void Continue(HostPlayer host, string resultScreen, bool toList = true)
    {
        string button = resultScreen + "/Continue/ButtonContinue";
        Assert.True(EngineLoop.RunUntil(() => ScreenView.Find(button) != null, MAX_SECONDS));
        host.Run("click " + button, "wait 3");
        if (toList)
        {
            Assert.Equal(UIObjects.UIScreen.OpponentSelection, TUIScreenMgr.Instance.GetCurrentScreen());
        }
    }

    internal static bool IsShown(UIObjects.UIScreen screen)
    {
        return TUIScreenMgr.Instance.GetCurrentScreen() == screen;
    }
}
