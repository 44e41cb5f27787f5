// Stand-in only (not Unity's): EngineLoop, the host program's and the tests' handle on the engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Stand-in only (not Unity's): the host program's and the tests' handle on the engine.
    ///
    /// A frame (<see cref="Step"/>): time advances by deltaTime (scaled by Time.timeScale); keys pressed take effect; finished
    /// WWW downloads are taken in; Start for new behaviours; Update; due Invokes; coroutines;
    /// LateUpdate; due Destroys; pending level loads;
    /// WaitForEndOfFrame coroutines; OnApplicationQuit once after Application.Quit(), then every object
    /// destroyed (OnDisable, OnDestroy); PlayerPrefs
    /// written if changed.
    /// </summary>
    public static class EngineLoop
    {
        private static string s_dataPath;
        private static string s_persistentDataPath;

        /// <summary>The data folder: Application.dataPath; Resources are read from its Resources/ folder.</summary>
        public static string DataPath
        {
            get { return s_dataPath ?? (s_dataPath = Path.Combine(AppContext.BaseDirectory, "Data")); }
            set { s_dataPath = value == null ? null : Path.GetFullPath(value); Resources.ClearCache(); }
        }

        /// <summary>Application.persistentDataPath: PlayerPrefs.json and the game's own files.</summary>
        public static string PersistentDataPath
        {
            get { return s_persistentDataPath ?? (s_persistentDataPath = Path.Combine(Path.GetTempPath(), "unity-standin", "persistent")); }
            set { s_persistentDataPath = value == null ? null : Path.GetFullPath(value); }
        }

        private static string s_streamingAssetsPath;

        /// <summary>Application.streamingAssetsPath: the bundles built into the game (default DataPath/StreamingAssets).</summary>
        public static string StreamingAssetsPath
        {
            get { return s_streamingAssetsPath ?? Path.Combine(DataPath, "StreamingAssets"); }
            set { s_streamingAssetsPath = value == null ? null : Path.GetFullPath(value); }
        }

        /// <summary>Level names by build index (the index OnLevelWasLoaded gets).</summary>
        public static readonly List<string> Levels = new List<string>();

        /// <summary>
        /// Makes a level's objects as it loads (the host's scene maker), once the last level's objects
        /// are gone and before OnLevelWasLoaded; while null, every level is empty.
        /// </summary>
        public static Action<string> LevelMaker;

        public static RuntimePlatform Platform = RuntimePlatform.Android;
        public static NetworkReachability InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static SystemLanguage SystemLanguage = SystemLanguage.English;

        /// <summary>True once the game called Application.Quit().</summary>
        public static bool QuitRequested { get { return Engine.QuitRequested; } }

        /// <summary>Runs one frame of deltaTime unscaled seconds.</summary>
        public static void Step(float deltaTime)
        {
            Engine.Step(deltaTime);
        }

        /// <summary>
        /// Steps frames of deltaTime until done() is true (checked before each frame), the game quits
        /// or maxSeconds of unscaled time have passed. Returns whether done() became true.
        /// </summary>
        public static bool RunUntil(Func<bool> done, float maxSeconds, float deltaTime = 1f / 30f)
        {
            if (deltaTime <= 0f) throw new ArgumentOutOfRangeException("deltaTime");
            double end = Time.s_unscaledTime + maxSeconds;
            while (true)
            {
                if (done()) return true;
                if (Engine.QuitRequested || Time.s_unscaledTime >= end - 1e-9) return false;
                Engine.Step(deltaTime);
            }
        }

        /// <summary>
        /// The app goes to the background for seconds of real time and comes back: every active
        /// behaviour gets OnApplicationPause(true), realtimeSinceStartup moves on with no frame run,
        /// then every active behaviour gets OnApplicationPause(false).
        /// </summary>
        public static void Pause(float seconds)
        {
            Engine.Broadcast("OnApplicationPause", true, true);
            Time.s_unscaledTime += seconds;
            Engine.Broadcast("OnApplicationPause", false, true);
        }

        /// <summary>Loads a level at once (outside a frame), as Application.LoadLevel does at the end of one.</summary>
        public static void LoadLevel(string name)
        {
            Engine.LoadLevelNow(name, LevelIndex(name));
        }

        /// <summary>
        /// Destroys every object (their OnDisable and OnDestroy run, as when the game quits, so the
        /// static events they joined let them go) and clears the engine's static state: time (realtimeSinceStartup goes on),
        /// coroutines, invokes, pending destroys and levels, pressed keys, the quit flag, the PlayerPrefs cache
        /// (written first if changed), the Resources cache, loaded bundles and running downloads.
        /// DataPath, PersistentDataPath and the settings above are kept.
        /// </summary>
        public static void Reset()
        {
            Engine.Reset();
            Scheduler.Reset();
            Time.Reset();
            Input.Reset();
            Application.Reset();
            PlayerPrefs.Reset();
            Resources.ClearCache();
            AssetBundle.ResetAll();
            WWW.ResetAll();
        }

        internal static int LevelIndex(string name)
        {
            int i = Levels.IndexOf(name);
            return i < 0 ? 0 : i;
        }
    }
}
