using System;
using System.IO;
using System.Threading;
using SmashGameServer;
using UnityEngine;
using Xunit;

// The devices and services beside the game, from the boot through the host's commands: a game pad,
// the touch screen's swipes.
public class DeviceTests : EngineTest
{
    const float MAX_SECONDS = 10f;
    const int VOLTUSK = 1;                  // chaos/monster_config

    [Fact]
    public void APadPluggedInFromTheStartPlaysTheFirstRunThePracticeTheMapAPitFightAndTheGeneLessonThenMovesTheMainMenuFocus()
    {
        string data = BootTests.ShippedData();
        PlayerState state = new PlayerState();
        BootTests.WithServer(data, state, () =>
        {
            BootScene.Load(data);
            HostPlayer player = new HostPlayer();
            player.Run("controller Pad");
            Assert.True(EngineLoop.RunUntil(BootTests.IsIconPickerOpen, MAX_SECONDS));

            // The pad alone plays the first run: A takes the focused icon, Continue and the sponsor's
            // lines; right on the D-pad focuses the second Aniform's card, down the Choose button, A
            // chooses it, and A reads the trainer's lines.
            PressUntil(player, "HIDButtonA", () => TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.CharacterSelection);
            PressUntil(player, "HIDDpadX+", () => InitMonsterObject.Instance.selectedMonsterIndex == VOLTUSK);
            PressUntil(player, "HIDDpadY+", () => ((UINavigableSectionGroup)ControllerMgr.Instance.currentTarget).currentSection.currentElement.name == "ButtonConfirm");
            PressUntil(player, "HIDButtonA", () => state.Characters.Count == 1);
            Assert.Equal(VOLTUSK, state.Characters[0].index);
            PressUntil(player, "HIDButtonA", () => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.Main));
            Assert.True(EngineLoop.RunUntil(BootTests.IsMainMenuOpen, MAX_SECONDS));

            // The practice fight by the pad: A reads the trainer's lines and blocks, the D-pad strikes;
            // A continues from the win, and reads the map's lesson though the first win's pop-up closes
            // under it. The lesson lets A alone through: down leaves the focus on the player's arena,
            // which A chooses, then opens.
            PressUntil(player, "HIDButtonA", () => FightMgr.Instance.IsFighting);
            for (int i = 0; i < 600 && !FightTests.IsShown(UIObjects.UIScreen.FightVictory); i++)
            {
                player.Run("key HIDButtonA", "key HIDDpadY" + (i % 2 == 0 ? "+" : "-"), "wait 0.2");
            }
            PressUntil(player, "HIDButtonA", () => !FightTests.IsShown(UIObjects.UIScreen.FightVictory));
            UINavigableSectionGroup map = ScreenView.Find("OpponentSelection/Map").GetComponent<UINavigableSectionGroup>();
            PressUntil(player, "HIDButtonA", () => ControllerMgr.Instance.currentTarget == map);
            player.Run("key HIDDpadY+", "wait 1");
            Assert.Equal("Alpha", map.currentSection.currentElement.name);
            PressUntil(player, "HIDButtonA", () => ScreenMap.Instacne.CurrentMap != null);
            Assert.Equal("Alpha", ScreenMap.Instacne.CurrentMap.name);
            PressUntil(player, "HIDButtonA", () => !map.gameObject.activeInHierarchy);

            // The pit fights' lesson by A, then the tournament's A says why it doesn't start, as its Start
            // does; A closes that. Right focuses the easy pit fight, A starts it; idle, the player loses,
            // and A continues from the defeat.
            PressUntil(player, "HIDButtonA", () => TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.DialogMessage);
            Assert.Contains("You haven't got the crystals this fight costs.", player.Run("screen"));
            PressUntil(player, "HIDButtonA", () => FightTests.IsShown(UIObjects.UIScreen.OpponentSelection));
            PressUntil(player, "HIDDpadX+", () => ((UINavigableSectionGroup)ControllerMgr.Instance.currentTarget).currentSection.currentElement.name == "Easy");
            PressUntil(player, "HIDButtonA", () => FightMgr.Instance.IsFighting);
            Assert.True(EngineLoop.RunUntil(() => FightTests.IsShown(UIObjects.UIScreen.FightDefeated) && state.FightOpponentId == 0, 120f));
            PressUntil(player, "HIDButtonA", () => FightTests.IsShown(UIObjects.UIScreen.OpponentSelection));

            // A reads the tournament's and the gene's lines up to the one over My Lab, whose filter lets B
            // alone through: B opens the lab (My Lab's TUIKey). A reads the researcher's line, X opens the
            // bar's Skill Tree (its TUIKey), A reads its line and A learns the gene (Learn's TUIKey); A reads
            // the last line, and B (the bar's Back) leaves for the main menu.
            PressUntil(player, "HIDButtonA", () => player.Run("screen").Contains("over ButtonLab/Background"));
            PressUntil(player, "HIDButtonB", () => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.ViewCharacter));
            PressUntil(player, "HIDButtonA", () => player.Run("screen").Contains("Open the Skill Tree"));
            PressUntil(player, "HIDButtonX", () => TUIScreenMgr.Instance.IsScreenShown(UIObjects.UIScreen.SkillTrees));
            PressUntil(player, "HIDButtonA", () => state.Characters[0].skillTreeData.nodeDatas.Count == 1);
            Assert.True(EngineLoop.RunUntil(() => TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.TutorialIntroduceDialog, MAX_SECONDS));
            PressUntil(player, "HIDButtonA", () => TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.SkillTrees);
            PressUntil(player, "HIDButtonB", BootTests.IsMainMenuOpen);
            UINavigableSection items = ScreenView.Find("Main/Menu/Items").GetComponent<UINavigableSection>();
            // The pad moves the menu once its items are the controller's target and no key filter
            // holds the pad (a pop-up over the menu takes the target until it is gone).
            Assert.True(EngineLoop.RunUntil(() => TakesThePad(items), MAX_SECONDS), Describe(player));
            int count = items.elements.Length;
            int start = items.currentSelectionIndex;

            // Up on the D-pad moves the focus to the item above (from the first, to the last); the
            // navigation takes a move each 0.3 s of the wall clock. A opens the focused item.
            Press(player, "HIDDpadY-", () => items.currentSelectionIndex == (start + count - 1) % count);
            for (int i = 0; i < count && items.currentSelectionIndex != count - 1; i++)
            {
                int from = items.currentSelectionIndex;
                Thread.Sleep(300);
                Press(player, "HIDDpadY-", () => items.currentSelectionIndex != from);
            }
            Assert.Equal("ButtonLogout", items.currentElement.name);
            Press(player, "HIDButtonA", () => TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.DialogMessage);
            Assert.Equal(MainMenuMgr.MainItem.Logout, MainMenuMgr.Instance.CurrentSelectedItem);
            Assert.Contains("== DialogMessage (current)", player.Run("screen"));
        });
    }

    static bool TakesThePad(UINavigableSection items)
    {
        UINavigableSectionGroup group = ControllerMgr.Instance.currentTarget as UINavigableSectionGroup;
        return BootTests.IsMainMenuOpen() && group != null && group.currentSection == items
            && AbstractController.filterMode != AbstractController.FilterMode.Allow;
    }

    // A pad button pressed each second until its effect shows (a key filter may hold the pad a
    // while); A clicks a button, which takes one click per cooldown of the wall clock.
    static void PressUntil(HostPlayer player, string button, Func<bool> done)
    {
        for (int i = 0; i < 20 && !done(); i++)
        {
            Thread.Sleep(BUTTON_COOLDOWN_MS);
            player.Run("key " + button, "wait 1");
        }
        Assert.True(done(), button + ": " + Describe(player));
    }

    // A pad button pressed, then frames until its effect shows.
    static void Press(HostPlayer player, string button, Func<bool> done)
    {
        player.Run("key " + button);
        Assert.True(EngineLoop.RunUntil(done, 2f), button + ": " + Describe(player));
    }

    static string Describe(HostPlayer player)
    {
        object target = ControllerMgr.Instance.currentTarget;
        return "target " + (target == null ? "none" : ((Component)target).name) + ", filter " + AbstractController.filterMode
            + ", buttons disabled " + UIButtonImprove.GlobalDisabled + "\n" + player.Run("screen");
    }

    [Fact]
    public void ASwipePagesTheSettingsNavigationBar()
    {
        string data = BootTests.ShippedData();
        BootTests.WithServer(data, new PlayerState(), () =>
        {
            BootTests.BootToMainMenu(data);
            HostPlayer player = new HostPlayer();
            player.Run("click Main/Menu/Items/ButtonSetting", "wait 2");
            Assert.Equal(UIObjects.UIScreen.Settings, TUIScreenMgr.Instance.GetCurrentScreen());

            // Right: the next item's screen (Graphics); left: back to the first (General).
            Assert.Contains("== SettingQuality (current)", player.Run("swipe right", "wait 2", "screen"));
            Assert.Contains("== Settings (current)", player.Run("swipe left", "wait 2", "screen"));
        });
    }
}
