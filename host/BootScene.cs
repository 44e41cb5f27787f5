using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Unity's part at start and at each level load: the scenes. The data folder's scenes.txt is the
/// build's level list, one level a line in build index order, "Name: Root1 Root2 ..."; a level's
/// root objects are the prefabs Resources/Name/RootN.prefab, instantiated in that order and named
/// like their prefabs, their components' Awake running as each is made, Start in the next frame.
/// Every Application.LoadLevel/LoadLevelAsync makes the level's root objects; a level the list
/// doesn't name is empty. The boot scene's roots are kept across level loads, as the game's UI
/// and managers outlive its arena levels and "Empty" (FightMgr). The bundles built into the game (Application.streamingAssetsPath) are
/// the data folder's asset root, android/.
/// </summary>
public static class BootScene
{
    public const string DEFAULT_DATA_PATH = "003_PrefabEvolution/data";
    public const string SCENE_NAME = "Game";
    const string SCENES_FILE = "scenes.txt";

    static readonly Dictionary<string, string[]> s_rootObjects = new Dictionary<string, string[]>();

    /// <summary>
    /// Reads the level list of the data folder and loads the level scene, as the player starts it.
    /// </summary>
    public static void Load(string dataPath, string scene = SCENE_NAME)
    {
        // Unity has the scripts loaded before a scene names their classes.
        typeof(GameCore).Assembly.GetTypes();

        EngineLoop.DataPath = dataPath;
        EngineLoop.StreamingAssetsPath = Path.Combine(dataPath, "android");
        EngineLoop.Levels.Clear();
        s_rootObjects.Clear();
        foreach (string line in File.ReadAllLines(Path.Combine(dataPath, SCENES_FILE)))
        {
            string[] parts = line.Split(new char[] { ':' }, 2);
            if (parts.Length < 2 || line.StartsWith("#"))
            {
                continue;
            }
            string level = parts[0].Trim();
            EngineLoop.Levels.Add(level);
            s_rootObjects[level] = parts[1].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }
        EngineLoop.LevelMaker = Make;
        EngineLoop.LoadLevel(scene);
    }

    static void Make(string level)
    {
        string[] rootObjects;
        if (!s_rootObjects.TryGetValue(level, out rootObjects))
        {
            return;
        }
        foreach (string name in rootObjects)
        {
            GameObject prefab = Resources.Load(level + "/" + name, typeof(GameObject)) as GameObject;
            if (prefab == null)
            {
                Debug.LogError("scene " + level + ": no prefab " + level + "/" + name + " in " + EngineLoop.DataPath);
                continue;
            }
            GameObject root = (GameObject)UnityEngine.Object.Instantiate(prefab);
            root.name = prefab.name;
            if (level == SCENE_NAME)
            {
                UnityEngine.Object.DontDestroyOnLoad(root);
            }
        }
    }
}
