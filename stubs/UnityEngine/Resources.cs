// Stand-in for Unity's UnityEngine.Resources: assets read from the data folder's Resources/.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Assets from <c>&lt;EngineLoop.DataPath&gt;/Resources/&lt;path&gt;.&lt;ext&gt;</c> (the file formats are
    /// described in AssetLoader.cs). A file is loaded once: later loads return the same object.
    /// Paths are matched without regard to case.
    /// </summary>
    public static class Resources
    {
        private static FolderSource s_source;

        internal static FolderSource Source
        {
            get
            {
                string root = Path.Combine(EngineLoop.DataPath, "Resources");
                if (s_source == null || s_source.Root != root) s_source = new FolderSource(root);
                return s_source;
            }
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            return Source.Load(path, systemTypeInstance ?? typeof(Object));
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            return AsyncOperation.Done();
        }

        /// <summary>Forgets the loaded assets and the file index (Reset, new DataPath).</summary>
        internal static void ClearCache()
        {
            s_source = null;
        }
    }
}
