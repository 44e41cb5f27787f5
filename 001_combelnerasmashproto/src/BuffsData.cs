/*
 * Field layout as EldaNor reads and writes it: always-present buff_sid; repeated buffs.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"BuffsData")]
  public partial class BuffsData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Required, so buff_sid is written even when 0.
    /// </summary>
    private int _buff_sid;
    [ProtoMember(1, IsRequired = true, Name=@"buff_sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buff_sid
    {
      get { return _buff_sid; }
      set { _buff_sid = value; }
    }

    /// <summary>
    /// Readonly and created with the object, so buffs is never null. protobuf-net appends decoded
    /// entries to this existing list, so merging into an instance that already has buffs adds to
    /// them instead of replacing them.
    /// </summary>
    private readonly List<BuffData> _buffs = new List<BuffData>();
    [ProtoMember(2, Name=@"buffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<BuffData> buffs
    {
      get { return _buffs; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
