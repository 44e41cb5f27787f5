// Stand-in for Unity's UnityEngine.Screen: a fixed 1280x720 screen (settable by the host).
using System;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;

        // The device's screen-dimming delay in seconds, or one of the SleepTimeout values.
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }
}
