/*
 * Answers a skill point request by repeating the required characterId and skillNodeId and
 * optionally attaching CharacterData.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpSkillTreeAddPointRsp")]
  public partial class GpSkillTreeAddPointRsp : global::ProtoBuf.IExtensible {
    private int _characterId;
    private int _skillNodeId;
    private CharacterData _characterData = null;
    /// <summary>
    /// Required like skillNodeId, so both ids appear in every serialized reply.
    /// </summary>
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
    /// Optional member 3: when null it is not written, so a receiver must handle a reply without
    /// character data.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(3, IsRequired = false, Name=@"characterData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterData characterData
    {
      get { return _characterData; }
      set { _characterData = value; }
    }
    /// <summary>
    /// Unknown fields read from the wire are held here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
