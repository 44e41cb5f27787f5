/*
 * Field layout as EldaNor reads and writes it: always-present user_id, character_index; optional
 * class_division, difficulty, selfCharacterId (a null backing field means absent; the Specified
 * flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpPitFightReq")]
  public partial class GpPitFightReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Optional field 1, absent while null. The getter reports absent as 0, so a sent 0 and no
    /// value read the same; class_divisionSpecified separates them.
    /// </summary>
    private int? _class_division;
    [ProtoMember(1, IsRequired = false, Name=@"class_division", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int class_division
    {
      get { return _class_division ?? default(int); }
      set { _class_division = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool class_divisionSpecified
    {
      get { return _class_division != null; }
      // Worked trace: with _class_division at 3, setting the flag to false nulls it. Setting it to
      // true again stores the getter's 0, so 0 is what gets written.
      set { if (value == (_class_division == null)) _class_division = value ? this.class_division : (int?)null; }
    }
    /// <summary>
    /// protobuf-net looks up ShouldSerialize members by name and skips field 1 while this returns
    /// false.
    /// </summary>
    private bool ShouldSerializeclass_division() { return class_divisionSpecified; }
    private void Resetclass_division() { class_divisionSpecified = false; }

    /// <summary>
    /// Same optional pattern for field 2. Assigning 0 through the setter still makes the field
    /// present and written.
    /// </summary>
    private int? _difficulty;
    [ProtoMember(2, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int difficulty
    {
      get { return _difficulty ?? default(int); }
      set { _difficulty = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool difficultySpecified
    {
      get { return _difficulty != null; }
      set { if (value == (_difficulty == null)) _difficulty = value ? this.difficulty : (int?)null; }
    }
    private bool ShouldSerializedifficulty() { return difficultySpecified; }
    private void Resetdifficulty() { difficultySpecified = false; }

    private int _user_id;
    /// <summary>
    /// Required, so field 3 is written on every serialization, 0 included. It is a plain varint,
    /// where a negative value takes ten bytes.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    private int _character_index;
    /// <summary>
    /// Required field 4, always written, 0 included.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"character_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int character_index
    {
      get { return _character_index; }
      set { _character_index = value; }
    }

    /// <summary>
    /// Optional field 5 with the same absent-reads-as-0 rule, so check selfCharacterIdSpecified
    /// before using the value.
    /// </summary>
    private int? _selfCharacterId;
    [ProtoMember(5, IsRequired = false, Name=@"selfCharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int selfCharacterId
    {
      get { return _selfCharacterId ?? default(int); }
      set { _selfCharacterId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool selfCharacterIdSpecified
    {
      get { return _selfCharacterId != null; }
      set { if (value == (_selfCharacterId == null)) _selfCharacterId = value ? this.selfCharacterId : (int?)null; }
    }
    private bool ShouldSerializeselfCharacterId() { return selfCharacterIdSpecified; }
    private void ResetselfCharacterId() { selfCharacterIdSpecified = false; }

    /// <summary>
    /// Holds unmapped wire fields so a decoded request re-encodes them. It is created lazily by the
    /// member below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false, this returns the current store, which may still be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
