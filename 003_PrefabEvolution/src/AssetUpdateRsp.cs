using System.Collections.Generic;
using System.IO;
using ProtoBuf;

namespace com.belnera.proto
{
    /// <summary>
    /// The asset server's reply to "update?v=N" (AssetDB): the packages newer than version N, as a
    /// protobuf message (field 1, repeated MsgAssetInfo).
    /// </summary>
    [ProtoContract]
    public class AssetUpdateRsp
    {
        [ProtoMember(1)]
        private List<MsgAssetInfo> m_updates = new List<MsgAssetInfo>();

        public int UpdatesCount
        {
            get { return m_updates.Count; }
        }

        public MsgAssetInfo GetUpdates(int index)
        {
            return m_updates[index];
        }

        public static AssetUpdateRsp ParseFrom(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                return Serializer.Deserialize<AssetUpdateRsp>(stream);
            }
        }
    }
}
