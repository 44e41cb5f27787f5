using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    /// <summary>Writes to the console (stdout) with a short prefix per kind.</summary>
    public static class Debug
    {
        public static bool isDebugBuild { get { return true; } }
        public static bool developerConsoleVisible { get; set; }

        public static void Log(object message) { Write(LogType.Log, message); }
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
        public static void LogException(Exception exception, Object context) { Write(LogType.Exception, exception); }

        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        public static void Break() { }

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
                case LogType.Assert: prefix = "[assert] "; break;
                default: prefix = "[log] "; break;
            }
            Console.Out.WriteLine(prefix + text);
            EngineLoop.RaiseLog(type, text);
        }
    }
}
