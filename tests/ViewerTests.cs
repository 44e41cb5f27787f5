/*
 * Both tests load the Viewer scene on a server built from the game's data and wait until both
 * stages hold a character. They then drive it through HostPlayer commands and check the "screen"
 * dump. The first test clicks through the desktop menus and the touch menus, and reads back the
 * animations, materials and labels it chose. The second test rewrites one version in the character
 * database on disk, then checks that only the character wearing that part is rebuilt.
 */
using System;
using System.IO;
using SmashGameServer;
using UnityEngine;
using Xunit;

// The character viewer (the Viewer scene): its database and parts from the stand-in server's
// asset folder, a character assembled from the parts chosen in its menus, an animation and the
// light probes chosen there.
public class ViewerTests : EngineTest
{
    /// <summary>
    /// Bounds every RunUntil wait, so a state that never comes fails its Assert.True rather than
    /// hanging the run.
    /// </summary>
    const float MAX_SECONDS = 60f;
    /// <summary>
    /// These prefixes are joined both into click commands and into the expected lines of the screen
    /// dump.
    /// </summary>
    const string MENU = "Viewer/UI/Menu/";
    const string TOUCH = "Viewer/UI/Touch/AnchorRight/";
    const string LEFT_STAGE = "Viewer/Stages/Stage0/Left/frostfang";

    [Fact]
    public void TheViewerAssemblesTheChosenPartsAndPlaysTheChosenAnimation()
    {
        // This test changes no files, so it serves the shipped data in place; the second test
        // works on a copy.
        string data = BootTests.ShippedData();
        BootTests.WithServer(data, new PlayerState(), () =>
        {
            BootScene.Load(data, "Viewer");
            Assert.True(EngineLoop.RunUntil(BothStagesHoldTheirCharacters, MAX_SECONDS));
            // Index 0 is frostfang on Stage0/Left and index 1 is voltusk on Stage1/Right, matching
            // the GetCharacterObject indices used below.
            Assert.Equal(new[] { "frostfang", "voltusk" }, CharacterMgr.Instance.characterList.ConvertAll(c => c.name));
            HostPlayer player = new HostPlayer();
            string screen = player.Run("screen");
            // The trailing "\n" pins the whole line, so no extra material or "light probes" may
            // follow.
            Assert.Contains(LEFT_STAGE + "  playing idle  materials frostfang_torso_01_ice, frostfang_head_01_ice\n", screen);
            Assert.Contains("Viewer/Stages/Stage1/Right/voltusk  playing idle  materials voltusk_torso_01_volt, voltusk_head_01_volt\n", screen);

            // Each click is followed by "wait 1" so its effect shows before the next click or the
            // screen dump.
            screen = player.Run("click " + MENU + "menu_0/Items/Buttons/02_logic", "wait 1",
                "click " + MENU + "menu_1/Items/Buttons/01_item", "wait 1", "screen");
            // The radio's label is checked before it is clicked, so the click is known to choose
            // the "02_ice" selection.
            Assert.Contains(MENU + "menu_2/Items/Buttons/01_radio/Label  \"02_ice\"", screen);
            player.Run("click " + MENU + "menu_2/Items/Buttons/01_radio", "wait 1");
            // Choosing a part rebuilds the left character, so this waits until index 0 holds an
            // object again.
            Assert.True(EngineLoop.RunUntil(() => CharacterMgr.Instance.GetCharacterObject(0) != null, MAX_SECONDS));
            screen = player.Run("click " + MENU + "menu_0/Items/Buttons/03_logic", "wait 1",
                "click " + MENU + "menu_1/Items/Buttons/02_radio", "wait 1",
                "click " + TOUCH + "Main/Lights", "wait 1", "click " + TOUCH + "LightMenu/LightProbes", "wait 1",
                "click " + TOUCH + "LightMenu/Drop-down List/LightProbeOn", "wait 1", "screen");
            Assert.Contains(MENU + "menu_1/Items/Buttons/02_radio/Label  \"walk\"", screen);
            // Compared with the first dump, head_01_ice became head_02_ice, idle became walk, and
            // "light probes" was appended.
            Assert.Contains(LEFT_STAGE + "  playing walk  materials frostfang_torso_01_ice, frostfang_head_02_ice, light probes\n", screen);

            // Stages > Right: the Animations menu is Voltusk's, and plays on the right stage.
            screen = player.Run("click " + MENU + "menu_0/Items/Buttons/00_logic", "wait 1", "click " + MENU + "menu_1/Items/Buttons/02_radio", "wait 1",
                "click " + MENU + "menu_0/Items/Buttons/03_logic", "wait 1", "click " + MENU + "menu_1/Items/Buttons/03_radio", "wait 1", "screen");
            // There is no trailing newline here, so only the animation is checked and the
            // materials may be anything.
            Assert.Contains("Viewer/Stages/Stage1/Right/voltusk  playing charge", screen);

            // The touch Animations list of the left stage: its label shows the animation chosen.
            screen = player.Run("click Viewer/UI/Touch/Back", "wait 1", "click " + TOUCH + "Main/Animations", "wait 1",
                "click " + TOUCH + "AnimationMenu/LeftStage", "wait 1", "click " + TOUCH + "AnimationMenu/Drop-down List/roar", "wait 1", "screen");
            Assert.Contains(TOUCH + "AnimationMenu/LeftStage/Label  \"roar\"", screen);
            Assert.Contains(LEFT_STAGE + "  playing roar", screen);

            // The touch Parts lists of the left stage: their labels show the part and the selection chosen.
            screen = player.Run("click Viewer/UI/Touch/Back", "wait 1", "click " + TOUCH + "Main/Stage0", "wait 1", "click " + TOUCH + "Main/Parts", "wait 1",
                "click " + TOUCH + "PartsMenu/Parts", "wait 1", "click " + TOUCH + "PartsMenu/Drop-down List/Part_head", "wait 1",
                "click " + TOUCH + "PartsMenu/Selections", "wait 1", "click " + TOUCH + "PartsMenu/Drop-down List/01_ice", "wait 1", "screen");
            Assert.Contains(TOUCH + "PartsMenu/Parts/Label  \"Part_head\"", screen);
            Assert.Contains(TOUCH + "PartsMenu/Selections/Label  \"01_ice\"", screen);
        });
    }

    /// <summary>
    /// Wait condition for both tests: both stages must hold a character.
    /// </summary>
    static bool BothStagesHoldTheirCharacters()
    {
        return CharacterMgr.Instance.GetCharacterObject(0) != null && CharacterMgr.Instance.GetCharacterObject(1) != null;
    }

    [Fact]
    public void ANewerPartOnTheServerReloadsTheCharactersWearingIt()
    {
        // The test rewrites the character database, so it works on a temp copy of the data.
        string data = Path.Combine(m_temp, "data");
        BootTests.CopyFolder(BootTests.ShippedData(), data);
        BootTests.WithServer(data, new PlayerState(), () =>
        {
            BootScene.Load(data, "Viewer");
            Assert.True(EngineLoop.RunUntil(BothStagesHoldTheirCharacters, MAX_SECONDS));
            GameObject frostfang = CharacterMgr.Instance.GetCharacterObject(0);
            GameObject voltusk = CharacterMgr.Instance.GetCharacterObject(1);

            string db = Path.Combine(data, "viewer", "android", "characterdb", "characterdb.asset");
            // Only the exact text of the ice entry at version 1 is replaced. If the file lacks
            // that text, nothing changes and the wait below times out.
            File.WriteAllText(db, File.ReadAllText(db).Replace("{\"name\": \"ice\", \"version\": 1}", "{\"name\": \"ice\", \"version\": 9}"));
            // Reference inequality detects a new object, and the null check skips frames where
            // none exists yet.
            Assert.True(EngineLoop.RunUntil(() => CharacterMgr.Instance.GetCharacterObject(0) != frostfang
                && CharacterMgr.Instance.GetCharacterObject(0) != null, MAX_SECONDS));

            CharacterAssetSensor sensor = CharacterMgr.Instance.GetCharacterObject(0).GetComponent<CharacterAssetSensor>();
            Assert.Equal(9, sensor.assetInfo.Get("head").materialVersion);
            // Voltusk wears volt materials, not ice, so its object must stay the same instance.
            Assert.Same(voltusk, CharacterMgr.Instance.GetCharacterObject(1));
        });
    }
}
