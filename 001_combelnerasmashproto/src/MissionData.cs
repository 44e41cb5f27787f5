/*
 * Field layout as EldaNor reads and writes it: always-present missionId, isCompleted; repeated
 * progresses.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"MissionData")]
  public partial class MissionData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Required field 1, written even when it is 0.
    /// </summary>
    private int _missionId;
    [ProtoMember(1, IsRequired = true, Name=@"missionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int missionId
    {
      get { return _missionId; }
      set { _missionId = value; }
    }

    /// <summary>
    /// The list is created once and has no setter, so it is never null. protobuf-net adds decoded
    /// items to this existing list, so reading into an object that already has entries appends
    /// after them.
    /// </summary>
    private readonly List<RequirementProgressData> _progresses = new List<RequirementProgressData>();
    [ProtoMember(2, Name=@"progresses", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RequirementProgressData> progresses
    {
      get { return _progresses; }
    }

    /// <summary>
    /// Field 3 is required, so false is still written. The Default format sends a bool as a 0 or 1
    /// varint.
    /// </summary>
    private bool _isCompleted;
    [ProtoMember(3, IsRequired = true, Name=@"isCompleted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isCompleted
    {
      get { return _isCompleted; }
      set { _isCompleted = value; }
    }

    /// <summary>
    /// Unknown field numbers are kept here and written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
