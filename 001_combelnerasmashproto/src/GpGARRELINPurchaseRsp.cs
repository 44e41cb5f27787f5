/*
 * Same shape as the other purchase reply: optional crystal and totalCrystal ints, both stored as
 * int? so absence is kept apart from 0.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpGARRELINPurchaseRsp")]
  public partial class GpGARRELINPurchaseRsp : global::ProtoBuf.IExtensible {
    private int? _crystal;
    [ProtoMember(1, IsRequired = false, Name=@"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int crystal
    {
      // Gives 0 when member 1 was not received.
      get { return _crystal ?? default(int); }
      set { _crystal = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool crystalSpecified
    {
      get { return _crystal != null; }
      // No-op when the flag already matches; otherwise true stores 0 to force the field out and
      // false sets it to null.
      set { if (value == (_crystal == null)) _crystal = value ? this.crystal : (int?)null; }
    }
    /// <summary>
    /// protobuf-net consults this before writing member 1; Resetcrystal clears it through the flag.
    /// </summary>
    private bool ShouldSerializecrystal() { return crystalSpecified; }
    private void Resetcrystal() { crystalSpecified = false; }

    private int? _totalCrystal;
    [ProtoMember(2, IsRequired = false, Name=@"totalCrystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalCrystal
    {
      // Gives 0 when member 2 was not received; totalCrystalSpecified tells the two cases apart.
      get { return _totalCrystal ?? default(int); }
      set { _totalCrystal = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totalCrystalSpecified
    {
      get { return _totalCrystal != null; }
      set { if (value == (_totalCrystal == null)) _totalCrystal = value ? this.totalCrystal : (int?)null; }
    }
    private bool ShouldSerializetotalCrystal() { return totalCrystalSpecified; }
    private void ResettotalCrystal() { totalCrystalSpecified = false; }

    /// <summary>
    /// Unknown fields from the wire are parked here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
