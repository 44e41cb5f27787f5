// Stands in for the game's asset server: its update check (AssetDB asks "update?v=N" beside a
// manifest).
using System.Collections.Generic;
using System.IO;
using ProtoBuf;

namespace SmashGameServer
{
    /// <summary>
    /// The bundles of a manifest (asset,crc,size,version rows) whose version is above the client's
    /// content version, as the protobuf reply the game reads: field 1 repeats {1 path, 2 version}.
    /// </summary>
    public static class AssetUpdates
    {
        [ProtoContract]
        private class Reply
        {
            [ProtoMember(1)]
            public List<Update> updates = new List<Update>();
        }

        [ProtoContract]
        private class Update
        {
            [ProtoMember(1)]
            public string path;

            [ProtoMember(2)]
            public int version;
        }

        public static byte[] Answer(string manifest, string clientVersion)
        {
            int current;
            int.TryParse(clientVersion, out current);
            Reply reply = new Reply();
            foreach (string line in File.ReadAllLines(manifest))
            {
                string[] fields = line.Split(',');
                int version;
                if (fields.Length >= 4 && int.TryParse(fields[3], out version) && version > current)
                {
                    reply.updates.Add(new Update { path = fields[0], version = version });
                }
            }
            MemoryStream output = new MemoryStream();
            Serializer.Serialize(output, reply);
            return output.ToArray();
        }
    }
}
