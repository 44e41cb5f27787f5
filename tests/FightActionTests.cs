using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.belnera.smash.proto;
using SmashGameServer;
using UnityEngine;
using Xunit;

// What the player does in and around a fight, from the boot through the screens' own buttons and
// the host's gestures, with the stand-in game server in this process.
public class FightActionTests : EngineTest
{
    const float MAX_SECONDS = 120f;
    const string ALPHA = "OpponentSelection/Scenes/Grid/Alpha/";
    const string BOOST = "OpponentSelection/Boosts/Root/Boost_000/";
    const int BOOST_STRENGTH = 4;
    const string FURY = "Fight/FuryBars/Defender/FuryBar/";
    const string SPECIAL = "Fight/Specials/Items/SpecialItem_001/Trigger/";
    const string OK = "TutorialIntroduceDialog/Content/ButtonOK";

    [Fact]
    public void SwipesStrikeTheOpponentAndTheHeldBlockTakesItsAttacksOnTheBlockGauge()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            HostPlayer host = StartPitFight(data, player, "Easy");
            FightRuntimeInfo me = FightMgr.Instance.Context.player;
            FightRuntimeInfo opponent = FightMgr.Instance.Context.opponent;

            // Frostfang's rows of monster_config: three blocks, three dodges, regained a quarter a second.
            string screen = host.Run("wait 0.1", "screen");
            Assert.Contains("Fight/Controls/Block/LabelCount  \"3\"", screen);
            Assert.Contains("Fight/Controls/DodgeLeft/LabelCount  \"3\"", screen);

            // A strike that lands (the opponent's two BeInterrupted events) gives chaos/fight_config's
            // playerNormalAttack fury, 2, and takes its damage (which varies) off the opponent's HP.
            List<BaseEventArgs> events = new List<BaseEventArgs>();
            Action<BaseEventArgs> record = events.Add;
            FightMgr.Instance.onFightEvent += record;
            int opponentHp = opponent.hp;
            host.Run("swipe left", "wait 0.5", "swipe right", "wait 0.5");
            int strikes = events.Count(e => !e.isPlayer) / 2;
            Assert.InRange(strikes, 1, 2);
            Assert.Equal(2 * strikes, me.fury);
            Assert.InRange(opponent.hp, 0, opponentHp - strikes);

            // The opponent's attacks land on the held block: the gauge pays for them. A block lets a tenth
            // of a blow through (blockDamageFactorBase), so a hit on the player comes only just before its block.
            events.Clear();
            screen = host.Run("hold Fight/Controls/Block 4", "screen");
            FightMgr.Instance.onFightEvent -= record;
            List<AttackResult> taken = events.OfType<FightEventArgs>().Where(e => e.isPlayer).Select(e => e.result).ToList();
            Assert.Contains(taken, IsBlock);
            for (int i = 0; i < taken.Count; i++)
            {
                Assert.True(taken[i] != AttackResult.Hit || (i + 1 < taken.Count && IsBlock(taken[i + 1])));
            }
            Assert.True(me.blockCount < 3);
            Assert.DoesNotContain("Fight/Controls/Block/LabelCount  \"3\"", screen);

            Surrender(host);
            LeaveTheLoss(host, player);
        });
    }

    static bool IsBlock(AttackResult result)
    {
        return result == AttackResult.Block || result == AttackResult.PerfectBlock || result == AttackResult.ExhaustedBlock;
    }

    [Fact]
    public void PauseHoldsTheFightContinueGoesOnAndSurrenderCommitsALoss()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            HostPlayer host = StartPitFight(data, player, "Easy");
            FightRuntimeInfo me = FightMgr.Instance.Context.player;

            string screen = host.Run("click Fight/ButtonPause", "wait 1", "screen");
            Assert.Contains("== ScreenPause (current)", screen);
            int hp = me.hp;
            host.Run("wait 5");
            Assert.Equal(hp, me.hp);

            host.Run("click ScreenPause/ButtonContinue", "wait 1");
            Assert.Equal(UIObjects.UIScreen.Fight, TUIScreenMgr.Instance.GetCurrentScreen());
            Assert.False(PauseManager.Instance.Paused);
            Assert.True(FightMgr.Instance.IsFighting);

            // Surrender: no revive is offered, the loss is committed and pays the loseRewards (XP;5).
            host.Run("click Fight/ButtonPause", "wait 1");
            host.Run("click ScreenPause/ButtonSurrender");
            Assert.True(EngineLoop.RunUntil(() => FightTests.IsShown(UIObjects.UIScreen.DialogRevive) || player.FightOpponentId == 0, MAX_SECONDS));
            Assert.False(FightTests.IsShown(UIObjects.UIScreen.DialogRevive));
            LeaveTheLoss(host, player);
            Assert.Equal(0, me.hp);
            Assert.Equal(5, Assert.Single(player.Characters).exp);
        });
    }

    [Fact]
    public void ADefeatedPlayerRevivesForTwoCrystalsAndCantPayTheSecondRevivesFour()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            HostPlayer host = StartPitFight(data, player, "Medium", 3);
            FightRuntimeInfo me = FightMgr.Instance.Context.player;

            Assert.True(EngineLoop.RunUntil(() => FightTests.IsShown(UIObjects.UIScreen.DialogRevive), MAX_SECONDS));
            Assert.Contains("DialogRevive/ButtonRevive/Crystals  \"2\"", host.Run("wait 1", "screen"));
            int crystals = player.Resource(ResourceType.SOFT_CURRENCY);
            host.Run("click DialogRevive/ButtonRevive", "wait 3");
            Assert.Equal(crystals - 2, player.Resource(ResourceType.SOFT_CURRENCY));
            Assert.Equal(me.properties.totalHP, me.hp);
            Assert.True(FightMgr.Instance.IsFighting);

            // Down again, the next revive costs four: refused before anything is asked, and the loss is committed.
            Assert.True(EngineLoop.RunUntil(() => FightTests.IsShown(UIObjects.UIScreen.DialogRevive), MAX_SECONDS));
            string screen = host.Run("wait 1", "click DialogRevive/ButtonRevive", "wait 1", "screen");
            Assert.Contains("DialogMessage/LabelMessage  \"You haven't got the crystals for it.\"", screen);
            Assert.Equal(1, player.ReviveCount);
            host.Run("click DialogMessage/ButtonOK", "wait 1");
            LeaveTheLoss(host, player);
            // The commit ends the fight's revives: the next fight's first costs two again.
            Assert.Equal(0, player.ReviveCount);
        });
    }

    [Fact]
    public void APadPausesWithStartContinuesWithARevivesWithAAndSurrendersWithB()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            HostPlayer host = StartPitFight(data, player, "Medium");
            host.Run("controller Pad", "wait 1");

            // Start pauses the fight; the pause's Continue takes A (its label), its Surrender B.
            host.Run("key HIDStart", "wait 1");
            Assert.Equal(UIObjects.UIScreen.ScreenPause, TUIScreenMgr.Instance.GetCurrentScreen());
            host.Run("key HIDButtonA", "wait 1");
            Assert.False(PauseManager.Instance.Paused);

            // Down, A is the revive's Revive (B its Give up).
            Assert.True(EngineLoop.RunUntil(() => FightTests.IsShown(UIObjects.UIScreen.DialogRevive), MAX_SECONDS));
            host.Run("wait 1", "key HIDButtonA", "wait 3");
            Assert.Equal(1, player.ReviveCount);
            Assert.True(FightMgr.Instance.IsFighting);

            host.Run("key HIDStart", "wait 1", "key HIDButtonB", "wait 1");
            LeaveTheLoss(host, player);
        });
    }

    [Fact]
    public void TheFullFuryBarOpensTheSpecialsAndTheLearnedOneIsCast()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            HostPlayer host = SelectPitFight(data, player, "Easy", -1, true);
            Assert.DoesNotContain("should be Passive ability!", Logged(() => FightTests.StartFight(host)));
            FightRuntimeInfo me = FightMgr.Instance.Context.player;
            FightRuntimeInfo opponent = FightMgr.Instance.Context.opponent;

            // The gene, Thick Hide, takes 2 off every blow the player takes.
            Assert.Equal(8f, BuffMgr.Instance.FilterDamage(opponent, me, 10f, DamageType.Bashing));

            // The first fight with a special teaches it: the trainer's line brings the fury bars, once.
            Assert.True(EngineLoop.RunUntil(() => FightTests.IsShown(UIObjects.UIScreen.TutorialIntroduceDialog), MAX_SECONDS));
            host.Run("wait 1", "click TutorialIntroduceDialog/Content/ButtonOK", "wait 1");
            BitFlags kept = new BitFlags();
            kept.Set(player.TutorialFlags);
            Assert.True(kept.GetFlag((int)ScriptMark.Fight_Special_Teach));
            Assert.Equal(1f, ScreenView.Find("Fight/FuryBars/Defender").GetComponent<UIPanel>().alpha);

            // Blocks fill the fury; the full bar burns. The bar opens them only while the player can
            // strike (FightMgr.CanSelectSpecial); the learned one is cast for the whole bar, and its
            // ability's effect does the damage: the first cast, chosen while a blow of the opponent's
            // is under way (a special under way is out of its reach).
            for (int i = 0; i < 60 && !me.IsFuryFull && me.IsAlive; i++)
            {
                host.Run("hold Fight/Controls/Block 1.5", "wait 0.3");
            }
            Assert.True(me.IsFuryFull);
            string screen = host.Run("wait 0.6", "screen");
            Assert.Contains(FURY + "Fire  sprite fury_fire", screen);
            for (int i = 0; i < 10 && !SpecialSelection.Instance.IsVisible; i++)
            {
                Assert.True(EngineLoop.RunUntil(() => me.controller.CanSpell && me.controller.CanAttack && opponent.controller.IsAttacking, MAX_SECONDS));
                screen = host.Run("click " + FURY.TrimEnd('/'), "wait 0.5", "screen");
            }
            Assert.Contains(SPECIAL + "Label  \"Frost Nova\"", screen);
            // A second tap while the slot still turns to the front takes the special once.
            int chosen = 0;
            Action choose = () => chosen++;
            FightMgr.Instance.OnSelectSpecialAction += choose;
            int opponentHp = opponent.hp;
            host.Run("click " + SPECIAL.TrimEnd('/'), "click " + SPECIAL.TrimEnd('/'), "wait 1");
            FightMgr.Instance.OnSelectSpecialAction -= choose;
            Assert.Equal(1, chosen);
            Assert.False(SpecialSelection.Instance.IsVisible);
            Assert.True(opponent.hp < opponentHp);
            Assert.True(me.fury < me.properties.maxFury / 10);

            Surrender(host);
            LeaveTheLoss(host, player);
        });
    }

    [Fact]
    public void TheComboLearnedInTheSkillTreeIsTaughtInTheNextFightAndFiresOnTheStunnedOpponent()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            // Past the practice's lessons (stuns come after its deflect lesson), Frostfang's two skill
            // points learn node 1, the gene, then node 2, Ice Flurry.
            BootTests.SetFlag(player.TutorialFlags, (int)ScriptMark.Fight_Deflect);
            HostPlayer host = SelectPitFight(data, player, "Hard", -1, false, lab => lab.Run("click Main/Menu/Items/ButtonMyLab", "wait 3",
                "click LabNavigationBar/Menu/ItemSkills", "wait 3", "click SkillTrees/Tree/Node1", "wait 1", "click SkillTrees/Detail/ButtonEquip", "wait 2",
                "click " + OK, "wait 1", "click SkillTrees/Tree/Node2", "wait 1", "click SkillTrees/Detail/ButtonEquip", "wait 2", "click " + OK, "wait 1",
                "click LabNavigationBar/ButtonBack", "wait 2"));
            FightTests.StartFight(host);

            // The lesson's line as the fight starts; blocks build the opponent's stun, and a strike that
            // lands then stuns it: the second line. Right, right, left swipe Ice Flurry into it, counted,
            // and the trainer's third line follows.
            Assert.True(EngineLoop.RunUntil(() => FightTests.IsShown(UIObjects.UIScreen.TutorialIntroduceDialog), MAX_SECONDS));
            Assert.Contains("LabelMessage  \"Your Aniform knows a combo now.", host.Run("wait 1", "screen"));
            host.Run("click " + OK, "wait 1");
            FightRuntimeInfo opponent = FightMgr.Instance.Context.opponent;
            for (int i = 0; i < 30 && !FightTests.IsShown(UIObjects.UIScreen.TutorialIntroduceDialog); i++)
            {
                host.Run(opponent.stun < opponent.properties.stunThreshold ? "hold Fight/Controls/Block 1.5" : "swipe right", "wait 0.3");
            }
            Assert.Contains("LabelMessage  \"Your opponent is stunned: swipe your combo now!\"", host.Run("screen"));
            // Each swipe twice: the second is taken when the first comes before the last strike is done.
            host.Run("click " + OK, "wait 0.6", "swipe right", "wait 0.1", "swipe right", "wait 1.25", "swipe right", "wait 0.1", "swipe right",
                "wait 1.25", "swipe left", "wait 0.1", "swipe left");
            Assert.True(EngineLoop.RunUntil(() => FightMgr.Instance.FightStatisticsMonitor.ComboCount == 1, 3f));
            Assert.Contains("LabelMessage  \"Well done! A combo lands", host.Run("wait 1", "screen"));
            host.Run("click " + OK, "wait 1");
            // The blocks' strikes and the combo may have knocked the opponent out: the fight is won then.
            if (opponent.IsAlive)
            {
                Surrender(host);
            }
            Assert.True(EngineLoop.RunUntil(() => player.FightOpponentId == 0, MAX_SECONDS));
            FightTests.Continue(host, opponent.IsAlive ? "FightDefeated" : "FightVictory");
        });
    }

    [Fact]
    public void ALowLevelLoserOpensTheSlideShowFromTheDefeatPagesItAndGoesBackToTheMainMenu()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            HostPlayer host = StartPitFight(data, player, "Easy");
            Surrender(host);

            // The defeat shows its slide entry with Continue, to an Aniform of level 5 or less.
            Assert.True(EngineLoop.RunUntil(() => player.FightOpponentId == 0 && ScreenView.Find("FightDefeated/Slid") != null, MAX_SECONDS));
            string screen = host.Run("click FightDefeated/Slid", "wait 1", "screen");
            Assert.Contains("== ScreenSlidShow (current)", screen);
            Assert.DoesNotContain("FightDefeated", screen);
            Assert.Contains("ScreenSlidShow/Title  \"Tip 1 of 3\"", screen);
            Assert.Contains("ScreenSlidShow/Title  \"Tip 2 of 3\"", host.Run("click ScreenSlidShow/RightArrow", "wait 1", "screen"));
            Assert.Contains("ScreenSlidShow/Title  \"Tip 1 of 3\"", host.Run("click ScreenSlidShow/LeftArrow", "wait 1", "screen"));

            host.Run("click ScreenSlidShow/ButtonBack", "wait 2");
            Assert.Equal(UIObjects.UIScreen.Main, TUIScreenMgr.Instance.GetCurrentScreen());
            Assert.Equal(ClientStateMachine.State.Idle, ClientStateMachine.Instance.CurrentState);
        });
    }

    [Fact]
    public void ABoostMissingFromTheBagIsBoughtInTheShopThenUsedBeforeTheFight()
    {
        string data = BootTests.ShippedData();
        PlayerState player = new PlayerState();
        BootTests.WithServer(data, player, () =>
        {
            // The list before a fight holds the bag's boosts alone: a missing one is bought in the
            // shop's Boosts for its item_cfg crystals (80), then Start offers it.
            int crystals = 0;
            HostPlayer host = SelectPitFight(data, player, "Easy", -1, false, shop =>
            {
                crystals = player.Resource(ResourceType.SOFT_CURRENCY);
                foreach (string button in new[] { "Main/Menu/Items/ButtonShop", "ShopNavigationBar/Menu/ItemBoosts", "ShopBoosts/Goods/Grid/Goods000",
                    "ShopBoosts/Goods/Grid/Goods000/Buttons/ButtonBuy1", "DialogRemindMessage/ButtonOK", "ShopNavigationBar/ButtonBack" })
                {
                    shop.Run("click " + button, "wait 2");
                }
                Assert.Equal(crystals - 80, player.Resource(ResourceType.SOFT_CURRENCY));
                Assert.Equal(1, player.ItemStack(BOOST_STRENGTH));
            });

            // Start shows the unused boost first; it is used, then Start fights with its buff on the Aniform.
            string screen = host.Run("click " + ALPHA + "Unlocked/Detail/ButtonStartFight", "wait 2", "screen");
            Assert.Equal(BoostBeforeFightAnimMgr.BoostAnimState.BoostView, BoostBeforeFightAnimMgr.Instance.AnimState);
            Assert.Contains(BOOST + "ButtonUse  [button]", screen);
            screen = host.Run("click " + BOOST + "ButtonUse", "wait 2", "screen");
            Assert.Contains(BOOST + "Used  \"In use\"", screen);
            Assert.Equal(0, player.ItemStack(BOOST_STRENGTH));

            FightTests.StartFight(host);
            FightRuntimeInfo me = FightMgr.Instance.Context.player;
            Assert.Contains(BuffMgr.Instance.Buffs, buff => buff.Target == me && buff.Prototype.buffName == "BoostStrength");

            // The boost ends with its fight's commit, on the server's Aniform and in the game.
            // Meanwhile the player's stem gel has run out; the commit tells the game.
            player.AddStemGel(-player.StemGel);
            Surrender(host);
            LeaveTheLoss(host, player);
            Assert.Empty(player.Characters[0].buff.buffs);
            Assert.DoesNotContain(BuffMgr.Instance.Buffs, buff => buff.Prototype.buffName == "BoostStrength");

            // Back on the list the Aniform is whole: pressing the empty tank offers no stem gel to buy.
            screen = host.Run("hold OpponentSelection/Bottom/Tank 0.5", "wait 1", "screen");
            Assert.DoesNotContain("== DialogPrompt", screen);
            Assert.Contains("OpponentSelection/Bottom/Tank/HpLabel  \"100/100\"", screen);
            Assert.Contains("OpponentSelection/Bottom/Tank/StemGel  \"0\"", screen);
        });
    }

    static void Surrender(HostPlayer host)
    {
        host.Run("click Fight/ButtonPause", "wait 1");
        host.Run("click ScreenPause/ButtonSurrender", "wait 1");
    }

    /// <summary>
    /// Once the server has committed the loss and the defeat's tallies are done, its Continue returns
    /// to the opponent list.
    /// </summary>
    static void LeaveTheLoss(HostPlayer host, PlayerState player)
    {
        Assert.True(EngineLoop.RunUntil(() => player.FightOpponentId == 0, MAX_SECONDS));
        FightTests.Continue(host, "FightDefeated");
        Assert.Equal(ClientStateMachine.State.Idle, ClientStateMachine.Instance.CurrentState);
    }

    /// <summary>
    /// A player past the practice fight and the tournament's lesson its first pit fight brings (the
    /// flags the server keeps say so, as a returning player's do), with that many crystals when
    /// given, booted to the main menu, in the pit fight of that difficulty.
    /// </summary>
    static HostPlayer StartPitFight(string data, PlayerState player, string difficulty, int crystals = -1)
    {
        HostPlayer host = SelectPitFight(data, player, difficulty, crystals, false);
        FightTests.StartFight(host);
        return host;
    }

    /// <summary>
    /// The returning player at the opponent list, the pit fight of that difficulty selected; with
    /// the special, Frostfang has learned its tree's gene and special;
    /// what atMainMenu does runs at the main menu first.
    /// </summary>
    static HostPlayer SelectPitFight(string data, PlayerState player, string difficulty, int crystals, bool special, Action<HostPlayer> atMainMenu = null)
    {
        BootTests.BootToMainMenu(data);
        BootTests.SetFlag(player.EventFlags, (int)TutorialEventFlag.Practice_Fight_Over);
        BootTests.SetFlag(player.TutorialFlags, (int)ScriptMark.PracticeFightOver);
        BootTests.SetFlag(player.EventFlags, (int)TutorialEventFlag.Big_Overview_Introduction);
        BootTests.SetFlag(player.TutorialFlags, (int)ScriptMark.ScreenMapTutorial);
        BootTests.SetFlag(player.TutorialFlags, (int)ScriptMark.TournamentFight);
        if (crystals >= 0)
        {
            player.Spend(ResourceType.SOFT_CURRENCY, player.Resource(ResourceType.SOFT_CURRENCY) - crystals);
        }
        // The gene's lesson, which a fight at level 1 brings to the list, is behind this player too.
        BootTests.SetFlag(player.EventFlags, (int)TutorialEventFlag.SkillTree_Gene_Equipped);
        if (special)
        {
            player.Characters[0].skillTreeData.nodeDatas.Add(new SkillNodeData { nodeId = 1, data = 1 });
            player.Characters[0].skillTreeData.nodeDatas.Add(new SkillNodeData { nodeId = 3, data = 1 });
            BootTests.SetFlag(player.EventFlags, (int)TutorialEventFlag.SkillTree_Special_Equipped);
            BootTests.SetFlag(player.EventFlags, (int)TutorialEventFlag.ElementalTutorial);
        }
        EngineLoop.Reset();
        BootTests.BootToMainMenu(data);

        HostPlayer host = new HostPlayer();
        if (atMainMenu != null)
        {
            atMainMenu(host);
        }
        host.Run("click Main/Menu/Items/ButtonSmash", "wait 3");
        host.Run("click " + ALPHA + "Fights/PitFight/Difficulty/" + difficulty, "wait 1");
        return host;
    }
}
