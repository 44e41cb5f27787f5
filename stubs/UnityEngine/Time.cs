using System;

namespace UnityEngine
{
    /// <summary>
    /// Frame time. Everything is advanced by <see cref="EngineLoop.Step"/>, so a run is repeatable:
    /// realtimeSinceStartup is the sum of the unscaled frame times, not the wall clock.
    /// </summary>
    public static class Time
    {
        internal static double s_time;
        internal static double s_unscaledTime;
        internal static double s_timeSinceLevelLoad;
        internal static float s_deltaTime;
        internal static float s_unscaledDeltaTime;
        internal static float s_timeScale = 1f;
        internal static int s_frameCount;

        public static float time { get { return (float)s_time; } }
        public static float deltaTime { get { return s_deltaTime; } }
        public static float unscaledDeltaTime { get { return s_unscaledDeltaTime; } }
        public static float unscaledTime { get { return (float)s_unscaledTime; } }
        public static float smoothDeltaTime { get { return s_deltaTime; } }
        public static float realtimeSinceStartup { get { return (float)s_unscaledTime; } }
        public static float timeSinceLevelLoad { get { return (float)s_timeSinceLevelLoad; } }
        public static int frameCount { get { return s_frameCount; } }
        public static int renderedFrameCount { get { return s_frameCount; } }
        public static float fixedTime { get { return (float)s_time; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 1f / 3f;
        public static int captureFramerate { get; set; }

        public static float timeScale
        {
            get { return s_timeScale; }
            set { s_timeScale = value < 0f ? 0f : value; }
        }

        internal static void BeginFrame(float unscaledDelta)
        {
            if (unscaledDelta < 0f) unscaledDelta = 0f;
            s_frameCount++;
            s_unscaledDeltaTime = unscaledDelta;
            s_unscaledTime += unscaledDelta;
            s_deltaTime = unscaledDelta * s_timeScale;
            s_time += s_deltaTime;
            s_timeSinceLevelLoad += s_deltaTime;
        }

        internal static void Reset()
        {
            s_time = 0;
            s_unscaledTime = 0;
            s_timeSinceLevelLoad = 0;
            s_deltaTime = 0f;
            s_unscaledDeltaTime = 0f;
            s_timeScale = 1f;
            s_frameCount = 0;
            fixedDeltaTime = 0.02f;
        }
    }
}
