// Part of the UnityEngine stand-in (not Unity's): the asset files of a zip archive (an AssetBundle).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    /// <summary>The entries of a zip archive, read into memory.</summary>
    internal sealed class ZipSource : AssetSource
    {
        private readonly Dictionary<string, byte[]> m_entries = new Dictionary<string, byte[]>(StringComparer.Ordinal);
        private readonly Dictionary<string, List<string>> m_index = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        internal readonly string FirstEntryName;

        internal ZipSource(byte[] data, string label) : base(label)
        {
            using (ZipArchive zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    if (e.FullName.EndsWith("/") || e.FullName.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                    string path = e.FullName.Replace('\\', '/');
                    using (Stream s = e.Open())
                    using (MemoryStream ms = new MemoryStream())
                    {
                        s.CopyTo(ms);
                        m_entries[path] = ms.ToArray();
                    }
                    AddToIndex(m_index, path, path);
                    string file = path.Substring(path.LastIndexOf('/') + 1);
                    if (file != path) AddToIndex(m_index, file, path);
                    if (FirstEntryName == null) FirstEntryName = StripExtension(path);
                }
            }
        }

        protected override Dictionary<string, List<string>> Index { get { return m_index; } }

        protected override byte[] ReadEntry(string entry)
        {
            return m_entries[entry];
        }
    }
}
