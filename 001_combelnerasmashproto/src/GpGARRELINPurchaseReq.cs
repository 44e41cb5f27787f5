/*
 * Sends a purchase as two required strings, orderID and ItemID, in fields 1 and 2.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpGARRELINPurchaseReq")]
  public partial class GpGARRELINPurchaseReq : global::ProtoBuf.IExtensible {
    private string _orderID;
    private string _ItemID;
    /// <summary>
    /// Unlike the optional strings in the other purchase request, these getters return the stored
    /// value as is, so an unset field reads as null rather than empty.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"orderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string orderID
    {
      get { return _orderID; }
      set { _orderID = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ItemID
    {
      get { return _ItemID; }
      set { _ItemID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
