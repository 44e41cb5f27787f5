/*
 * Sends a store purchase to the server as three optional strings: userId, recepit and sku. Each
 * backing field is null until set, and null is what marks the field as absent, so it is omitted
 * from the payload.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpAmazonPurchaseReq")]
  public partial class GpAmazonPurchaseReq : global::ProtoBuf.IExtensible {
    private string _userId;
    [ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      // Reads as empty text when absent, so an empty result does not show whether the field was
      // sent; check userIdSpecified instead.
      get { return _userId ?? ""; }
      set { _userId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool userIdSpecified
    {
      get { return _userId != null; }
      // Only acts on a change: true on an absent value stores the empty string so an empty field
      // gets written, and false drops it back to null.
      set { if (value == (_userId == null)) _userId = value ? this.userId : (string)null; }
    }
    /// <summary>
    /// protobuf-net writes member 1 only when this is true; assigning null through the setter makes
    /// the field absent again.
    /// </summary>
    private bool ShouldSerializeuserId() { return userIdSpecified; }
    private void ResetuserId() { userIdSpecified = false; }

    private string _recepit;
    [ProtoMember(2, IsRequired = false, Name=@"recepit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string recepit
    {
      // Same presence rule as userId: null means not sent.
      get { return _recepit ?? ""; }
      set { _recepit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool recepitSpecified
    {
      get { return _recepit != null; }
      set { if (value == (_recepit == null)) _recepit = value ? this.recepit : (string)null; }
    }
    private bool ShouldSerializerecepit() { return recepitSpecified; }
    private void Resetrecepit() { recepitSpecified = false; }

    private string _sku;
    [ProtoMember(3, IsRequired = false, Name=@"sku", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sku
    {
      get { return _sku ?? ""; }
      set { _sku = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skuSpecified
    {
      get { return _sku != null; }
      set { if (value == (_sku == null)) _sku = value ? this.sku : (string)null; }
    }
    private bool ShouldSerializesku() { return skuSpecified; }
    private void Resetsku() { skuSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
