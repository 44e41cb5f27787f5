/*
 * Field layout as EldaNor reads and writes it: always-present user_id, user_name, character_id,
 * index, level, name, attributes, icon, statistic; optional point, vip_flag, skin, class_division,
 * score, fight_type, elementType, arena, requiredLevel, baseXp, fame, costSoftCurrency (a null
 * backing field means absent; the Specified flag follows the value); repeated specials_enable_ids.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"CharacterDesc")]
  public partial class CharacterDesc : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tag 1 is required, so user_id is written even when it is 0.
    /// </summary>
    private int _user_id;
    [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    /// <summary>
    /// IsRequired is false on this reference field, so protobuf-net skips it when it is null; a
    /// reader without tag 2 leaves user_name null rather than an empty string.
    /// </summary>
    private string _user_name;
    [ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name; }
      set { _user_name = value; }
    }

    /// <summary>
    /// Required varint. Like every required int in this class, 0 is serialized explicitly instead
    /// of being dropped.
    /// </summary>
    private int _character_id;
    [ProtoMember(3, IsRequired = true, Name=@"character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int character_id
    {
      get { return _character_id; }
      set { _character_id = value; }
    }

    /// <summary>
    /// Required at tag 4. Negative values are legal for the type but would cost 10 bytes on the
    /// wire under TwosComplement.
    /// </summary>
    private int _index;
    [ProtoMember(4, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    private int _level;
    [ProtoMember(5, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// name holds an int, not text. It is written as a required varint like the other numeric
    /// members.
    /// </summary>
    private int _name;
    [ProtoMember(6, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Nested message at tag 7, written only when non-null. A reader that finds no tag 7 leaves
    /// attributes null, so callers must allow for null.
    /// </summary>
    private CharacterAttributesData _attributes;
    [ProtoMember(7, IsRequired = false, Name=@"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterAttributesData attributes
    {
      get { return _attributes; }
      set { _attributes = value; }
    }

    /// <summary>
    /// Required varint at tag 8, written whether or not it is 0.
    /// </summary>
    private int _icon;
    [ProtoMember(8, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }

    /// <summary>
    /// Nested message at tag 9. It follows the same null-means-omitted rule as attributes.
    /// </summary>
    private StatisticData _statistic;
    [ProtoMember(9, IsRequired = false, Name=@"statistic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public StatisticData statistic
    {
      get { return _statistic; }
      set { _statistic = value; }
    }

    /// <summary>
    /// Repeated ints under tag 10 with no packed option, so each element goes out as its own tagged
    /// varint. The list is readonly and never null, and deserializing appends to whatever it
    /// already holds.
    /// </summary>
    private readonly List<int> _specials_enable_ids = new List<int>();
    [ProtoMember(10, Name=@"specials_enable_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> specials_enable_ids
    {
      get { return _specials_enable_ids; }
    }

    /// <summary>
    /// First of the optional members. A null backing field means point was not sent, while the
    /// getter reports 0, so only pointSpecified separates "absent" from "zero".
    /// </summary>
    private int? _point;
    [ProtoMember(11, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int point
    {
      get { return _point ?? default(int); }
      set { _point = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pointSpecified
    {
      get { return _point != null; }
      // Example: with _point null, pointSpecified = true stores 0 and the field becomes present;
      // pointSpecified = false then nulls it. Setting the flag to its current state changes
      // nothing.
      set { if (value == (_point == null)) _point = value ? this.point : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerializepoint and Resetpoint by name, so point reaches the wire
    /// only while it holds a value.
    /// </summary>
    private bool ShouldSerializepoint() { return pointSpecified; }
    private void Resetpoint() { pointSpecified = false; }

    /// <summary>
    /// vip_flag reads as 0 both when absent and when explicitly 0; vip_flagSpecified separates the
    /// two.
    /// </summary>
    private int? _vip_flag;
    [ProtoMember(12, IsRequired = false, Name=@"vip_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip_flag
    {
      get { return _vip_flag ?? default(int); }
      set { _vip_flag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vip_flagSpecified
    {
      get { return _vip_flag != null; }
      set { if (value == (_vip_flag == null)) _vip_flag = value ? this.vip_flag : (int?)null; }
    }
    private bool ShouldSerializevip_flag() { return vip_flagSpecified; }
    private void Resetvip_flag() { vip_flagSpecified = false; }

    /// <summary>
    /// Assigning skin, even 0, makes it present and serialized; only skinSpecified = false clears
    /// it.
    /// </summary>
    private int? _skin;
    [ProtoMember(13, IsRequired = false, Name=@"skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skin
    {
      get { return _skin ?? default(int); }
      set { _skin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skinSpecified
    {
      get { return _skin != null; }
      set { if (value == (_skin == null)) _skin = value ? this.skin : (int?)null; }
    }
    private bool ShouldSerializeskin() { return skinSpecified; }
    private void Resetskin() { skinSpecified = false; }

    /// <summary>
    /// Optional at tag 14, with the same null-means-absent rule and a getter fallback of 0.
    /// </summary>
    private int? _class_division;
    [ProtoMember(14, IsRequired = false, Name=@"class_division", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_class_division == null)) _class_division = value ? this.class_division : (int?)null; }
    }
    private bool ShouldSerializeclass_division() { return class_divisionSpecified; }
    private void Resetclass_division() { class_divisionSpecified = false; }

    /// <summary>
    /// Tag 16 follows tag 14, and tag 15 is not declared here. Any tag-15 field from the wire is
    /// therefore kept in extensionObject, not in a property.
    /// </summary>
    private int? _score;
    [ProtoMember(16, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score ?? default(int); }
      set { _score = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scoreSpecified
    {
      get { return _score != null; }
      set { if (value == (_score == null)) _score = value ? this.score : (int?)null; }
    }
    private bool ShouldSerializescore() { return scoreSpecified; }
    private void Resetscore() { scoreSpecified = false; }

    /// <summary>
    /// Optional at tag 17, with a fallback of 0 when absent.
    /// </summary>
    private int? _fight_type;
    [ProtoMember(17, IsRequired = false, Name=@"fight_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fight_type
    {
      get { return _fight_type ?? default(int); }
      set { _fight_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fight_typeSpecified
    {
      get { return _fight_type != null; }
      set { if (value == (_fight_type == null)) _fight_type = value ? this.fight_type : (int?)null; }
    }
    private bool ShouldSerializefight_type() { return fight_typeSpecified; }
    private void Resetfight_type() { fight_typeSpecified = false; }

    /// <summary>
    /// An enum at tag 18, written as a varint of its underlying value. Unlike the int members, its
    /// fallback is ElementType.ICE, so an absent elementType reads as ICE, and only
    /// elementTypeSpecified reveals that it was never sent.
    /// </summary>
    private ElementType? _elementType;
    [ProtoMember(18, IsRequired = false, Name=@"elementType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ElementType elementType
    {
      get { return _elementType ?? ElementType.ICE; }
      set { _elementType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool elementTypeSpecified
    {
      get { return _elementType != null; }
      // Setting elementTypeSpecified = true on a null field stores ElementType.ICE, the getter's
      // fallback, rather than any other enum member.
      set { if (value == (_elementType == null)) _elementType = value ? this.elementType : (ElementType?)null; }
    }
    private bool ShouldSerializeelementType() { return elementTypeSpecified; }
    private void ResetelementType() { elementTypeSpecified = false; }

    /// <summary>
    /// Optional at tag 19; it reads as 0 when absent.
    /// </summary>
    private int? _arena;
    [ProtoMember(19, IsRequired = false, Name=@"arena", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int arena
    {
      get { return _arena ?? default(int); }
      set { _arena = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool arenaSpecified
    {
      get { return _arena != null; }
      set { if (value == (_arena == null)) _arena = value ? this.arena : (int?)null; }
    }
    private bool ShouldSerializearena() { return arenaSpecified; }
    private void Resetarena() { arenaSpecified = false; }

    /// <summary>
    /// Optional at tag 20. A check against requiredLevel alone sees 0 when nothing was sent, so
    /// check requiredLevelSpecified first if absence matters.
    /// </summary>
    private int? _requiredLevel;
    [ProtoMember(20, IsRequired = false, Name=@"requiredLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int requiredLevel
    {
      get { return _requiredLevel ?? default(int); }
      set { _requiredLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool requiredLevelSpecified
    {
      get { return _requiredLevel != null; }
      set { if (value == (_requiredLevel == null)) _requiredLevel = value ? this.requiredLevel : (int?)null; }
    }
    private bool ShouldSerializerequiredLevel() { return requiredLevelSpecified; }
    private void ResetrequiredLevel() { requiredLevelSpecified = false; }

    /// <summary>
    /// Optional at tag 21, with a fallback of 0.
    /// </summary>
    private int? _baseXp;
    [ProtoMember(21, IsRequired = false, Name=@"baseXp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int baseXp
    {
      get { return _baseXp ?? default(int); }
      set { _baseXp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool baseXpSpecified
    {
      get { return _baseXp != null; }
      set { if (value == (_baseXp == null)) _baseXp = value ? this.baseXp : (int?)null; }
    }
    private bool ShouldSerializebaseXp() { return baseXpSpecified; }
    private void ResetbaseXp() { baseXpSpecified = false; }

    /// <summary>
    /// Optional at tag 22, with a fallback of 0.
    /// </summary>
    private int? _fame;
    [ProtoMember(22, IsRequired = false, Name=@"fame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fame
    {
      get { return _fame ?? default(int); }
      set { _fame = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fameSpecified
    {
      get { return _fame != null; }
      set { if (value == (_fame == null)) _fame = value ? this.fame : (int?)null; }
    }
    private bool ShouldSerializefame() { return fameSpecified; }
    private void Resetfame() { fameSpecified = false; }

    /// <summary>
    /// Optional at tag 23, the highest tag in this contract.
    /// </summary>
    private int? _costSoftCurrency;
    [ProtoMember(23, IsRequired = false, Name=@"costSoftCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int costSoftCurrency
    {
      get { return _costSoftCurrency ?? default(int); }
      set { _costSoftCurrency = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool costSoftCurrencySpecified
    {
      get { return _costSoftCurrency != null; }
      // As with the other optional members, turning the flag on for an absent value records 0, and
      // turning it off discards any held value.
      set { if (value == (_costSoftCurrency == null)) _costSoftCurrency = value ? this.costSoftCurrency : (int?)null; }
    }
    private bool ShouldSerializecostSoftCurrency() { return costSoftCurrencySpecified; }
    private void ResetcostSoftCurrency() { costSoftCurrencySpecified = false; }

    /// <summary>
    /// Keeps fields with undeclared tags, including tag 15, so a read-modify-write cycle does not
    /// drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
