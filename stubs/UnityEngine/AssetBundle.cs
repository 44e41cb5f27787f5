// Stand-in for Unity's UnityEngine.AssetBundle: a zip archive of asset files, loaded from a download or a built-in folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    /// <summary>
    /// An AssetBundle is a zip archive of asset files in the formats of Resources (AssetLoader.cs).
    /// Load(name) finds an entry by its path without extension or by its file name alone, in any
    /// case. The main asset is the entry named like the bundle (its URL's file name without
    /// extension), else the first entry of the archive. As in Unity, one source (URL) can be loaded
    /// only once until it is unloaded.
    /// </summary>
    public sealed class AssetBundle : Object
    {
        private static readonly Dictionary<string, AssetBundle> s_loaded = new Dictionary<string, AssetBundle>(StringComparer.Ordinal);

        private ZipSource m_source;
        private string m_key;

        private AssetBundle() { }

        /// <summary>Opens the bytes of a downloaded bundle; null (with an error) if not a zip or already loaded.</summary>
        internal static AssetBundle FromBytes(byte[] data, string key)
        {
            if (data == null || data.Length == 0)
            {
                Debug.LogError("The AssetBundle '" + key + "' could not be loaded because it is empty.");
                return null;
            }
            if (key != null)
            {
                AssetBundle existing;
                if (s_loaded.TryGetValue(key, out existing) && IsAlive(existing))
                {
                    Debug.LogError("The AssetBundle '" + key + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                    return null;
                }
            }
            ZipSource source;
            try
            {
                source = new ZipSource(data, key ?? "memory");
            }
            catch (InvalidDataException)
            {
                Debug.LogError("The AssetBundle '" + key + "' could not be loaded because it is not a valid AssetBundle (a zip archive).");
                return null;
            }
            AssetBundle bundle = new AssetBundle();
            bundle.m_source = source;
            bundle.m_key = key;
            bundle.name = NameOf(key);
            if (key != null) s_loaded[key] = bundle;
            return bundle;
        }

        private static string NameOf(string key)
        {
            if (key == null) return "";
            string path = key;
            int q = path.IndexOfAny(new[] { '?', '#' });
            if (q >= 0) path = path.Substring(0, q);
            path = path.Replace('\\', '/');
            return AssetSource.StripExtension(path.Substring(path.LastIndexOf('/') + 1));
        }

        /// <summary>The files of a folder as bundle bytes (a zip archive of them).</summary>
        internal static byte[] Pack(string folder)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ZipFile.CreateFromDirectory(folder, ms);
                return ms.ToArray();
            }
        }

        public Object mainAsset
        {
            get
            {
                if (!CheckAlive()) return null;
                Object main = m_source.Load(name, typeof(Object));
                if (main != null) return main;
                string first = m_source.FirstEntryName;
                return first == null ? null : m_source.Load(first, typeof(Object));
            }
        }

        public Object Load(string name, Type type)
        {
            if (!CheckAlive() || name == null) return null;
            return m_source.Load(name, type ?? typeof(Object));
        }

        public AssetBundleRequest LoadAsync(string name, Type type)
        {
            AssetBundleRequest request = new AssetBundleRequest();
            request.m_asset = Load(name, type);
            Scheduler.CompleteNextFrame(request);
            return request;
        }

        public Object[] LoadAll()
        {
            return LoadAll(typeof(Object));
        }

        public Object[] LoadAll(Type type)
        {
            if (!CheckAlive()) return new Object[0];
            return m_source.LoadAll("", type ?? typeof(Object));
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (m_source == null) return;
            if (unloadAllLoadedObjects) m_source.DestroyLoaded();
            m_source = null;
            if (m_key != null)
            {
                AssetBundle current;
                if (s_loaded.TryGetValue(m_key, out current) && ReferenceEquals(current, this)) s_loaded.Remove(m_key);
            }
            m_destroyed = true;
        }

        private bool CheckAlive()
        {
            if (m_source != null) return true;
            Debug.LogError("AssetBundle '" + name + "' has been unloaded.");
            return false;
        }

        internal static void ResetAll()
        {
            foreach (AssetBundle b in new List<AssetBundle>(s_loaded.Values))
            {
                b.m_source = null;
                b.m_destroyed = true;
            }
            s_loaded.Clear();
        }
    }
}
