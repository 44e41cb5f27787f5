// Stand-in for Unity's UnityEngine.Profiler: memory figures taken from the .NET garbage collector.
using System;

namespace UnityEngine
{
    /// <summary>
    /// These figures cover only the managed heap, while Unity's count the engine's native memory
    /// too.
    /// </summary>
    public static class Profiler
    {
        public static uint usedHeapSize { get { return (uint)GC.GetTotalMemory(false); } }

        public static uint GetTotalAllocatedMemory()
        {
            return (uint)GC.GetTotalMemory(false);
        }

        public static uint GetTotalReservedMemory()
        {
            return (uint)GC.GetGCMemoryInfo().HeapSizeBytes;
        }

        public static uint GetTotalUnusedReservedMemory()
        {
            long unused = GC.GetGCMemoryInfo().HeapSizeBytes - GC.GetTotalMemory(false);
            return unused > 0 ? (uint)unused : 0u;
        }
    }
}
