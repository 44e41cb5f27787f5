// Stand-in for Unity's UnityEngine.PlayerPrefs: preferences kept in a JSON file of the persistent folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Preferences kept in <c>&lt;persistent folder&gt;/PlayerPrefs.json</c>:
    /// <c>{ "ints": {..}, "floats": {..}, "strings": {..} }</c>. Read once, written at the end of
    /// every frame that changed something, and on Save().
    /// </summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.json";
        private static Dictionary<string, int> s_ints;
        /// <summary>
        /// Floats are read from the file and written back to it, but this stub has no GetFloat or
        /// SetFloat as Unity does. A stored float can therefore only be kept or dropped, by
        /// DeleteKey, DeleteAll, or a SetInt or SetString on the same key.
        /// </summary>
        private static Dictionary<string, float> s_floats;
        private static Dictionary<string, string> s_strings;
        private static bool s_dirty;
        private static string s_loadedFrom;

        private static void EnsureLoaded()
        {
            string path = FilePath;
            if (s_ints != null && s_loadedFrom == path) return;
            if (s_ints != null && s_dirty) Flush();
            s_ints = new Dictionary<string, int>();
            s_floats = new Dictionary<string, float>();
            s_strings = new Dictionary<string, string>();
            s_loadedFrom = path;
            s_dirty = false;
            if (!File.Exists(path)) return;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
                {
                    JsonElement root = doc.RootElement;
                    JsonElement e;
                    if (root.TryGetProperty("ints", out e))
                        foreach (JsonProperty p in e.EnumerateObject()) s_ints[p.Name] = p.Value.GetInt32();
                    if (root.TryGetProperty("floats", out e))
                        foreach (JsonProperty p in e.EnumerateObject()) s_floats[p.Name] = p.Value.GetSingle();
                    if (root.TryGetProperty("strings", out e))
                        foreach (JsonProperty p in e.EnumerateObject()) s_strings[p.Name] = p.Value.GetString();
                }
            }
            catch (Exception ex)
            {
                Debug.LogWarning("PlayerPrefs: could not read " + path + ": " + ex.Message);
            }
        }

        private static string FilePath { get { return Path.Combine(EngineLoop.PersistentDataPath, FileName); } }

        private static void Remove(string key)
        {
            s_ints.Remove(key);
            s_floats.Remove(key);
            s_strings.Remove(key);
        }

        public static void SetInt(string key, int value)
        {
            EnsureLoaded();
            Remove(key);
            s_ints[key] = value;
            s_dirty = true;
        }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            EnsureLoaded();
            int v;
            return s_ints.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            EnsureLoaded();
            Remove(key);
            s_strings[key] = value ?? "";
            s_dirty = true;
        }

        public static string GetString(string key) { return GetString(key, ""); }

        public static string GetString(string key, string defaultValue)
        {
            EnsureLoaded();
            string v;
            return s_strings.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static bool HasKey(string key)
        {
            EnsureLoaded();
            return s_ints.ContainsKey(key) || s_floats.ContainsKey(key) || s_strings.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            EnsureLoaded();
            Remove(key);
            s_dirty = true;
        }

        public static void DeleteAll()
        {
            EnsureLoaded();
            s_ints.Clear();
            s_floats.Clear();
            s_strings.Clear();
            s_dirty = true;
        }

        public static void Save()
        {
            EnsureLoaded();
            s_dirty = true;
            Flush();
        }

        /// <summary>Writes the file if something changed.</summary>
        internal static void Flush()
        {
            if (s_ints == null || !s_dirty) return;
            s_dirty = false;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(s_loadedFrom));
                using (MemoryStream ms = new MemoryStream())
                {
                    using (Utf8JsonWriter w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = true }))
                    {
                        w.WriteStartObject();
                        w.WriteStartObject("ints");
                        foreach (KeyValuePair<string, int> p in s_ints) w.WriteNumber(p.Key, p.Value);
                        w.WriteEndObject();
                        w.WriteStartObject("floats");
                        foreach (KeyValuePair<string, float> p in s_floats)
                        {
                            if (float.IsNaN(p.Value) || float.IsInfinity(p.Value)) w.WriteNumber(p.Key, 0f);
                            else w.WriteNumber(p.Key, p.Value);
                        }
                        w.WriteEndObject();
                        w.WriteStartObject("strings");
                        foreach (KeyValuePair<string, string> p in s_strings) w.WriteString(p.Key, p.Value);
                        w.WriteEndObject();
                        w.WriteEndObject();
                    }
                    string tmp = s_loadedFrom + ".tmp";
                    File.WriteAllBytes(tmp, ms.ToArray());
                    File.Move(tmp, s_loadedFrom, true);
                }
            }
            catch (Exception ex)
            {
                Debug.LogWarning("PlayerPrefs: could not write " + s_loadedFrom + ": " + ex.Message);
            }
        }

        /// <summary>Forgets the cache (after writing what changed).</summary>
        internal static void Reset()
        {
            Flush();
            s_ints = null;
            s_floats = null;
            s_strings = null;
            s_loadedFrom = null;
            s_dirty = false;
        }
    }
}
