/*
 * Returns crystal figures after a store purchase as two optional ints, crystal and totalCrystal,
 * each with its own presence flag.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpAmazonPurchaseRsp")]
  public partial class GpAmazonPurchaseRsp : global::ProtoBuf.IExtensible {
    private int? _crystal;
    [ProtoMember(1, IsRequired = false, Name=@"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int crystal
    {
      // 0 when absent; crystalSpecified separates that case from a sent 0.
      get { return _crystal ?? default(int); }
      set { _crystal = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool crystalSpecified
    {
      get { return _crystal != null; }
      // Flips presence only when it differs: true on an absent value stores 0 so 0 is written, and
      // false clears it.
      set { if (value == (_crystal == null)) _crystal = value ? this.crystal : (int?)null; }
    }
    /// <summary>
    /// Called by protobuf-net to decide whether member 1 goes into the payload.
    /// </summary>
    private bool ShouldSerializecrystal() { return crystalSpecified; }
    private void Resetcrystal() { crystalSpecified = false; }

    private int? _totalCrystal;
    [ProtoMember(2, IsRequired = false, Name=@"totalCrystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalCrystal
    {
      // Independent of crystal: either may be present without the other.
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
    /// Holds fields this contract does not declare so they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
