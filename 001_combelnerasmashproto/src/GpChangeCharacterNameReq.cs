/*
 * Field layout as EldaNor reads and writes it: always-present character_id, nick_name.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpChangeCharacterNameReq")]
  public partial class GpChangeCharacterNameReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both fields are required, so character_id goes out even as 0, and a message missing tag 1
    /// leaves it at 0.
    /// </summary>
    private int _character_id;
    [ProtoMember(1, IsRequired = true, Name=@"character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int character_id
    {
      get { return _character_id; }
      set { _character_id = value; }
    }

    /// <summary>
    /// nick_name is declared as an int and encoded as a varint, so the request carries a number,
    /// not text.
    /// </summary>
    private int _nick_name;
    [ProtoMember(2, IsRequired = true, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nick_name
    {
      get { return _nick_name; }
      set { _nick_name = value; }
    }

    /// <summary>
    /// Preserves unknown-tag fields across a read and a later write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
