/*
 * Carries the server's reply to an achievement reward claim as a protobuf-net contract. Optional
 * ints are stored as int? so an absent field can be told apart from a sent zero. Each optional int
 * has a Specified flag plus ShouldSerialize and Reset methods that protobuf-net calls to decide
 * what to write. Lists have no setters, so callers and the deserializer fill the same instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpAchievementRewardRsp")]
  public partial class GpAchievementRewardRsp : global::ProtoBuf.IExtensible {
    private int _achievementId;
    private int? _currency;
    private readonly System.Collections.Generic.List<int> _achievementReardTags = new System.Collections.Generic.List<int>();
    private int? _cupType;
    private int? _cupCount;
    private int? _allCurrency;
    private readonly System.Collections.Generic.List<ItemData> _items = new System.Collections.Generic.List<ItemData>();
    private UserData _userData = null;
    /// <summary>
    /// Required, so it is written on every serialization even when it is 0; TwosComplement makes a
    /// negative id cost ten bytes on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"achievementId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int achievementId
    {
      get { return _achievementId; }
      set { _achievementId = value; }
    }

    /// <summary>
    /// Unpacked repeated field: each int carries its own tag, and an empty list writes nothing.
    /// </summary>
    [ProtoMember(2, Name=@"achievementReardTags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> achievementReardTags {
      get { return _achievementReardTags; }
    }

    [ProtoMember(3, IsRequired = false, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int currency
    {
      // Yields 0 when the field is absent; use currencySpecified to tell that apart from a
      // received 0.
      get { return _currency ?? default(int); }
      set { _currency = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool currencySpecified
    {
      get { return _currency != null; }
      // Acts only when the flag actually changes: true on an absent field stores 0 so it gets
      // written, and false clears the value back to null.
      set { if (value == (_currency == null)) _currency = value ? this.currency : (int?)null; }
    }
    /// <summary>
    /// protobuf-net skips member 3 when this returns false.
    /// </summary>
    private bool ShouldSerializecurrency() { return currencySpecified; }
    private void Resetcurrency() { currencySpecified = false; }

    [ProtoMember(4, IsRequired = false, Name=@"cupType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cupType
    {
      get { return _cupType ?? default(int); }
      set { _cupType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cupTypeSpecified
    {
      get { return _cupType != null; }
      // Same presence rule as currencySpecified; cupType and cupCount are set and cleared
      // independently of each other.
      set { if (value == (_cupType == null)) _cupType = value ? this.cupType : (int?)null; }
    }
    private bool ShouldSerializecupType() { return cupTypeSpecified; }
    private void ResetcupType() { cupTypeSpecified = false; }

    [ProtoMember(5, IsRequired = false, Name=@"cupCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cupCount
    {
      get { return _cupCount ?? default(int); }
      set { _cupCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cupCountSpecified
    {
      get { return _cupCount != null; }
      set { if (value == (_cupCount == null)) _cupCount = value ? this.cupCount : (int?)null; }
    }
    private bool ShouldSerializecupCount() { return cupCountSpecified; }
    private void ResetcupCount() { cupCountSpecified = false; }

    [ProtoMember(6, IsRequired = false, Name=@"allCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int allCurrency
    {
      get { return _allCurrency ?? default(int); }
      set { _allCurrency = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool allCurrencySpecified
    {
      get { return _allCurrency != null; }
      set { if (value == (_allCurrency == null)) _allCurrency = value ? this.allCurrency : (int?)null; }
    }
    private bool ShouldSerializeallCurrency() { return allCurrencySpecified; }
    private void ResetallCurrency() { allCurrencySpecified = false; }

    /// <summary>
    /// Deserialization appends ItemData entries to this existing list rather than replacing it.
    /// </summary>
    [ProtoMember(7, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ItemData> items {
      get { return _items; }
    }

    /// <summary>
    /// Left null, member 8 is omitted from the payload and a reader gets null.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(8, IsRequired = false, Name=@"userData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserData userData
    {
      get { return _userData; }
      set { _userData = value; }
    }
    /// <summary>
    /// Keeps fields whose numbers this contract does not declare, created on demand, so they
    /// survive a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
