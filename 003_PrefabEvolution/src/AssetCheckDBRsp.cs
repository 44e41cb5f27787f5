using System.IO;
using ProtoBuf;

namespace com.belnera.proto
{
    /// <summary>
    /// The asset server's reply to "db?p=&lt;platform&gt;" (CharacterDBSensor): the version of the
    /// character database, as a protobuf message (field 1, optional).
    /// </summary>
    [ProtoContract]
    public class AssetCheckDBRsp
    {
        [ProtoMember(1)]
        private int? m_version;

        public bool HasVersion
        {
            get { return m_version.HasValue; }
        }

        public int Version
        {
            get { return m_version.GetValueOrDefault(); }
        }

        public static AssetCheckDBRsp ParseFrom(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                return Serializer.Deserialize<AssetCheckDBRsp>(stream);
            }
        }
    }
}
