/*
 * Field layout as EldaNor reads and writes it: always-present expire_time, time; repeated
 * attachments.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"EmailItems")]
  public partial class EmailItems : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A repeated message list at tag 1, declared ahead of the required scalars. It is readonly and
    /// never null, and protobuf-net appends decoded items to it, so reusing an instance accumulates
    /// attachments.
    /// </summary>
    private readonly List<ItemData> _attachments = new List<ItemData>();
    [ProtoMember(1, Name=@"attachments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ItemData> attachments
    {
      get { return _attachments; }
    }

    /// <summary>
    /// Required varint at tag 2, written even when it is 0.
    /// </summary>
    private int _expire_time;
    [ProtoMember(2, IsRequired = true, Name=@"expire_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expire_time
    {
      get { return _expire_time; }
      set { _expire_time = value; }
    }

    /// <summary>
    /// Required at tag 3, with the same always-written rule as expire_time.
    /// </summary>
    private int _time;
    [ProtoMember(3, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }

    /// <summary>
    /// Holds fields with tags this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
