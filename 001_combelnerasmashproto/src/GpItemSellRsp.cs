/*
 * Field layout as EldaNor reads and writes it: always-present tid, item_data,
 * soft_currency_changed; optional count (a null backing field means absent; the Specified flag
 * follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpItemSellRsp")]
  public partial class GpItemSellRsp : global::ProtoBuf.IExtensible {
    private int _tid;
    /// <summary>
    /// Required, so it is sent even when 0.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tid
    {
      get { return _tid; }
      set { _tid = value; }
    }

    /// <summary>
    /// IsRequired false on a message member. A null reference is not written, and a payload without
    /// field 2 decodes to null.
    /// </summary>
    private ItemData _item_data;
    [ProtoMember(2, IsRequired = false, Name=@"item_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ItemData item_data
    {
      get { return _item_data; }
      set { _item_data = value; }
    }

    private int _soft_currency_changed;
    /// <summary>
    /// Required field 3, always written. As a TwosComplement varint, a negative change takes ten
    /// bytes.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"soft_currency_changed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int soft_currency_changed
    {
      get { return _soft_currency_changed; }
      set { _soft_currency_changed = value; }
    }

    /// <summary>
    /// Optional field 4, absent while null. The getter reports absent as 0, so use countSpecified
    /// to tell a sent 0 from no count.
    /// </summary>
    private int? _count;
    [ProtoMember(4, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count ?? default(int); }
      set { _count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countSpecified
    {
      get { return _count != null; }
      // Only flips presence: true on an absent count stores 0, and false drops the stored value. A
      // request matching the current state does nothing.
      set { if (value == (_count == null)) _count = value ? this.count : (int?)null; }
    }
    private bool ShouldSerializecount() { return countSpecified; }
    private void Resetcount() { countSpecified = false; }

    /// <summary>
    /// Keeps unmapped fields from decoding so they can be re-encoded.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
