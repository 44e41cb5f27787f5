// Stand-in for Unity's UnityEngine.Random: a process-wide pseudo-random source.
using System;

namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random s_random = new System.Random();

        // In [0, 1], both ends included.
        public static float value
        {
            get { return (float)(s_random.Next(0, 16777217) / 16777216.0); }
        }

        // Max excluded (unless min == max).
        public static int Range(int min, int max)
        {
            if (max <= min)
                return min;
            return s_random.Next(min, max);
        }

        // Both ends included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }
    }
}
