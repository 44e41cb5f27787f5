// Stand-in for Unity's UnityEngine.Caching (the asset bundle cache): the bundles that
// WWW.LoadFromCacheOrDownload kept, one file per URL and version under the persistent data path's
// Cache folder, with plenty of room.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Caching
    {
        public static long spaceFree { get { return 4L * 1024 * 1024 * 1024; } }
        public static long spaceOccupied { get { return 0L; } }

        internal static string PathOf(string url, int version)
        {
            string name = Uri.EscapeDataString(url) + "." + version;
            return Path.Combine(EngineLoop.PersistentDataPath, "Cache", name);
        }
    }
}
