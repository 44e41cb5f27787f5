using ProtoBuf;

namespace com.belnera.proto
{
    /// <summary>
    /// One updated content package of the asset server's "update" reply: its path and version.
    /// </summary>
    [ProtoContract]
    public class MsgAssetInfo
    {
        [ProtoMember(1)]
        private string m_path;

        [ProtoMember(2)]
        private int m_version;

        public string Path
        {
            get { return m_path; }
        }

        public int Version
        {
            get { return m_version; }
        }
    }
}
