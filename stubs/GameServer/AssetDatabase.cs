// Stands in for the character viewer's asset database server (it can't be had): the answer to
// "db?p=<platform>", the version of the character database the data folder holds.
using System.IO;
using System.Text.Json;
using ProtoBuf;

namespace SmashGameServer
{
    /// <summary>
    /// The database of URL folder F for platform P is the data's F/P/characterdb/characterdb.asset
    /// (the bundle the viewer then downloads as F/P/characterdb.ab); its version is the newest
    /// version it names (a character's, part's, model's or material's).
    /// </summary>
    public static class AssetDatabase
    {
        public const string CHECK_PATH = "/db";

        /// <summary>
        /// The AssetCheckDBRsp (version, field 1) for the database under urlPath's folder, or null
        /// when the data holds none there.
        /// </summary>
        public static byte[] CheckDB(string dataDir, string urlPath, string platform)
        {
            if (dataDir == null || string.IsNullOrEmpty(platform))
            {
                return null;
            }
            string folder = urlPath.Substring(0, urlPath.Length - CHECK_PATH.Length).TrimStart('/');
            string path = Path.GetFullPath(Path.Combine(dataDir, folder, platform, "characterdb", "characterdb.asset"));
            if (!path.StartsWith(dataDir + Path.DirectorySeparatorChar) || !File.Exists(path))
            {
                return null;
            }
            using (JsonDocument db = JsonDocument.Parse(File.ReadAllText(path)))
            using (MemoryStream output = new MemoryStream())
            {
                using (ProtoWriter writer = ProtoWriter.Create(output, null, null))
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(NewestVersion(db.RootElement), writer);
                }
                return output.ToArray();
            }
        }

        private static int NewestVersion(JsonElement element)
        {
            int newest = 0;
            if (element.ValueKind == JsonValueKind.Object)
            {
                foreach (JsonProperty property in element.EnumerateObject())
                {
                    int version = property.Name == "version" && property.Value.ValueKind == JsonValueKind.Number ? property.Value.GetInt32() : NewestVersion(property.Value);
                    newest = version > newest ? version : newest;
                }
            }
            else if (element.ValueKind == JsonValueKind.Array)
            {
                foreach (JsonElement item in element.EnumerateArray())
                {
                    int version = NewestVersion(item);
                    newest = version > newest ? version : newest;
                }
            }
            return newest;
        }
    }
}
