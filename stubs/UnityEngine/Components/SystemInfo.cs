// Stand-in for Unity's UnityEngine.SystemInfo: the host machine's figures, in Unity's units (megabytes).
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceModel { get { return Environment.MachineName; } }

        public static int systemMemorySize
        {
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
        }

        public static int graphicsMemorySize { get { return 512; } }

        public static int processorCount { get { return Environment.ProcessorCount; } }
    }
}
