/*
 * Sends a batch of MissionData entries as repeated field 1; an empty list produces a message with
 * no fields at all.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpMissionCommitProgressReq")]
  public partial class GpMissionCommitProgressReq : global::ProtoBuf.IExtensible {
    private readonly System.Collections.Generic.List<MissionData> _missionDatas = new System.Collections.Generic.List<MissionData>();
    [ProtoMember(1, Name=@"missionDatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<MissionData> missionDatas {
      // No setter: callers add entries to this list before serializing.
      get { return _missionDatas; }
    }

    /// <summary>
    /// Holds unknown fields so they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
