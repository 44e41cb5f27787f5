/*
 * Requests the reward for one mission on behalf of one character; both ids are required protobuf
 * fields, so they are always written, with 0 sent for any id left unset.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpMissionRewardReq")]
  public partial class GpMissionRewardReq : global::ProtoBuf.IExtensible {
    private int _missionId;
    private int _characterId;
    [ProtoMember(1, IsRequired = true, Name=@"missionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int missionId
    {
      get { return _missionId; }
      set { _missionId = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"characterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int characterId
    {
      get { return _characterId; }
      set { _characterId = value; }
    }
    /// <summary>
    /// Stores unknown fields from a received message so that serializing it again keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
