/*
 * Defines protobuf-net message contracts for saved character state: an integer paired with a byte
 * payload, a set of character attribute values, and a character record. The record nests the
 * attributes plus statistics, limit, leaderboard, buff and skill-tree messages. Each property's
 * ProtoMember tag number, not its name, identifies it on the wire, so tags must stay fixed once
 * data exists. Required members are always written. Optional scalars keep a nullable backing field
 * with a Specified flag and private ShouldSerialize and Reset methods, which protobuf-net finds by
 * naming convention, so a stored zero can be told apart from an absent value. Every class keeps an
 * extension object so that unknown tags survive a read and a rewrite.
 */
namespace com.belnera.smash.proto {
  /// <summary>
  /// Pairs an integer version with an opaque byte array. Both members are required, so version is
  /// written even when it is 0, and nothing here interprets the bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VersionedData")]
  public class VersionedData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// These are plain fields rather than nullable ones because both members are required, so there
    /// is no absent state to track.
    /// </summary>
    private int _version;
    private byte[] _data;
    /// <summary>
    /// TwosComplement writes the value as a plain varint. A small non-negative version takes one
    /// byte, but a negative version is sign-extended and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int version {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// Default format for byte[] writes a length prefix and then the raw bytes. The getter and
    /// setter pass the array by reference, so changing its contents after assignment changes what
    /// is serialized.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] data {
      get { return _data; }
      set { _data = value; }
    }    
    /// <summary>
    /// Holds fields whose tags this contract does not declare. They are captured during
    /// deserialization and written back on serialization, so data with extra tags passes through
    /// this class without loss.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this explicit interface method. The shared helper creates the store in
    /// place only when createIfMissing is true; otherwise the store can stay null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Character attribute values: three required ints (tags 1 to 3), five optional ints (tags 4 to
  /// 8) and eight optional floats (tags 9 to 16), numbered in declaration order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharacterAttributesData")]
  public class CharacterAttributesData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// These three back required members, so they are written on every save, even when zero.
    /// </summary>
    private int _OBSOLETE_strength;
    private int _OBSOLETE_defense;
    private int _OBSOLETE_agility;
    /// <summary>
    /// Each nullable field starts null, meaning not present. The public getter hides this by
    /// returning 0, so presence must be read from the matching Specified property.
    /// </summary>
    private int? _r_bashing = null;
    private int? _r_burning = null;
    private int? _r_caustic = null;
    private int? _r_frost = null;
    private int? _r_shock = null;
    private float? _strength_f = null;
    private float? _defense_f = null;
    private float? _agility_f = null;
    private float? _dIce = null;
    private float? _dShock = null;
    private float? _dToxin = null;
    private float? _dFire = null;
    private float? _baseHp = null;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Required, so a freshly constructed instance still emits tag 1 with value 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OBSOLETE_strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OBSOLETE_strength {
      get { return _OBSOLETE_strength; }
      set { _OBSOLETE_strength = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"OBSOLETE_defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OBSOLETE_defense {
      get { return _OBSOLETE_defense; }
      set { _OBSOLETE_defense = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"OBSOLETE_agility", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OBSOLETE_agility {
      get { return _OBSOLETE_agility; }
      set { _OBSOLETE_agility = value; }
    }
    /// <summary>
    /// Optional. ShouldSerializer_bashing below, named ShouldSerialize plus this property's name,
    /// makes protobuf-net write tag 4 only when a value is present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"r_bashing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int r_bashing {
      // An unset value reads as 0. Example: on a new instance, r_bashing is 0 and
      // r_bashingSpecified is false; after r_bashing = 0, the getter still gives 0, but Specified
      // is true and tag 4 is written.
      get { return _r_bashing ?? default(int); }
      set { _r_bashing = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this flag out of XML output and designer property lists;
    /// the flag only mirrors whether the backing field is null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool r_bashingSpecified {
      get { return _r_bashing != null; }
      // Acts only when the requested state differs from the current one. Setting true on an unset
      // field stores the getter's default, so the field becomes present with 0. Setting false
      // clears the field to null and discards its value. Requesting the state it already has
      // changes nothing, so an existing value survives Specified = true.
      set { if (value == (_r_bashing == null)) _r_bashing = value ? this.r_bashing : (int?)null; }
    }
    /// <summary>
    /// Private, but found by protobuf-net through its name; the pairing depends on this name being
    /// exactly ShouldSerialize or Reset followed by the property name.
    /// </summary>
    private bool ShouldSerializer_bashing() { return r_bashingSpecified; }
    /// <summary>
    /// Clears the value to absent through the Specified setter instead of writing the field
    /// directly.
    /// </summary>
    private void Resetr_bashing() { r_bashingSpecified = false; }
    
    /// <summary>
    /// Same optional-int pattern as r_bashing, on tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"r_burning", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int r_burning {
      get { return _r_burning ?? default(int); }
      set { _r_burning = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool r_burningSpecified {
      get { return _r_burning != null; }
      // Example of the guard: after r_burning = 7 and then r_burningSpecified = false, the field
      // is null and r_burning reads 0.
      set { if (value == (_r_burning == null)) _r_burning = value ? this.r_burning : (int?)null; }
    }
    private bool ShouldSerializer_burning() { return r_burningSpecified; }
    private void Resetr_burning() { r_burningSpecified = false; }
    
    /// <summary>
    /// Tag 6, an optional varint int.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"r_caustic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int r_caustic {
      get { return _r_caustic ?? default(int); }
      set { _r_caustic = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool r_causticSpecified {
      get { return _r_caustic != null; }
      set { if (value == (_r_caustic == null)) _r_caustic = value ? this.r_caustic : (int?)null; }
    }
    private bool ShouldSerializer_caustic() { return r_causticSpecified; }
    private void Resetr_caustic() { r_causticSpecified = false; }
    
    /// <summary>
    /// Tag 7, an optional varint int; a negative value here is encoded in ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"r_frost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int r_frost {
      get { return _r_frost ?? default(int); }
      set { _r_frost = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool r_frostSpecified {
      get { return _r_frost != null; }
      set { if (value == (_r_frost == null)) _r_frost = value ? this.r_frost : (int?)null; }
    }
    private bool ShouldSerializer_frost() { return r_frostSpecified; }
    private void Resetr_frost() { r_frostSpecified = false; }
    
    /// <summary>
    /// Tag 8, the last optional integer member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"r_shock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int r_shock {
      get { return _r_shock ?? default(int); }
      set { _r_shock = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool r_shockSpecified {
      get { return _r_shock != null; }
      set { if (value == (_r_shock == null)) _r_shock = value ? this.r_shock : (int?)null; }
    }
    private bool ShouldSerializer_shock() { return r_shockSpecified; }
    private void Resetr_shock() { r_shockSpecified = false; }
    
    /// <summary>
    /// From here on, optional floats use FixedSize, so each present value costs a 4-byte
    /// little-endian IEEE single plus its key, whatever its magnitude.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"strength_f", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float strength_f {
      // An unset value reads as 0f, the same as an explicit 0f, so callers must check
      // strength_fSpecified to tell them apart.
      get { return _strength_f ?? default(float); }
      set { _strength_f = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strength_fSpecified {
      get { return _strength_f != null; }
      // Setting strength_fSpecified = true on an unset field makes it present with 0f, so tag 9 is
      // then written.
      set { if (value == (_strength_f == null)) _strength_f = value ? this.strength_f : (float?)null; }
    }
    private bool ShouldSerializestrength_f() { return strength_fSpecified; }
    private void Resetstrength_f() { strength_fSpecified = false; }
    
    /// <summary>
    /// Tag 10, with the same optional float pattern.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"defense_f", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float defense_f {
      get { return _defense_f ?? default(float); }
      set { _defense_f = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool defense_fSpecified {
      get { return _defense_f != null; }
      set { if (value == (_defense_f == null)) _defense_f = value ? this.defense_f : (float?)null; }
    }
    private bool ShouldSerializedefense_f() { return defense_fSpecified; }
    private void Resetdefense_f() { defense_fSpecified = false; }
    
    /// <summary>
    /// Tag 11, written only when agility_fSpecified is true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"agility_f", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float agility_f {
      get { return _agility_f ?? default(float); }
      set { _agility_f = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool agility_fSpecified {
      get { return _agility_f != null; }
      set { if (value == (_agility_f == null)) _agility_f = value ? this.agility_f : (float?)null; }
    }
    private bool ShouldSerializeagility_f() { return agility_fSpecified; }
    private void Resetagility_f() { agility_fSpecified = false; }
    
    /// <summary>
    /// Tags 12 to 15 are four independent optional floats. Each is written only when its own
    /// Specified flag is true, so any subset may be present in a payload.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"dIce", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float dIce {
      get { return _dIce ?? default(float); }
      set { _dIce = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dIceSpecified {
      get { return _dIce != null; }
      set { if (value == (_dIce == null)) _dIce = value ? this.dIce : (float?)null; }
    }
    private bool ShouldSerializedIce() { return dIceSpecified; }
    private void ResetdIce() { dIceSpecified = false; }
    
    /// <summary>
    /// Tag 13; its key, (13 &lt;&lt; 3) | 5 = 109, still fits in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"dShock", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float dShock {
      get { return _dShock ?? default(float); }
      set { _dShock = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dShockSpecified {
      get { return _dShock != null; }
      set { if (value == (_dShock == null)) _dShock = value ? this.dShock : (float?)null; }
    }
    private bool ShouldSerializedShock() { return dShockSpecified; }
    private void ResetdShock() { dShockSpecified = false; }
    
    /// <summary>
    /// Tag 14, following the same nullable float pattern.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"dToxin", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float dToxin {
      get { return _dToxin ?? default(float); }
      set { _dToxin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dToxinSpecified {
      get { return _dToxin != null; }
      set { if (value == (_dToxin == null)) _dToxin = value ? this.dToxin : (float?)null; }
    }
    private bool ShouldSerializedToxin() { return dToxinSpecified; }
    private void ResetdToxin() { dToxinSpecified = false; }
    
    /// <summary>
    /// Tag 15 is the highest tag whose key fits in one byte: (15 &lt;&lt; 3) | 5 = 125.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"dFire", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float dFire {
      get { return _dFire ?? default(float); }
      set { _dFire = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dFireSpecified {
      get { return _dFire != null; }
      set { if (value == (_dFire == null)) _dFire = value ? this.dFire : (float?)null; }
    }
    private bool ShouldSerializedFire() { return dFireSpecified; }
    private void ResetdFire() { dFireSpecified = false; }
    
    /// <summary>
    /// Tag 16's key is (16 &lt;&lt; 3) | 5 = 133. That is above 127, so baseHp takes a two-byte
    /// key, one byte more than tags 1 to 15.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"baseHp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float baseHp {
      get { return _baseHp ?? default(float); }
      set { _baseHp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool baseHpSpecified {
      get { return _baseHp != null; }
      // An unset baseHp reads as 0f, so a caller that needs to know whether a value was stored
      // must check baseHpSpecified.
      set { if (value == (_baseHp == null)) _baseHp = value ? this.baseHp : (float?)null; }
    }
    private bool ShouldSerializebaseHp() { return baseHpSpecified; }
    private void ResetbaseHp() { baseHpSpecified = false; }
    
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference,
    /// not as a public member of the class.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  /// <summary>
  /// Character record with required identity and progress ints, three required nested messages,
  /// optional ints, repeated int and string lists, optional nested messages and an optional enum.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharacterData")]
  public class CharacterData : global::ProtoBuf.IExtensible {
    private int _index;
    private int _level;
    /// <summary>
    /// name is an int, not a string, and is written as a varint like the other required numbers.
    /// </summary>
    private int _name;
    private int _exp;
    /// <summary>
    /// Nested messages are held by reference and written as length-delimited submessages; their
    /// members follow their own classes' rules.
    /// </summary>
    private CharacterAttributesData _attributes;
    private StatisticData _statistic;
    private CharacterLimitationData _limit;
    private int _hp_value;
    private int _character_id;
    private int? _rank_s_count = null;
    private int? _skin = null;
    private int? _class_division = null;
    /// <summary>
    /// This field has no initializer, but a nullable field starts null anyway, so
    /// current_win_streak begins absent like the others.
    /// </summary>
    private int? _current_win_streak;
    /// <summary>
    /// Lists are readonly and have no setters. Deserialization adds items to the existing list, so
    /// reading into an instance that already holds items appends rather than replaces.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _guardian_career = new global::System.Collections.Generic.List<int>();
    private readonly global::System.Collections.Generic.List<string> _extra_buffs = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Reference members start null, and a null member is left out when writing.
    /// </summary>
    private AniformLeaderboardData _leaderBoardInfo = null;
    private BuffsData _buff = null;
    private readonly global::System.Collections.Generic.List<int> _bossFight = new global::System.Collections.Generic.List<int>();
    private readonly global::System.Collections.Generic.List<int> _tournamentFight = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Tag numbers in this class are not contiguous: 4, 9, 10, 12 to 21 and 31 to 36 are unused. A
    /// new member must take a number not listed here so that existing saves still read correctly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index {
      get { return _index; }
      set { _index = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int name {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp {
      get { return _exp; }
      set { _exp = value; }
    }
    /// <summary>
    /// The setter stores the reference, so later changes to the assigned object show up when this
    /// record is serialized.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterAttributesData attributes {
      get { return _attributes; }
      set { _attributes = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"statistic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public StatisticData statistic {
      get { return _statistic; }
      set { _statistic = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterLimitationData limit {
      get { return _limit; }
      set { _limit = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"hp_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hp_value {
      get { return _hp_value; }
      set { _hp_value = value; }
    }
    /// <summary>
    /// character_id is on tag 22, separate from index on tag 1; both are required and written even
    /// when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int character_id {
      get { return _character_id; }
      set { _character_id = value; }
    }
    /// <summary>
    /// Optional ints from tag 23 onward follow the same nullable pattern as
    /// CharacterAttributesData: an unset value reads as 0, and only a present value is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"rank_s_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank_s_count {
      get { return _rank_s_count ?? default(int); }
      set { _rank_s_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rank_s_countSpecified {
      get { return _rank_s_count != null; }
      // Example: on a new instance, rank_s_countSpecified = true makes the count present with 0,
      // so tag 23 is written with value 0.
      set { if (value == (_rank_s_count == null)) _rank_s_count = value ? this.rank_s_count : (int?)null; }
    }
    private bool ShouldSerializerank_s_count() { return rank_s_countSpecified; }
    private void Resetrank_s_count() { rank_s_countSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skin {
      get { return _skin ?? default(int); }
      set { _skin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skinSpecified {
      get { return _skin != null; }
      set { if (value == (_skin == null)) _skin = value ? this.skin : (int?)null; }
    }
    private bool ShouldSerializeskin() { return skinSpecified; }
    private void Resetskin() { skinSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"class_division", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int class_division {
      get { return _class_division ?? default(int); }
      set { _class_division = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool class_divisionSpecified {
      get { return _class_division != null; }
      set { if (value == (_class_division == null)) _class_division = value ? this.class_division : (int?)null; }
    }
    private bool ShouldSerializeclass_division() { return class_divisionSpecified; }
    private void Resetclass_division() { class_divisionSpecified = false; }
    
    /// <summary>
    /// An unpacked repeated field: each element gets its own tag-26 varint entry, so a list of
    /// three ints emits three keys. An empty list writes nothing and reads back empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(26, Name=@"guardian_career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> guardian_career {
      get { return _guardian_career; }
    }
  
    /// <summary>
    /// Each string is written as its own length-prefixed UTF-8 entry under tag 27, and the order of
    /// the list is kept.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, Name=@"extra_buffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> extra_buffs {
      get { return _extra_buffs; }
    }
  
    /// <summary>
    /// With IsRequired false and DefaultValue(null), a null reference is omitted, and an absent tag
    /// leaves the property null after reading.
    /// </summary>
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"leaderBoardInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AniformLeaderboardData leaderBoardInfo {
      get { return _leaderBoardInfo; }
      set { _leaderBoardInfo = value; }
    }
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"current_win_streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int current_win_streak {
      get { return _current_win_streak ?? default(int); }
      set { _current_win_streak = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool current_win_streakSpecified {
      get { return _current_win_streak != null; }
      // Same state-change guard: setting false discards a stored streak, and setting true on an
      // absent streak makes it present as 0.
      set { if (value == (_current_win_streak == null)) _current_win_streak = value ? this.current_win_streak : (int?)null; }
    }
    private bool ShouldSerializecurrent_win_streak() { return current_win_streakSpecified; }
    private void Resetcurrent_win_streak() { current_win_streakSpecified = false; }
    
    /// <summary>
    /// Optional nested message on tag 30; null means absent, as with leaderBoardInfo.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BuffsData buff {
      get { return _buff; }
      set { _buff = value; }
    }
    /// <summary>
    /// bossFight (tag 37) and tournamentFight (tag 38) are unpacked repeated varints, like
    /// guardian_career, and are appended to on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(37, Name=@"bossFight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> bossFight {
      get { return _bossFight; }
    }
  
    [global::ProtoBuf.ProtoMember(38, Name=@"tournamentFight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> tournamentFight {
      get { return _tournamentFight; }
    }
  
    /// <summary>
    /// Backing fields from here on sit next to their properties. Field order has no effect on the
    /// wire; only the tag numbers do.
    /// </summary>
    private ElementType? _elementType = null;
    /// <summary>
    /// The enum is written as a varint of its underlying integer value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"elementType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ElementType elementType {
      // An unset elementType reads as the enum's zero value, the same as a stored zero, so
      // elementTypeSpecified is the only way to tell them apart.
      get { return _elementType ?? default(ElementType); }
      set { _elementType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool elementTypeSpecified {
      get { return _elementType != null; }
      set { if (value == (_elementType == null)) _elementType = value ? this.elementType : (ElementType?)null; }
    }
    private bool ShouldSerializeelementType() { return elementTypeSpecified; }
    private void ResetelementType() { elementTypeSpecified = false; }
    
    private int? _arena = null;
    /// <summary>
    /// Tag 40, an optional int using the same Specified, ShouldSerialize and Reset convention.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"arena", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int arena {
      get { return _arena ?? default(int); }
      set { _arena = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool arenaSpecified {
      get { return _arena != null; }
      set { if (value == (_arena == null)) _arena = value ? this.arena : (int?)null; }
    }
    private bool ShouldSerializearena() { return arenaSpecified; }
    private void Resetarena() { arenaSpecified = false; }
    
    private SkillTreeData _skillTreeData = null;
    /// <summary>
    /// Optional nested message on tag 41; null is omitted on write and left null on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"skillTreeData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SkillTreeData skillTreeData {
      get { return _skillTreeData; }
      set { _skillTreeData = value; }
    }
    /// <summary>
    /// Holds unknown tags for this record, so data written with more members than this contract
    /// declares survives a read and a rewrite.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
}
