/*
 * Reply message carrying mission ids as repeated field 1. The list is created once with the object
 * and is filled in place, never replaced.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace com.belnera.smash.proto
{
    [global::System.Serializable, ProtoContract(Name = @"GpMissionRequestRsp")]
    public class GpMissionRequestRsp : IExtensible
  {
    private IExtension extensionObject;
    private readonly List<int> _missionIds = new List<int>();
    /// <summary>
    /// TwosComplement writes each id as a plain varint, so a negative id takes ten bytes.
    /// </summary>
    [ProtoMember(1, Name = @"missionIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> missionIds
    {
        get { return _missionIds; }
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
