using System.IO;
using UnityEngine;

/// <summary>
/// Unity's part at start: the boot scene. Its root objects are the prefabs of Resources/Game/ in
/// the data folder, instantiated in ROOT_OBJECTS order and named like their prefabs; their
/// components' Awake runs as each is made, Start in the first frame. The bundles built into the
/// game (Application.streamingAssetsPath) are the data folder's asset root, android/.
/// </summary>
public static class BootScene
{
    public const string DEFAULT_DATA_PATH = "003_PrefabEvolution/data";
    public const string SCENE_NAME = "Game";

    static readonly string[] ROOT_OBJECTS = {
        "UIRoot", "NetworkClient", "ControllerMgr", "NibiruObject", "FightStage", "PreviewStage", "FightMgr", "EffectManager", "GameCore"
    };

    public static void Load(string dataPath)
    {
        // Unity has the scripts loaded before a scene names their classes.
        typeof(GameCore).Assembly.GetTypes();

        EngineLoop.DataPath = dataPath;
        EngineLoop.StreamingAssetsPath = Path.Combine(dataPath, "android");
        EngineLoop.Levels.Clear();
        EngineLoop.Levels.Add(SCENE_NAME);
        EngineLoop.LoadLevel(SCENE_NAME);

        foreach (string name in ROOT_OBJECTS)
        {
            GameObject prefab = Resources.Load(SCENE_NAME + "/" + name, typeof(GameObject)) as GameObject;
            if (prefab == null)
            {
                Debug.LogError("boot scene: no prefab " + SCENE_NAME + "/" + name + " in " + EngineLoop.DataPath);
                continue;
            }
            GameObject root = (GameObject)Object.Instantiate(prefab);
            root.name = prefab.name;
        }
    }
}
