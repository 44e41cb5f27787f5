// Stand-in for Unity's UnityEngine.Debug (writes to the console) and the LogType of its lines.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    /// <summary>Writes to the console (stdout) with a short prefix per kind.</summary>
    public static class Debug
    {
        /// <summary>
        /// Fixed true here, while Unity's is false in release player builds.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }

        public static void Log(object message) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        /// <summary>
        /// The context is ignored here; in Unity it links the console entry to that object.
        /// </summary>
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception); }

        private static void Write(LogType type, object message)
        {
            string text;
            if (message == null) text = "Null";
            else if (type == LogType.Exception && message is Exception) text = message.ToString();
            else text = message.ToString();
            string prefix;
            switch (type)
            {
                case LogType.Warning: prefix = "[warning] "; break;
                case LogType.Error: prefix = "[error] "; break;
                case LogType.Exception: prefix = "[exception] "; break;
                default: prefix = "[log] "; break;
            }
            Console.Out.WriteLine(prefix + text);
        }
    }
}
