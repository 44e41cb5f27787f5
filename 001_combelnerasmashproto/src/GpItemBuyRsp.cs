/*
 * Field layout as EldaNor reads and writes it: always-present tid, count, resType, item_data,
 * user_data; optional remainingRes, character_id, rarityItemCount (a null backing field means
 * absent; the Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpItemBuyRsp")]
  public partial class GpItemBuyRsp : global::ProtoBuf.IExtensible {
    private int _tid;
    /// <summary>
    /// Required, so it is written on every serialization, 0 included.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tid
    {
      get { return _tid; }
      set { _tid = value; }
    }

    private int _count;
    [ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    private ResourceType _resType;
    /// <summary>
    /// Required enum field 3, sent as its integer varint; an unassigned instance sends 0.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"resType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResourceType resType
    {
      get { return _resType; }
      set { _resType = value; }
    }

    /// <summary>
    /// Message member with IsRequired false. A null reference is left out of the output, and a
    /// payload lacking field 4 decodes to null, so readers must null-check.
    /// </summary>
    private ItemData _item_data;
    [ProtoMember(4, IsRequired = false, Name=@"item_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ItemData item_data
    {
      get { return _item_data; }
      set { _item_data = value; }
    }

    /// <summary>
    /// Absent when null. The getter turns absent into 0, so a reported 0 may mean nothing was sent;
    /// remainingResSpecified tells which.
    /// </summary>
    private int? _remainingRes;
    [ProtoMember(5, IsRequired = false, Name=@"remainingRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int remainingRes
    {
      get { return _remainingRes ?? default(int); }
      set { _remainingRes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool remainingResSpecified
    {
      get { return _remainingRes != null; }
      // Worked trace: with _remainingRes at 120, setting the flag to false nulls it. Setting it to
      // true afterwards stores the getter's 0, not 120.
      set { if (value == (_remainingRes == null)) _remainingRes = value ? this.remainingRes : (int?)null; }
    }
    private bool ShouldSerializeremainingRes() { return remainingResSpecified; }
    private void ResetremainingRes() { remainingResSpecified = false; }

    /// <summary>
    /// Same null rule as item_data, applied to field 6.
    /// </summary>
    private UserData _user_data;
    [ProtoMember(6, IsRequired = false, Name=@"user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserData user_data
    {
      get { return _user_data; }
      set { _user_data = value; }
    }

    /// <summary>
    /// Same optional-int pattern as remainingRes, for field 7. Assigning through the setter, 0
    /// included, marks it present.
    /// </summary>
    private int? _character_id;
    [ProtoMember(7, IsRequired = false, Name=@"character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int character_id
    {
      get { return _character_id ?? default(int); }
      set { _character_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool character_idSpecified
    {
      get { return _character_id != null; }
      set { if (value == (_character_id == null)) _character_id = value ? this.character_id : (int?)null; }
    }
    private bool ShouldSerializecharacter_id() { return character_idSpecified; }
    private void Resetcharacter_id() { character_idSpecified = false; }

    /// <summary>
    /// Optional field 8 with the same absent-reads-as-0 behaviour, so check
    /// rarityItemCountSpecified before treating 0 as a real count.
    /// </summary>
    private int? _rarityItemCount;
    [ProtoMember(8, IsRequired = false, Name=@"rarityItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rarityItemCount
    {
      get { return _rarityItemCount ?? default(int); }
      set { _rarityItemCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rarityItemCountSpecified
    {
      get { return _rarityItemCount != null; }
      set { if (value == (_rarityItemCount == null)) _rarityItemCount = value ? this.rarityItemCount : (int?)null; }
    }
    /// <summary>
    /// protobuf-net looks up ShouldSerialize members by name, so this keeps field 8 off the wire
    /// while the backing field is null.
    /// </summary>
    private bool ShouldSerializerarityItemCount() { return rarityItemCountSpecified; }
    private void ResetrarityItemCount() { rarityItemCountSpecified = false; }

    /// <summary>
    /// Holds wire fields outside this contract so a decoded response re-encodes them. It is created
    /// lazily by the member below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false, this returns whatever store exists, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
