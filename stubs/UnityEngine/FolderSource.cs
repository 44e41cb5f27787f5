// Part of the UnityEngine stand-in (not Unity's): the asset files of a folder (Resources/).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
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

        /// <summary>
        /// Reads the file from disk each time an entry is loaded, whereas Unity reads Resources
        /// from data packed into the build.
        /// </summary>
        protected override byte[] ReadEntry(string entry)
        {
            return File.ReadAllBytes(entry);
        }
    }
}
