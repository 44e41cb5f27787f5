/*
 * Field layout as EldaNor reads and writes it: always-present updated_user_data,
 * character_exp_achieve, original_character_attr, user_exp_achieve, rank, friendCharacterDesc;
 * optional discarded_item_count, score, friendOpenId, result, attacker_id, fightType (a null
 * backing field means absent; the Specified flag follows the value); repeated character_exts,
 * rewards.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpCommitFightRsp")]
  public partial class GpCommitFightRsp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Message-typed member with IsRequired false. protobuf-net skips it when the reference is
    /// null, and a payload without field 1 decodes to null, so readers must null-check before use.
    /// </summary>
    private UserData _updated_user_data;
    [ProtoMember(1, IsRequired = false, Name=@"updated_user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserData updated_user_data
    {
      get { return _updated_user_data; }
      set { _updated_user_data = value; }
    }

    private int _character_exp_achieve;
    /// <summary>
    /// IsRequired true makes protobuf-net write field 2 on every serialization, including a value
    /// of 0. TwosComplement is the plain varint form, so any negative value takes ten bytes on the
    /// wire.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"character_exp_achieve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int character_exp_achieve
    {
      get { return _character_exp_achieve; }
      set { _character_exp_achieve = value; }
    }

    /// <summary>
    /// Same null rule as updated_user_data: a null reference is not written as field 3.
    /// </summary>
    private CharacterAttributesData _original_character_attr;
    [ProtoMember(3, IsRequired = false, Name=@"original_character_attr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterAttributesData original_character_attr
    {
      get { return _original_character_attr; }
      set { _original_character_attr = value; }
    }

    /// <summary>
    /// Readonly and created with the object, so the list is never null and has no setter.
    /// protobuf-net fills it by adding each decoded entry, so deserializing into an instance that
    /// already holds entries appends rather than replaces.
    /// </summary>
    private readonly List<CharacterExtInfo> _character_exts = new List<CharacterExtInfo>();
    [ProtoMember(5, Name=@"character_exts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<CharacterExtInfo> character_exts
    {
      get { return _character_exts; }
    }

    /// <summary>
    /// Repeated field 6 follows the same append-on-read rule as character_exts, and an empty list
    /// writes nothing.
    /// </summary>
    private readonly List<Reward> _rewards = new List<Reward>();
    [ProtoMember(6, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Reward> rewards
    {
      get { return _rewards; }
    }

    private int _user_exp_achieve;
    /// <summary>
    /// Required like character_exp_achieve, so it is always written, 0 included.
    /// </summary>
    [ProtoMember(7, IsRequired = true, Name=@"user_exp_achieve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int user_exp_achieve
    {
      get { return _user_exp_achieve; }
      set { _user_exp_achieve = value; }
    }

    private int _rank;
    /// <summary>
    /// Required field 8, so a rank of 0 is still emitted.
    /// </summary>
    [ProtoMember(8, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    /// <summary>
    /// Null marks field 9 absent. The getter folds null to 0, so reading the property alone cannot
    /// tell absent from a real 0; check discarded_item_countSpecified for that. Any assignment
    /// through the setter, 0 included, makes the field present.
    /// </summary>
    private int? _discarded_item_count;
    [ProtoMember(9, IsRequired = false, Name=@"discarded_item_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int discarded_item_count
    {
      get { return _discarded_item_count ?? default(int); }
      set { _discarded_item_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool discarded_item_countSpecified
    {
      get { return _discarded_item_count != null; }
      // Acts only when the requested state differs from the current one. Setting true on an absent
      // field stores the getter's fallback, so the field becomes present with 0. Setting false
      // discards whatever was stored. Repeating the current state does nothing.
      set { if (value == (_discarded_item_count == null)) _discarded_item_count = value ? this.discarded_item_count : (int?)null; }
    }
    /// <summary>
    /// protobuf-net looks up ShouldSerialize members by name, so this keeps field 9 off the wire
    /// while the backing field is null.
    /// </summary>
    private bool ShouldSerializediscarded_item_count() { return discarded_item_countSpecified; }
    private void Resetdiscarded_item_count() { discarded_item_countSpecified = false; }

    private int? _score;
    [ProtoMember(10, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      // Worked trace: with _score at 5, setting scoreSpecified to false nulls it. Setting
      // scoreSpecified to true then stores this.score, which is 0, so the earlier 5 is lost.
      set { if (value == (_score == null)) _score = value ? this.score : (int?)null; }
    }
    private bool ShouldSerializescore() { return scoreSpecified; }
    private void Resetscore() { scoreSpecified = false; }

    private CharacterDesc _friendCharacterDesc;
    [ProtoMember(11, IsRequired = false, Name=@"friendCharacterDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterDesc friendCharacterDesc
    {
      get { return _friendCharacterDesc; }
      set { _friendCharacterDesc = value; }
    }

    /// <summary>
    /// Absent when null. The getter hands back an empty string instead of null, so an absent id and
    /// a sent empty id read the same; friendOpenIdSpecified tells them apart.
    /// </summary>
    private string _friendOpenId;
    [ProtoMember(12, IsRequired = false, Name=@"friendOpenId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string friendOpenId
    {
      get { return _friendOpenId ?? ""; }
      // Assigning null here makes the field absent again, while any non-null string, empty
      // included, makes it present.
      set { _friendOpenId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friendOpenIdSpecified
    {
      get { return _friendOpenId != null; }
      set { if (value == (_friendOpenId == null)) _friendOpenId = value ? this.friendOpenId : null; }
    }
    private bool ShouldSerializefriendOpenId() { return friendOpenIdSpecified; }
    private void ResetfriendOpenId() { friendOpenIdSpecified = false; }

    private FightResultType? _result;
    [ProtoMember(13, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public FightResultType result
    {
      // When field 13 is absent, the getter reports the fixed enum member named here rather than a
      // distinct unknown state. resultSpecified is the only way to see that no result was sent.
      get { return _result ?? FightResultType.WIN; }
      set { _result = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resultSpecified
    {
      get { return _result != null; }
      set { if (value == (_result == null)) _result = value ? this.result : (FightResultType?)null; }
    }
    private bool ShouldSerializeresult() { return resultSpecified; }
    private void Resetresult() { resultSpecified = false; }

    private int? _attacker_id;
    [ProtoMember(14, IsRequired = false, Name=@"attacker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attacker_id
    {
      get { return _attacker_id ?? default(int); }
      set { _attacker_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool attacker_idSpecified
    {
      get { return _attacker_id != null; }
      set { if (value == (_attacker_id == null)) _attacker_id = value ? this.attacker_id : (int?)null; }
    }
    private bool ShouldSerializeattacker_id() { return attacker_idSpecified; }
    private void Resetattacker_id() { attacker_idSpecified = false; }

    private FightType? _fightType;
    [ProtoMember(15, IsRequired = false, Name=@"fightType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public FightType fightType
    {
      // Same fallback pattern as result: an absent field 15 reads as the enum member named here.
      get { return _fightType ?? FightType.PitFight; }
      set { _fightType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fightTypeSpecified
    {
      get { return _fightType != null; }
      set { if (value == (_fightType == null)) _fightType = value ? this.fightType : (FightType?)null; }
    }
    private bool ShouldSerializefightType() { return fightTypeSpecified; }
    private void ResetfightType() { fightTypeSpecified = false; }

    /// <summary>
    /// Holds fields read from the wire that this class does not map, so they are written back when
    /// the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible member that protobuf-net calls. With createIfMissing false it returns
    /// the current store, which can be null; with true the helper creates the store on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
