using System;
using System.Collections.Generic;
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

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static ResourceRequest LoadAsync(string path)
        {
            return LoadAsync(path, typeof(Object));
        }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest request = new ResourceRequest();
            request.m_asset = Load(path, type);
            Scheduler.CompleteNextFrame(request);
            return request;
        }

        public static Object[] LoadAll(string path)
        {
            return LoadAll(path, typeof(Object));
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            return Source.LoadAll(path ?? "", systemTypeInstance ?? typeof(Object));
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            Object[] all = LoadAll(path, typeof(T));
            T[] result = new T[all.Length];
            for (int i = 0; i < all.Length; i++) result[i] = (T)all[i];
            return result;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            return AsyncOperation.Done();
        }

        public static void UnloadAsset(Object assetToUnload)
        {
        }

        /// <summary>Forgets the loaded assets and the file index (Reset, new DataPath).</summary>
        internal static void ClearCache()
        {
            s_source = null;
        }
    }

    /// <summary>A folder of asset files (Resources/).</summary>
    internal sealed class FolderSource : AssetSource
    {
        internal readonly string Root;
        private Dictionary<string, List<string>> m_index;

        internal FolderSource(string root) : base("Resources")
        {
            Root = root;
        }

        protected override Dictionary<string, List<string>> Index
        {
            get
            {
                if (m_index != null) return m_index;
                m_index = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
                if (Directory.Exists(Root))
                {
                    List<string> files = new List<string>(Directory.EnumerateFiles(Root, "*", SearchOption.AllDirectories));
                    files.Sort(StringComparer.Ordinal);
                    foreach (string file in files)
                    {
                        if (file.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                        string rel = Path.GetRelativePath(Root, file).Replace('\\', '/');
                        AddToIndex(m_index, rel, file);
                    }
                }
                return m_index;
            }
        }

        protected override bool Refresh(string path)
        {
            int slash = path.LastIndexOf('/');
            string dir = slash < 0 ? Root : Path.Combine(Root, path.Substring(0, slash));
            string file = path.Substring(slash + 1);
            if (!Directory.Exists(dir)) return false;
            bool found = false;
            Dictionary<string, List<string>> index = Index;
            foreach (string f in Directory.EnumerateFiles(dir))
            {
                if (f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                if (!string.Equals(Path.GetFileNameWithoutExtension(f), file, StringComparison.OrdinalIgnoreCase)) continue;
                string rel = Path.GetRelativePath(Root, f).Replace('\\', '/');
                List<string> list;
                if (index.TryGetValue(AssetSource.StripExtension(rel), out list) && list.Contains(f)) continue;
                AddToIndex(index, rel, f);
                found = true;
            }
            return found;
        }

        protected override byte[] ReadEntry(string entry)
        {
            return File.ReadAllBytes(entry);
        }
    }
}
