/*
 * Field layout as EldaNor reads and writes it: always-present tid, count.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpItemSellReq")]
  public partial class GpItemSellReq : global::ProtoBuf.IExtensible {
    private int _tid;
    /// <summary>
    /// Required, so it is written every time, 0 included. It is a plain varint, where a negative
    /// value costs ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tid
    {
      get { return _tid; }
      set { _tid = value; }
    }

    private int _count;
    /// <summary>
    /// Required field 2 on the same terms as tid.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    /// <summary>
    /// Stores unmapped wire fields so they survive a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passing createIfMissing as true makes the helper allocate the store on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
