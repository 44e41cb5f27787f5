/*
 * Asks about missions for one character, sending only the required characterId, which is written
 * even when it is 0.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpMissionRequestReq")]
  public partial class GpMissionRequestReq : global::ProtoBuf.IExtensible {
    private int _characterId;
    [ProtoMember(1, IsRequired = true, Name=@"characterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int characterId
    {
      get { return _characterId; }
      set { _characterId = value; }
    }
    /// <summary>
    /// Unknown fields land here on read and are emitted again on write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
