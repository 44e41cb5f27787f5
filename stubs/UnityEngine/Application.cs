using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        OSXWebPlayer = 3,
        OSXDashboardPlayer = 4,
        WindowsWebPlayer = 5,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        XBOX360 = 10,
        PS3 = 9,
        Android = 11,
        NaCl = 12,
        LinuxPlayer = 13,
        FlashPlayer = 15,
        MetroPlayerX86 = 18,
        MetroPlayerX64 = 19,
        MetroPlayerARM = 20,
        WP8Player = 21,
        BB10Player = 22,
        TizenPlayer = 23,
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown,
    }

    /// <summary>
    /// The running application. Levels are not files here: LoadLevel destroys the scene's objects
    /// (but those kept by DontDestroyOnLoad) and raises <see cref="EngineLoop.LevelLoaded"/> so the
    /// host can build the level by code.
    /// </summary>
    public static class Application
    {
        internal static string s_loadedLevelName = "";
        internal static int s_loadedLevel;

        public static RuntimePlatform platform { get { return EngineLoop.Platform; } }
        public static NetworkReachability internetReachability { get { return EngineLoop.InternetReachability; } }
        public static SystemLanguage systemLanguage { get { return EngineLoop.SystemLanguage; } }

        public static string dataPath { get { return EngineLoop.DataPath; } }
        public static string persistentDataPath { get { return EngineLoop.PersistentDataPath; } }
        public static string temporaryCachePath { get { return Path.Combine(EngineLoop.PersistentDataPath, "cache"); } }
        public static string streamingAssetsPath { get { return EngineLoop.StreamingAssetsPath; } }

        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool isLoadingLevel { get { return false; } }
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static string unityVersion { get { return "4.6.9f1"; } }
        public static string version { get { return EngineLoop.Version; } }
        public static string bundleIdentifier { get { return EngineLoop.BundleIdentifier; } }
        public static int levelCount { get { return EngineLoop.Levels.Count; } }

        public static string loadedLevelName { get { return s_loadedLevelName; } }
        public static int loadedLevel { get { return s_loadedLevel; } }

        public static void LoadLevel(string name)
        {
            Engine.RequestLevel(name, EngineLoop.LevelIndex(name), null);
        }

        public static void LoadLevel(int index)
        {
            Engine.RequestLevel(EngineLoop.LevelName(index), index, null);
        }

        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            AsyncOperation op = new AsyncOperation();
            Engine.RequestLevel(levelName, EngineLoop.LevelIndex(levelName), op);
            return op;
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            AsyncOperation op = new AsyncOperation();
            Engine.RequestLevel(EngineLoop.LevelName(index), index, op);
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

        public static void CaptureScreenshot(string filename) { }

        internal static void Reset()
        {
            s_loadedLevelName = "";
            s_loadedLevel = 0;
        }
    }
}
