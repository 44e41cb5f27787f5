/*
 * Carries a purchase request as two optional strings, orderID at field 1 and ItemID at field 2.
 * EldaNor's Read overload for this type fills it, and any field number it does not map is kept in
 * the extension slot below.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.belnera.smash.proto
{
  [global::ProtoBuf.ProtoContract()]
  [global::System.Serializable, global::System.ComponentModel.TypeConverter(typeof(global::ProtoBuf.TypeConverter<GpGARRELINPurchaseReq>))]
  public partial class GpGARRELINPurchaseReq : global::ProtoBuf.IExtensible {
    [global::ProtoBuf.ProtoMember(1, Name=@"orderID")]
    public string orderID {get; set;}

    [global::ProtoBuf.ProtoMember(2, Name=@"ItemID")]
    public string ItemID {get; set;}

    private global::ProtoBuf.IExtension __pbn__extensionData;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
  }
}
