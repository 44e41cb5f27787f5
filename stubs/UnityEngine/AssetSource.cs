// Part of the UnityEngine stand-in (not Unity's): a set of asset files (Resources/ or an AssetBundle) and the objects loaded from them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// A set of asset files (the Resources folder or an AssetBundle): finds a file by path without
    /// extension and type, loads it once and keeps the object.
    /// </summary>
    internal abstract class AssetSource
    {
        internal readonly string Label;
        private readonly Dictionary<string, Object> m_loaded = new Dictionary<string, Object>(StringComparer.Ordinal);
        private readonly HashSet<string> m_loading = new HashSet<string>(StringComparer.Ordinal);

        protected AssetSource(string label)
        {
            Label = label;
        }

        /// <summary>Path without extension ('/' separated, any case) to the entries of that name.</summary>
        protected abstract Dictionary<string, List<string>> Index { get; }

        protected abstract byte[] ReadEntry(string entry);

        /// <summary>Looks again for files at that path (added after the index was made); true if some were found.</summary>
        protected virtual bool Refresh(string path) { return false; }

        protected static void AddToIndex(Dictionary<string, List<string>> index, string relativePath, string entry)
        {
            string key = StripExtension(relativePath);
            List<string> list;
            if (!index.TryGetValue(key, out list)) index[key] = list = new List<string>();
            list.Add(entry);
        }

        internal static string StripExtension(string path)
        {
            int slash = path.LastIndexOf('/');
            int dot = path.LastIndexOf('.');
            return dot > slash ? path.Substring(0, dot) : path;
        }

        // ---- kinds of files ------------------------------------------------------------------

        internal enum Kind { Prefab, Asset, Text, Image, Audio }

        internal static Kind KindOf(string entry)
        {
            switch (Path.GetExtension(entry).ToLowerInvariant())
            {
                case ".prefab": return Kind.Prefab;
                case ".asset": case ".mat": case ".anim": return Kind.Asset;
                case ".png": case ".jpg": case ".jpeg": case ".tga": return Kind.Image;
                case ".wav": case ".ogg": case ".mp3": return Kind.Audio;
                // Any extension not listed above, including an unknown one, is treated as text
                // here, so such a file loads as a TextAsset. Unity turns only its recognised text
                // formats into TextAsset.
                default: return Kind.Text;
            }
        }

        private static bool Suits(Kind kind, Type type)
        {
            if (type == typeof(Object)) return true;
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) || type.IsInterface) return kind == Kind.Prefab;
            if (typeof(TextAsset).IsAssignableFrom(type)) return kind == Kind.Text;
            if (typeof(Texture).IsAssignableFrom(type)) return kind == Kind.Image || kind == Kind.Asset;
            if (typeof(AudioClip).IsAssignableFrom(type)) return kind == Kind.Audio;
            return kind == Kind.Asset;
        }

        private static int Priority(Kind kind)
        {
            switch (kind)
            {
                case Kind.Prefab: return 0;
                case Kind.Asset: return 1;
                case Kind.Text: return 2;
                case Kind.Image: return 3;
                default: return 4;
            }
        }

        // ---- loading -------------------------------------------------------------------------

        internal Object Load(string path, Type type)
        {
            path = path.Replace('\\', '/').Trim('/');
            List<string> entries;
            if (!Index.TryGetValue(path, out entries) && !(Refresh(path) && Index.TryGetValue(path, out entries))) return null;
            List<string> candidates = new List<string>();
            foreach (string e in entries)
                if (Suits(KindOf(e), type)) candidates.Add(e);
            candidates.Sort((a, b) => Priority(KindOf(a)).CompareTo(Priority(KindOf(b))));
            foreach (string entry in candidates)
            {
                Object result = Adapt(LoadEntry(entry, path, type), type);
                if (result != null) return result;
            }
            return null;
        }

        internal Object[] LoadAll(string folder, Type type)
        {
            folder = folder.Replace('\\', '/').Trim('/');
            List<Object> result = new List<Object>();
            List<string> keys = new List<string>(Index.Keys);
            keys.Sort(StringComparer.OrdinalIgnoreCase);
            foreach (string key in keys)
            {
                if (folder.Length > 0 && !key.StartsWith(folder + "/", StringComparison.OrdinalIgnoreCase) && !string.Equals(key, folder, StringComparison.OrdinalIgnoreCase)) continue;
                foreach (string entry in Index[key])
                {
                    if (!Suits(KindOf(entry), type)) continue;
                    Object o = Adapt(LoadEntry(entry, key, type), type);
                    if (o != null && !result.Contains(o)) result.Add(o);
                }
            }
            return result.ToArray();
        }

        private static Object Adapt(Object o, Type type)
        {
            if (!Object.IsAlive(o)) return null;
            if (type.IsInstanceOfType(o)) return o;
            GameObject go = o as GameObject;
            if (go != null && (typeof(Component).IsAssignableFrom(type) || type.IsInterface)) return go.GetComponent(type);
            return null;
        }

        private Object LoadEntry(string entry, string path, Type requested)
        {
            Object cached;
            if (m_loaded.TryGetValue(entry, out cached))
            {
                if (Object.IsAlive(cached)) return cached;
                m_loaded.Remove(entry);
            }
            if (!m_loading.Add(entry))
            {
                Debug.LogError("[engine] asset " + path + " refers to itself while loading");
                return null;
            }
            try
            {
                byte[] data;
                try
                {
                    data = ReadEntry(entry);
                }
                catch (Exception e)
                {
                    Debug.LogError("[engine] cannot read asset " + entry + ": " + e.Message);
                    return null;
                }
                string name = Path.GetFileNameWithoutExtension(entry);
                Object obj = null;
                try
                {
                    switch (KindOf(entry))
                    {
                        case Kind.Prefab:
                            obj = AssetLoader.LoadPrefab(data, name, path, this, o => m_loaded[entry] = o);
                            break;
                        case Kind.Asset:
                            obj = AssetLoader.LoadAsset(data, name, path, requested, this, o => m_loaded[entry] = o);
                            break;
                        case Kind.Text:
                            obj = new TextAsset(name, data);
                            break;
                        case Kind.Image:
                            Texture2D tex = new Texture2D(2, 2);
                            tex.LoadImage(data);
                            obj = tex;
                            break;
                        case Kind.Audio:
                            // The bytes read for an audio entry are not used: the clip is created
                            // empty and holds no samples. Unity decodes the file's audio into the
                            // AudioClip it returns.
                            obj = (Object)AssetLoader.CreateInstance(typeof(AudioClip));
                            break;
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError("[engine] cannot load asset " + Label + "/" + path + " (" + entry + "): " + e.Message);
                    Debug.LogException(e);
                    m_loaded.Remove(entry);
                    return null;
                }
                if (obj == null)
                {
                    m_loaded.Remove(entry);
                    return null;
                }
                obj.name = name;
                obj.m_assetPath = path;
                m_loaded[entry] = obj;
                return obj;
            }
            finally
            {
                m_loading.Remove(entry);
            }
        }

        /// <summary>An asset of this source referenced from another asset of it ({ "asset": path }).</summary>
        internal Object LoadReference(string path, Type type)
        {
            return Load(path, type) ?? (ReferenceEquals(this, Resources.Source) ? null : Resources.Load(path, type));
        }

        internal void DestroyLoaded()
        {
            foreach (Object o in m_loaded.Values)
                if (Object.IsAlive(o)) Engine.DestroyNow(o);
            m_loaded.Clear();
        }
    }
}
