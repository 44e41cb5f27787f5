// Stand-in for Unity's UnityEngine.Caching (the asset bundle cache): an empty cache with plenty of room.
using System;

namespace UnityEngine
{
    public static class Caching
    {
        public static long spaceFree { get { return 4L * 1024 * 1024 * 1024; } }
        public static long spaceOccupied { get { return 0L; } }
    }
}
