// Stand-in for Unity's UnityEngine.Time: frame time, advanced by the frame loop.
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
        internal static float s_deltaTime;
        internal static float s_timeScale = 1f;
        internal static int s_frameCount;

        public static float time { get { return (float)s_time; } }
        public static float deltaTime { get { return s_deltaTime; } }
        public static float realtimeSinceStartup { get { return (float)s_unscaledTime; } }
        public static int frameCount { get { return s_frameCount; } }

        public static float timeScale
        {
            get { return s_timeScale; }
            set { s_timeScale = value < 0f ? 0f : value; }
        }

        internal static void BeginFrame(float unscaledDelta)
        {
            if (unscaledDelta < 0f) unscaledDelta = 0f;
            s_frameCount++;
            s_unscaledTime += unscaledDelta;
            s_deltaTime = unscaledDelta * s_timeScale;
            s_time += s_deltaTime;
        }

        internal static void Reset()
        {
            // realtimeSinceStartup goes on: the game's static state, which outlives a reset, may
            // hold times from before it.
            s_time = 0;
            s_deltaTime = 0f;
            s_timeScale = 1f;
            s_frameCount = 0;
        }
    }
}
