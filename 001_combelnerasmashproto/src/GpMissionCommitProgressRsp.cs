/*
 * Reply message holding MissionData entries in field 1. On deserialization, protobuf-net fills the
 * read-only list in place, and fields this class does not know are kept in the extension object.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace com.belnera.smash.proto
{
    [global::System.Serializable, ProtoContract(Name = @"GpMissionCommitProgressRsp")]
    public class GpMissionCommitProgressRsp : IExtensible
  {
    private IExtension extensionObject;
    private readonly List<com.belnera.smash.proto.MissionData> _missionDatas = new List<com.belnera.smash.proto.MissionData>();
    [ProtoMember(1, Name = @"missionDatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.belnera.smash.proto.MissionData> missionDatas
    {
        get { return _missionDatas; }
    }
    /// <summary>
    /// Extension storage is created lazily, only when createIfMissing is true.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
