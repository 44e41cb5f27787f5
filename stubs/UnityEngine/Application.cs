// Stand-in for Unity's UnityEngine.Application: the running application, its paths and its levels.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The running application. Levels are not files here: LoadLevel destroys the scene's objects
    /// (but those kept by DontDestroyOnLoad) and sends OnLevelWasLoaded.
    /// </summary>
    public static class Application
    {
        internal static string s_loadedLevelName = "";

        public static RuntimePlatform platform { get { return EngineLoop.Platform; } }
        public static NetworkReachability internetReachability { get { return EngineLoop.InternetReachability; } }
        public static SystemLanguage systemLanguage { get { return EngineLoop.SystemLanguage; } }

        public static string dataPath { get { return EngineLoop.DataPath; } }
        public static string persistentDataPath { get { return EngineLoop.PersistentDataPath; } }
        public static string streamingAssetsPath { get { return EngineLoop.StreamingAssetsPath; } }

        public static int targetFrameRate { get; set; } = -1;

        public static string loadedLevelName { get { return s_loadedLevelName; } }

        public static void LoadLevel(string name)
        {
            Engine.RequestLevel(name, EngineLoop.LevelIndex(name), null);
        }

        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            AsyncOperation op = new AsyncOperation();
            Engine.RequestLevel(levelName, EngineLoop.LevelIndex(levelName), op);
            return op;
        }

        public static void Quit()
        {
            Engine.QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("[engine] OpenURL " + url);
        }

        internal static void Reset()
        {
            s_loadedLevelName = "";
        }
    }
}
