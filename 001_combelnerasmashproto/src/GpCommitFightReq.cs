/*
 * Field layout as EldaNor reads and writes it: always-present defender_character_id, attacker_id,
 * attacker_character_id, result, hp_value, starting_hp_value, damage_dealt, damage_received,
 * fightRecordInfo, difficulty, perfectDefenceCount, successDefenceCount, allDefenceCount,
 * comboCount, regularAttackCount, bonusAttackCount, scrapAttackCount; optional friend_open_id,
 * fight_time, total_hp_value, sid, attacker_starting_hp_value, playerBeHitBySpecialCount,
 * releaseSpecialCount, fightWithController, tutorial, fight_type, classDivision (a null backing
 * field means absent; the Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpCommitFightReq")]
  public partial class GpCommitFightReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tags 1 to 8 are required, so every field through damage_received is written even at 0; a
    /// message missing one leaves that field at 0.
    /// </summary>
    private int _defender_character_id;
    [ProtoMember(1, IsRequired = true, Name=@"defender_character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defender_character_id
    {
      get { return _defender_character_id; }
      set { _defender_character_id = value; }
    }

    /// <summary>
    /// attacker_id and attacker_character_id are separate ints; nothing here checks them against
    /// each other or against defender_character_id.
    /// </summary>
    private int _attacker_id;
    [ProtoMember(2, IsRequired = true, Name=@"attacker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attacker_id
    {
      get { return _attacker_id; }
      set { _attacker_id = value; }
    }

    private int _attacker_character_id;
    [ProtoMember(3, IsRequired = true, Name=@"attacker_character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attacker_character_id
    {
      get { return _attacker_character_id; }
      set { _attacker_character_id = value; }
    }

    /// <summary>
    /// result is required, so even the enum's zero value is written; on read a missing tag 4 leaves
    /// default(FightResultType).
    /// </summary>
    private FightResultType _result;
    [ProtoMember(4, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public FightResultType result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// hp_value and starting_hp_value are sent as given; nothing here keeps hp_value at or below
    /// starting_hp_value or derives one from damage taken.
    /// </summary>
    private int _hp_value;
    [ProtoMember(5, IsRequired = true, Name=@"hp_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hp_value
    {
      get { return _hp_value; }
      set { _hp_value = value; }
    }

    /// <summary>
    /// A negative starting_hp_value is accepted and would take ten bytes as a TwosComplement
    /// varint.
    /// </summary>
    private int _starting_hp_value;
    [ProtoMember(6, IsRequired = true, Name=@"starting_hp_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int starting_hp_value
    {
      get { return _starting_hp_value; }
      set { _starting_hp_value = value; }
    }

    /// <summary>
    /// damage_dealt and damage_received are independent of the HP fields: a request with
    /// starting_hp_value 1000, hp_value 400 and damage_received 0 is serialized exactly as built.
    /// </summary>
    private int _damage_dealt;
    [ProtoMember(7, IsRequired = true, Name=@"damage_dealt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int damage_dealt
    {
      get { return _damage_dealt; }
      set { _damage_dealt = value; }
    }

    private int _damage_received;
    [ProtoMember(8, IsRequired = true, Name=@"damage_received", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int damage_received
    {
      get { return _damage_received; }
      set { _damage_received = value; }
    }

    /// <summary>
    /// Optional string: the getter turns null into "", so use friend_open_idSpecified to tell an
    /// unsent id from an empty one. Assigning "" makes it present and writes a zero-length string
    /// on tag 9.
    /// </summary>
    private string _friend_open_id;
    [ProtoMember(9, IsRequired = false, Name=@"friend_open_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string friend_open_id
    {
      get { return _friend_open_id ?? ""; }
      set { _friend_open_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friend_open_idSpecified
    {
      get { return _friend_open_id != null; }
      // Only changes state when asked to flip it: setting true while null stores "", setting false
      // while present drops the id, and setting the current state does nothing.
      set { if (value == (_friend_open_id == null)) _friend_open_id = value ? this.friend_open_id : null; }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention and leaves tag 9 out while it returns false.
    /// </summary>
    private bool ShouldSerializefriend_open_id() { return friend_open_idSpecified; }
    private void Resetfriend_open_id() { friend_open_idSpecified = false; }

    /// <summary>
    /// Null means no fight time was sent and the getter reads 0; fight_timeSpecified separates that
    /// from a real 0.
    /// </summary>
    private int? _fight_time;
    [ProtoMember(10, IsRequired = false, Name=@"fight_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fight_time
    {
      get { return _fight_time ?? default(int); }
      set { _fight_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fight_timeSpecified
    {
      get { return _fight_time != null; }
      set { if (value == (_fight_time == null)) _fight_time = value ? this.fight_time : (int?)null; }
    }
    private bool ShouldSerializefight_time() { return fight_timeSpecified; }
    private void Resetfight_time() { fight_timeSpecified = false; }

    /// <summary>
    /// total_hp_value is optional whereas hp_value is required, so code reading it must check
    /// total_hp_valueSpecified before trusting a 0.
    /// </summary>
    private int? _total_hp_value;
    [ProtoMember(11, IsRequired = false, Name=@"total_hp_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int total_hp_value
    {
      get { return _total_hp_value ?? default(int); }
      set { _total_hp_value = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool total_hp_valueSpecified
    {
      get { return _total_hp_value != null; }
      // Setting total_hp_valueSpecified to false while present discards the stored value; setting
      // it back to true afterwards yields 0, not the old value.
      set { if (value == (_total_hp_value == null)) _total_hp_value = value ? this.total_hp_value : (int?)null; }
    }
    private bool ShouldSerializetotal_hp_value() { return total_hp_valueSpecified; }
    private void Resettotal_hp_value() { total_hp_valueSpecified = false; }

    /// <summary>
    /// sid follows the same optional-int rules: absent reads 0, and assigning any value, even 0,
    /// marks it present on tag 12.
    /// </summary>
    private int? _sid;
    [ProtoMember(12, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sid
    {
      get { return _sid ?? default(int); }
      set { _sid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sidSpecified
    {
      get { return _sid != null; }
      set { if (value == (_sid == null)) _sid = value ? this.sid : (int?)null; }
    }
    private bool ShouldSerializesid() { return sidSpecified; }
    private void Resetsid() { sidSpecified = false; }

    /// <summary>
    /// Optional, unlike the required starting_hp_value on tag 6; while
    /// attacker_starting_hp_valueSpecified is false, tag 13 is not written.
    /// </summary>
    private int? _attacker_starting_hp_value;
    [ProtoMember(13, IsRequired = false, Name=@"attacker_starting_hp_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attacker_starting_hp_value
    {
      get { return _attacker_starting_hp_value ?? default(int); }
      set { _attacker_starting_hp_value = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool attacker_starting_hp_valueSpecified
    {
      get { return _attacker_starting_hp_value != null; }
      set { if (value == (_attacker_starting_hp_value == null)) _attacker_starting_hp_value = value ? this.attacker_starting_hp_value : (int?)null; }
    }
    private bool ShouldSerializeattacker_starting_hp_value() { return attacker_starting_hp_valueSpecified; }
    private void Resetattacker_starting_hp_value() { attacker_starting_hp_valueSpecified = false; }

    /// <summary>
    /// These two counts are optional and separate from fightRecordInfo.specials; nothing here ties
    /// them to the per-special count values there.
    /// </summary>
    private int? _playerBeHitBySpecialCount;
    [ProtoMember(14, IsRequired = false, Name=@"playerBeHitBySpecialCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int playerBeHitBySpecialCount
    {
      get { return _playerBeHitBySpecialCount ?? default(int); }
      set { _playerBeHitBySpecialCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool playerBeHitBySpecialCountSpecified
    {
      get { return _playerBeHitBySpecialCount != null; }
      // Setting the flag to true while absent stores 0, so playerBeHitBySpecialCount goes out as
      // an explicit 0 on tag 14.
      set { if (value == (_playerBeHitBySpecialCount == null)) _playerBeHitBySpecialCount = value ? this.playerBeHitBySpecialCount : (int?)null; }
    }
    private bool ShouldSerializeplayerBeHitBySpecialCount() { return playerBeHitBySpecialCountSpecified; }
    private void ResetplayerBeHitBySpecialCount() { playerBeHitBySpecialCountSpecified = false; }

    /// <summary>
    /// releaseSpecialCount on tag 15 reads 0 when absent; assigning 0 still marks it present and
    /// writes it.
    /// </summary>
    private int? _releaseSpecialCount;
    [ProtoMember(15, IsRequired = false, Name=@"releaseSpecialCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int releaseSpecialCount
    {
      get { return _releaseSpecialCount ?? default(int); }
      set { _releaseSpecialCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool releaseSpecialCountSpecified
    {
      get { return _releaseSpecialCount != null; }
      set { if (value == (_releaseSpecialCount == null)) _releaseSpecialCount = value ? this.releaseSpecialCount : (int?)null; }
    }
    private bool ShouldSerializereleaseSpecialCount() { return releaseSpecialCountSpecified; }
    private void ResetreleaseSpecialCount() { releaseSpecialCountSpecified = false; }

    /// <summary>
    /// A nullable bool gives three states: absent, false and true. The getter folds absent into
    /// false, so only fightWithControllerSpecified tells them apart.
    /// </summary>
    private bool? _fightWithController;
    [ProtoMember(16, IsRequired = false, Name=@"fightWithController", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool fightWithController
    {
      get { return _fightWithController ?? default(bool); }
      set { _fightWithController = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fightWithControllerSpecified
    {
      get { return _fightWithController != null; }
      // Setting fightWithControllerSpecified to true while absent stores false and so writes an
      // explicit false on tag 16; setting it false while present removes the value.
      set { if (value == (_fightWithController == null)) _fightWithController = value ? this.fightWithController : (bool?)null; }
    }
    private bool ShouldSerializefightWithController() { return fightWithControllerSpecified; }
    private void ResetfightWithController() { fightWithControllerSpecified = false; }

    /// <summary>
    /// tutorial has the same three states on tag 17; reading tutorial alone treats absent as false.
    /// </summary>
    private bool? _tutorial;
    [ProtoMember(17, IsRequired = false, Name=@"tutorial", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool tutorial
    {
      get { return _tutorial ?? default(bool); }
      set { _tutorial = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tutorialSpecified
    {
      get { return _tutorial != null; }
      set { if (value == (_tutorial == null)) _tutorial = value ? this.tutorial : (bool?)null; }
    }
    private bool ShouldSerializetutorial() { return tutorialSpecified; }
    private void Resettutorial() { tutorialSpecified = false; }

    /// <summary>
    /// Not marked required and with no Specified flag: a null record is skipped on write and stays
    /// null when tag 18 is missing, so check it before reading combos, specials or defend.
    /// </summary>
    private FightRecordInfo _fightRecordInfo;
    [ProtoMember(18, IsRequired = false, Name=@"fightRecordInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public FightRecordInfo fightRecordInfo
    {
      get { return _fightRecordInfo; }
      set { _fightRecordInfo = value; }
    }

    /// <summary>
    /// fight_type is a plain int, not an enum, and optional; absent reads as 0, just as an explicit
    /// 0 would.
    /// </summary>
    private int? _fight_type;
    [ProtoMember(19, IsRequired = false, Name=@"fight_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// classDivision follows the same rules on tag 20; classDivisionSpecified is the only way to
    /// tell absent from 0.
    /// </summary>
    private int? _classDivision;
    [ProtoMember(20, IsRequired = false, Name=@"classDivision", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int classDivision
    {
      get { return _classDivision ?? default(int); }
      set { _classDivision = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool classDivisionSpecified
    {
      get { return _classDivision != null; }
      set { if (value == (_classDivision == null)) _classDivision = value ? this.classDivision : (int?)null; }
    }
    private bool ShouldSerializeclassDivision() { return classDivisionSpecified; }
    private void ResetclassDivision() { classDivisionSpecified = false; }

    /// <summary>
    /// Required again from tag 21 on, although declared after the optional fields; difficulty and
    /// every field below it are written on every serialization, even at 0.
    /// </summary>
    private int _difficulty;
    [ProtoMember(21, IsRequired = true, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }

    /// <summary>
    /// The three defence counts are independent: nothing here keeps perfectDefenceCount within
    /// successDefenceCount or either within allDefenceCount.
    /// </summary>
    private int _perfectDefenceCount;
    [ProtoMember(22, IsRequired = true, Name=@"perfectDefenceCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int perfectDefenceCount
    {
      get { return _perfectDefenceCount; }
      set { _perfectDefenceCount = value; }
    }

    private int _successDefenceCount;
    [ProtoMember(23, IsRequired = true, Name=@"successDefenceCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int successDefenceCount
    {
      get { return _successDefenceCount; }
      set { _successDefenceCount = value; }
    }

    /// <summary>
    /// For example, allDefenceCount 0 with successDefenceCount 3 is still written exactly as given.
    /// </summary>
    private int _allDefenceCount;
    [ProtoMember(24, IsRequired = true, Name=@"allDefenceCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int allDefenceCount
    {
      get { return _allDefenceCount; }
      set { _allDefenceCount = value; }
    }

    /// <summary>
    /// comboCount is sent as given and is not derived from fightRecordInfo.combos, which may be
    /// null or hold a different number of entries.
    /// </summary>
    private int _comboCount;
    [ProtoMember(25, IsRequired = true, Name=@"comboCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int comboCount
    {
      get { return _comboCount; }
      set { _comboCount = value; }
    }

    /// <summary>
    /// The attack counts on tags 26 to 28 are separate required ints with no total enforced between
    /// them; each costs three bytes even at 0, since tags above 15 need a two-byte key.
    /// </summary>
    private int _regularAttackCount;
    [ProtoMember(26, IsRequired = true, Name=@"regularAttackCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int regularAttackCount
    {
      get { return _regularAttackCount; }
      set { _regularAttackCount = value; }
    }

    private int _bonusAttackCount;
    [ProtoMember(27, IsRequired = true, Name=@"bonusAttackCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bonusAttackCount
    {
      get { return _bonusAttackCount; }
      set { _bonusAttackCount = value; }
    }

    private int _scrapAttackCount;
    [ProtoMember(28, IsRequired = true, Name=@"scrapAttackCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int scrapAttackCount
    {
      get { return _scrapAttackCount; }
      set { _scrapAttackCount = value; }
    }

    /// <summary>
    /// Collects fields with unknown tags while reading and writes them back, so a read-then-write
    /// pass keeps data this class does not model.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
