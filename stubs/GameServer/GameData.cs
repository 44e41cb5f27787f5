// Stands in for the game's server: its read of the game's data, the same files the game reads
// (the data folder's android/<bundle>/<name>.csv and .asset), and its own tables (server/).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace SmashGameServer
{
    /// <summary>
    /// Tables by bundle path ("chaos/shop_cfg"), or the server's own ("server/opponents"): a CSV's
    /// rows as header → field, an asset as its JSON. A table that isn't there reads as no rows.
    /// </summary>
    public class GameData
    {
        private const string SERVER_TABLES = "server/";

        private readonly string m_dataDir;
        private readonly string m_assetRoot;

        public GameData(string dataDir)
        {
            m_dataDir = dataDir;
            m_assetRoot = dataDir == null ? null : Path.Combine(dataDir, "android");
        }

        public List<Dictionary<string, string>> Rows(string table)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            string root = table.StartsWith(SERVER_TABLES) ? m_dataDir : m_assetRoot;
            string path = root == null ? null : Path.Combine(root, table + ".csv");
            if (path == null || !File.Exists(path))
            {
                return rows;
            }
            string[] lines = File.ReadAllLines(path);
            string[] header = lines.Length > 0 ? lines[0].Split(',') : new string[0];
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                {
                    continue;
                }
                string[] fields = lines[i].Split(',');
                Dictionary<string, string> row = new Dictionary<string, string>();
                for (int f = 0; f < header.Length; f++)
                {
                    row[header[f]] = f < fields.Length ? fields[f] : "";
                }
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// The row whose column key holds value, or null.
        /// </summary>
        public Dictionary<string, string> Row(string table, string key, string value)
        {
            foreach (Dictionary<string, string> row in Rows(table))
            {
                if (row[key] == value)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// A table's field as a number; an empty field is 0.
        /// </summary>
        public static int Int(string field)
        {
            return string.IsNullOrEmpty(field) ? 0 : int.Parse(field, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// An .asset file's JSON, or null.
        /// </summary>
        public JsonDocument Asset(string name)
        {
            string path = m_assetRoot == null ? null : Path.Combine(m_assetRoot, name + ".asset");
            if (path == null || !File.Exists(path))
            {
                return null;
            }
            return JsonDocument.Parse(File.ReadAllText(path), new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip });
        }
    }
}
