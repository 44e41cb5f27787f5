/*
 * Asks to add a point to one skill node of one character; both ids are required fields 1 and 2,
 * always written, with 0 sent for any id left unset.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpSkillTreeAddPointReq")]
  public partial class GpSkillTreeAddPointReq : global::ProtoBuf.IExtensible {
    private int _characterId;
    private int _skillNodeId;
    [ProtoMember(1, IsRequired = true, Name=@"characterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int characterId
    {
      get { return _characterId; }
      set { _characterId = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"skillNodeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillNodeId
    {
      get { return _skillNodeId; }
      set { _skillNodeId = value; }
    }
    /// <summary>
    /// Lazily allocated holder for fields this contract does not know, kept for re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
