/*
 * Converts fight messages between objects and the protobuf wire format. One Read parses a client's
 * fight report into GpCommitFightReq, and a Write/Read pair turns the GpCommitFightRsp reply into
 * bytes and back. Each Read loops over field headers, creates its target object on the first
 * field, fills it by field number and keeps unknown fields as extension data. Nested messages and
 * list elements go through other Read and Write overloads of this partial class, each bracketed by
 * a sub-item token that must be started before and ended after the nested call. Enum fields map to
 * fixed wire numbers by hand, and any value outside that map throws.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using global::com.belnera.smash.proto;
public sealed partial class EldaNor : TypeModel
{
  /// <summary>
  /// Parses one fight report, merging into obj when the caller passes an instance and creating one
  /// otherwise. Fields 9 to 17, 19 and 20 also raise their matching Specified flag, so later code
  /// can tell a sent value from a default; fields 1 to 8 and 21 to 28 set only the value. If a
  /// scalar field number arrives twice, the later value wins.
  /// </summary>
  private static global::com.belnera.smash.proto.GpCommitFightReq Read(global::com.belnera.smash.proto.GpCommitFightReq obj, ProtoBuf.ProtoReader reader)
  {
    // Declared outside the loop and assigned only by the wire-to-enum switch in case 4; it starts
    // at the enum default.
    global::com.belnera.smash.proto.FightResultType _result = default(global::com.belnera.smash.proto.FightResultType);
    int fieldNumber;
    // ReadFieldHeader returns 0 at the end of the message or the current sub-item, which ends the
    // loop. Every case ends with continue, so only field numbers without a case fall through to
    // the extension step below.
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
	      case 1:
		// Each case creates the object on first use and registers it with NoteObject, so the
		// reader's reference tracking holds the same instance that is returned.
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _defender_character_id;
		_defender_character_id = reader.ReadInt32();
		obj.defender_character_id = _defender_character_id;
		continue;
	      case 2:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _attacker_id;
		_attacker_id = reader.ReadInt32();
		obj.attacker_id = _attacker_id;
		continue;
	      case 3:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _attacker_character_id;
		_attacker_character_id = reader.ReadInt32();
		obj.attacker_character_id = _attacker_character_id;
		continue;
	      case 4:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _result1;
		_result1 = reader.ReadInt32();
		// Wire values map by hand: 1 is FOP_VICTORY, 2 is FOP_DEFEAT and 3 is FOP_TIEGAME. A value
		// such as 0 or 4 reaches ThrowEnumException, so the message is rejected rather than given
		// an unmapped result.
		switch(_result1)
		{
		  case 1:_result = global::com.belnera.smash.proto.FightResultType.WIN;break;
		  case 2:_result = global::com.belnera.smash.proto.FightResultType.LOSE;break;
		  case 3:_result = global::com.belnera.smash.proto.FightResultType.SURRENDER;break;
		  default:reader.ThrowEnumException(typeof(global::com.belnera.smash.proto.FightResultType), _result1);break;
		}
		// Unlike the optional fields further down, result gets no Specified flag here.
		obj.result = _result;
		continue;
	      case 5:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _hp_value;
		_hp_value = reader.ReadInt32();
		obj.hp_value = _hp_value;
		continue;
	      case 6:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _starting_hp_value;
		_starting_hp_value = reader.ReadInt32();
		obj.starting_hp_value = _starting_hp_value;
		continue;
	      case 7:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _damage_dealt;
		_damage_dealt = reader.ReadInt32();
		obj.damage_dealt = _damage_dealt;
		continue;
	      case 8:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _damage_received;
		_damage_received = reader.ReadInt32();
		obj.damage_received = _damage_received;
		continue;
	      case 9:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		string _friend_open_id;
		_friend_open_id = reader.ReadString();
		// The null test keeps the current friend_open_id if ReadString returns null. The Specified
		// flag is raised either way, because the field was present on the wire.
		if(_friend_open_id!=null)obj.friend_open_id = _friend_open_id;
		obj.friend_open_idSpecified = true;
		continue;
	      case 10:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _fight_time;
		_fight_time = reader.ReadInt32();
		obj.fight_time = _fight_time;
		obj.fight_timeSpecified = true;
		continue;
	      case 11:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _total_hp_value;
		_total_hp_value = reader.ReadInt32();
		obj.total_hp_value = _total_hp_value;
		obj.total_hp_valueSpecified = true;
		continue;
	      case 12:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _sid;
		_sid = reader.ReadInt32();
		obj.sid = _sid;
		obj.sidSpecified = true;
		continue;
	      case 13:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _attacker_starting_hp_value;
		_attacker_starting_hp_value = reader.ReadInt32();
		obj.attacker_starting_hp_value = _attacker_starting_hp_value;
		obj.attacker_starting_hp_valueSpecified = true;
		continue;
	      case 14:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _playerBeHitBySpecialCount;
		_playerBeHitBySpecialCount = reader.ReadInt32();
		obj.playerBeHitBySpecialCount = _playerBeHitBySpecialCount;
		obj.playerBeHitBySpecialCountSpecified = true;
		continue;
	      case 15:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _releaseSpecialCount;
		_releaseSpecialCount = reader.ReadInt32();
		obj.releaseSpecialCount = _releaseSpecialCount;
		obj.releaseSpecialCountSpecified = true;
		continue;
	      case 16:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		bool _fightWithController;
		_fightWithController = reader.ReadBoolean();
		obj.fightWithController = _fightWithController;
		obj.fightWithControllerSpecified = true;
		continue;
	      case 17:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		bool _tutorial;
		_tutorial = reader.ReadBoolean();
		obj.tutorial = _tutorial;
		obj.tutorialSpecified = true;
		continue;
	      case 18:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		global::com.belnera.smash.proto.FightRecordInfo fightRecordInfo;
		// The current fightRecordInfo goes to the nested Read, so an instance that is already held
		// can be filled in rather than thrown away.
		fightRecordInfo = obj.fightRecordInfo;
		// StartSubItem reads the length prefix and limits the nested Read to that many bytes.
		// EndSubItem must follow with the same token to close that limit and return to the outer
		// message.
		SubItemToken fightRecordInfo_token = ProtoReader.StartSubItem(reader);
		global::com.belnera.smash.proto.FightRecordInfo projfightRecordInfo0 = Read(fightRecordInfo, reader);
		ProtoReader.EndSubItem(fightRecordInfo_token, reader);
		// Only a non-null result from the nested Read overwrites the property.
		if((projfightRecordInfo0)!=null)
		obj.fightRecordInfo = projfightRecordInfo0;
		continue;
	      case 19:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _fight_type;
		_fight_type = reader.ReadInt32();
		obj.fight_type = _fight_type;
		obj.fight_typeSpecified = true;
		continue;
	      case 20:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _classDivision;
		_classDivision = reader.ReadInt32();
		obj.classDivision = _classDivision;
		obj.classDivisionSpecified = true;
		continue;
	      case 21:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _difficulty;
		_difficulty = reader.ReadInt32();
		obj.difficulty = _difficulty;
		continue;
	      case 22:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _perfectDefenceCount;
		_perfectDefenceCount = reader.ReadInt32();
		obj.perfectDefenceCount = _perfectDefenceCount;
		continue;
	      case 23:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _successDefenceCount;
		_successDefenceCount = reader.ReadInt32();
		obj.successDefenceCount = _successDefenceCount;
		continue;
	      case 24:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _allDefenceCount;
		_allDefenceCount = reader.ReadInt32();
		obj.allDefenceCount = _allDefenceCount;
		continue;
	      case 25:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _comboCount;
		_comboCount = reader.ReadInt32();
		obj.comboCount = _comboCount;
		continue;
	      case 26:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _regularAttackCount;
		_regularAttackCount = reader.ReadInt32();
		obj.regularAttackCount = _regularAttackCount;
		continue;
	      case 27:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _bonusAttackCount;
		_bonusAttackCount = reader.ReadInt32();
		obj.bonusAttackCount = _bonusAttackCount;
		continue;
	      case 28:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
		int _scrapAttackCount;
		_scrapAttackCount = reader.ReadInt32();
		obj.scrapAttackCount = _scrapAttackCount;
		continue;
      }
      // Reached only for field numbers with no case, for example field 29. AppendExtensionData
      // stores the raw field on obj, so it is kept rather than dropped.
      if (obj == null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
      reader.AppendExtensionData(obj);
    }
    // An empty stream never enters the loop, so this still returns a new, registered object
    // instead of null. If a non-null obj was passed and the stream has no fields, obj comes back
    // unchanged.
    if(obj == null) { obj = new global::com.belnera.smash.proto.GpCommitFightReq(); ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  
  /// <summary>
  /// Writes the fight reply in ascending field order. Fields 2, 7 and 8 are always written, even
  /// when zero. Message and list fields are skipped when null, and the remaining scalars and enums
  /// are written only when their Specified flag is set. Stored unknown fields are appended last.
  /// </summary>
  private static void Write(global::com.belnera.smash.proto.GpCommitFightRsp obj, ProtoBuf.ProtoWriter writer)
  {
    // Only the exact type is accepted: a subclass instance throws here instead of being written as
    // its base type.
    if(obj.GetType() != typeof(global::com.belnera.smash.proto.GpCommitFightRsp)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.GpCommitFightRsp), obj.GetType()); 
    if (obj.updated_user_data != null)
    {
      // Nested messages use WireType.String, the length-delimited wire type. The writer records
      // the length when EndSubItem closes the token.
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      global::com.belnera.smash.proto.UserData updated_user_data = obj.updated_user_data;
      SubItemToken token_updated_user_data = ProtoWriter.StartSubItem(updated_user_data, writer);
      Write(updated_user_data, writer);
      ProtoWriter.EndSubItem(token_updated_user_data, writer);
    }
    // There is no Specified check here, so a zero still goes on the wire. For example, field 2
    // with value 0 becomes the header byte 0x10 ((2 << 3) | 0) followed by 0x00.
    int character_exp_achieve = obj.character_exp_achieve;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(character_exp_achieve, writer);
    if (obj.original_character_attr != null)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      global::com.belnera.smash.proto.CharacterAttributesData original_character_attr = obj.original_character_attr;
      SubItemToken token_original_character_attr = ProtoWriter.StartSubItem(original_character_attr, writer);
      Write(original_character_attr, writer);
      ProtoWriter.EndSubItem(token_original_character_attr, writer);
    }
    if (obj.character_exts!= null)
    {
      List<global::com.belnera.smash.proto.CharacterExtInfo> list = obj.character_exts;
      // Repeated fields are written unpacked: each element gets its own field 5 header and its own
      // length-delimited block, so three entries produce three headers. An empty list writes
      // nothing.
      foreach(global::com.belnera.smash.proto.CharacterExtInfo _item in list)
      {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
	SubItemToken token__item = ProtoWriter.StartSubItem(_item, writer);
	Write(_item, writer);
	ProtoWriter.EndSubItem(token__item, writer);
      }
    }
    if (obj.rewards!= null)
    {
      List<global::com.belnera.smash.proto.Reward> list = obj.rewards;
      foreach(global::com.belnera.smash.proto.Reward _item in list)
      {
      // Same per-element layout as field 5, under field number 6.
      ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
	SubItemToken token__item = ProtoWriter.StartSubItem(_item, writer);
	Write(_item, writer);
	ProtoWriter.EndSubItem(token__item, writer);
      }
    }
    // Like field 2, user experience (field 7) and rank (field 8) are written without any
    // condition.
    int user_exp_achieve = obj.user_exp_achieve;
    ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
    ProtoWriter.WriteInt32(user_exp_achieve, writer);
    int rank = obj.rank;
    ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
    ProtoWriter.WriteInt32(rank, writer);
    // Optional scalars are written only when their Specified flag is true. This lets a reader tell
    // an unset count from a count of 0.
    if(obj.discarded_item_countSpecified)
    {
      int discarded_item_count = obj.discarded_item_count;
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
      ProtoWriter.WriteInt32(discarded_item_count, writer);
    }
    if(obj.scoreSpecified)
    {
      int score = obj.score;
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
      ProtoWriter.WriteInt32(score, writer);
    }
    if (obj.friendCharacterDesc != null)
    {
      ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
      global::com.belnera.smash.proto.CharacterDesc friendCharacterDesc = obj.friendCharacterDesc;
      SubItemToken token_friendCharacterDesc = ProtoWriter.StartSubItem(friendCharacterDesc, writer);
      Write(friendCharacterDesc, writer);
      ProtoWriter.EndSubItem(token_friendCharacterDesc, writer);
    }
    // Field 12 needs both the flag and a non-null string; a Specified flag with a null string
    // writes nothing.
    if(obj.friendOpenIdSpecified)
    {
      string friendOpenId = obj.friendOpenId;
      if (friendOpenId != null)
      {
        ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
        ProtoWriter.WriteString(friendOpenId, writer);
      }
    }
    if(obj.resultSpecified)
    {
      global::com.belnera.smash.proto.FightResultType projresult1 = obj.result;
      ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
      // Reverse of the reader's map: FOP_VICTORY is 1, FOP_DEFEAT is 2 and FOP_TIEGAME is 3. Any
      // other enum value throws instead of being written.
      switch(projresult1)
      {
        case global::com.belnera.smash.proto.FightResultType.WIN:ProtoWriter.WriteInt32((int)1, writer);break;
        case global::com.belnera.smash.proto.FightResultType.LOSE:ProtoWriter.WriteInt32((int)2, writer);break;
        case global::com.belnera.smash.proto.FightResultType.SURRENDER:ProtoWriter.WriteInt32((int)3, writer);break;
        default:ProtoWriter.ThrowEnumException(writer, projresult1);break;
      }
    }
    if(obj.attacker_idSpecified)
    {
      int attacker_id = obj.attacker_id;
      ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
      ProtoWriter.WriteInt32(attacker_id, writer);
    }
    if(obj.fightTypeSpecified)
    {
      global::com.belnera.smash.proto.FightType fightType = obj.fightType;
      ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
      // FightType wire values start at 0, running from FT_NORMAL as 0 to FT_REVENGE as 5. This
      // switch must stay aligned with the one in the Read below, or a round trip would change the
      // fight type.
      switch(fightType)
      {
        case global::com.belnera.smash.proto.FightType.PitFight:ProtoWriter.WriteInt32((int)0, writer);break;
        case global::com.belnera.smash.proto.FightType.DailyFight:ProtoWriter.WriteInt32((int)1, writer);break;
        case global::com.belnera.smash.proto.FightType.Tournament:ProtoWriter.WriteInt32((int)2, writer);break;
        case global::com.belnera.smash.proto.FightType.BossFight:ProtoWriter.WriteInt32((int)3, writer);break;
        case global::com.belnera.smash.proto.FightType.ChallangeFight:ProtoWriter.WriteInt32((int)4, writer);break;
        case global::com.belnera.smash.proto.FightType.Tutorial:ProtoWriter.WriteInt32((int)5, writer);break;
        default:ProtoWriter.ThrowEnumException(writer, fightType);break;
      }
    }
    // Writes back the unknown fields that an earlier Read stored on obj, so a message that is read
    // and then written again keeps them.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  
  /// <summary>
  /// Reads a GpCommitFightRsp, the counterpart of the Write above, filling a passed instance or
  /// creating one. Fields 2, 7 and 8 set only their value, matching how Write always emits them.
  /// Every optional scalar and enum field also raises its Specified flag, so writing the object
  /// again emits those fields.
  /// </summary>
  private static global::com.belnera.smash.proto.GpCommitFightRsp Read(global::com.belnera.smash.proto.GpCommitFightRsp obj, ProtoBuf.ProtoReader reader)
  {
    global::com.belnera.smash.proto.FightResultType _result = default(global::com.belnera.smash.proto.FightResultType);
    // Holds the decoded fight type between the case 15 switch and the assignment; it starts at the
    // enum default.
    global::com.belnera.smash.proto.FightType _fightType = default(global::com.belnera.smash.proto.FightType);
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
	      case 1:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		global::com.belnera.smash.proto.UserData updated_user_data;
		updated_user_data = obj.updated_user_data;
		SubItemToken updated_user_data_token = ProtoReader.StartSubItem(reader);
		// Same pattern as fightRecordInfo in the request reader: the current updated_user_data
		// goes to the nested Read, and only a non-null result replaces it.
		global::com.belnera.smash.proto.UserData projupdated_user_data0 = Read(updated_user_data, reader);
		ProtoReader.EndSubItem(updated_user_data_token, reader);
		if((projupdated_user_data0)!=null)
		obj.updated_user_data = projupdated_user_data0;
		continue;
	      case 2:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		int _character_exp_achieve;
		_character_exp_achieve = reader.ReadInt32();
		obj.character_exp_achieve = _character_exp_achieve;
		continue;
	      case 3:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		global::com.belnera.smash.proto.CharacterAttributesData original_character_attr;
		original_character_attr = obj.original_character_attr;
		SubItemToken original_character_attr_token = ProtoReader.StartSubItem(reader);
		global::com.belnera.smash.proto.CharacterAttributesData projoriginal_character_attr1 = Read(original_character_attr, reader);
		ProtoReader.EndSubItem(original_character_attr_token, reader);
		if((projoriginal_character_attr1)!=null)
		obj.original_character_attr = projoriginal_character_attr1;
		continue;
	      case 5:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		List<global::com.belnera.smash.proto.CharacterExtInfo> character_exts = obj.character_exts;
		if(character_exts==null) character_exts = new List<global::com.belnera.smash.proto.CharacterExtInfo>();
		// Remembers the field number, so the loop below can keep reading consecutive elements of
		// this list without going back to the outer switch.
		int lcharacter_exts = fieldNumber;
		do
		{
		    List<global::com.belnera.smash.proto.CharacterExtInfo> list = character_exts;
		    SubItemToken token_character_exts = ProtoReader.StartSubItem(reader);
		    // Each element is read starting from null, so every entry is a new object rather than
		    // a merge into an existing element.
		    global::com.belnera.smash.proto.CharacterExtInfo projcharacter_exts1 = Read((global::com.belnera.smash.proto.CharacterExtInfo)null, reader);
		    ProtoReader.EndSubItem(token_character_exts, reader);
		    list.Add(projcharacter_exts1);
		}
		while(reader.TryReadFieldHeader(lcharacter_exts));
		continue;
	      case 6:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		List<global::com.belnera.smash.proto.Reward> rewards = obj.rewards;
		if(rewards==null) rewards = new List<global::com.belnera.smash.proto.Reward>();
		int lrewards = fieldNumber;
		do
		{
		    List<global::com.belnera.smash.proto.Reward> list = rewards;
		    SubItemToken token_rewards = ProtoReader.StartSubItem(reader);
		    // Same element-by-element loop as character_exts, here for field 6.
		    global::com.belnera.smash.proto.Reward projrewards1 = Read((global::com.belnera.smash.proto.Reward)null, reader);
		    ProtoReader.EndSubItem(token_rewards, reader);
		    list.Add(projrewards1);
		}
		while(reader.TryReadFieldHeader(lrewards));
		continue;
	      case 7:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		int _user_exp_achieve;
		_user_exp_achieve = reader.ReadInt32();
		obj.user_exp_achieve = _user_exp_achieve;
		continue;
	      case 8:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		int _rank;
		_rank = reader.ReadInt32();
		obj.rank = _rank;
		continue;
	      case 9:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		int _discarded_item_count;
		_discarded_item_count = reader.ReadInt32();
		obj.discarded_item_count = _discarded_item_count;
		obj.discarded_item_countSpecified = true;
		continue;
	      case 10:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		int _score;
		_score = reader.ReadInt32();
		obj.score = _score;
		obj.scoreSpecified = true;
		continue;
	      case 11:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		global::com.belnera.smash.proto.CharacterDesc friendCharacterDesc;
		friendCharacterDesc = obj.friendCharacterDesc;
		SubItemToken friendCharacterDesc_token = ProtoReader.StartSubItem(reader);
		global::com.belnera.smash.proto.CharacterDesc projfriendCharacterDesc0 = Read(friendCharacterDesc, reader);
		ProtoReader.EndSubItem(friendCharacterDesc_token, reader);
		if((projfriendCharacterDesc0)!=null)
		obj.friendCharacterDesc = projfriendCharacterDesc0;
		continue;
	      case 12:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		string _friendOpenId;
		_friendOpenId = reader.ReadString();
		// As in the request reader, a null string leaves the property as it was, but the Specified
		// flag is still set.
		if(_friendOpenId!=null)obj.friendOpenId = _friendOpenId;
		obj.friendOpenIdSpecified = true;
		continue;
	      case 13:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		int _result1;
		_result1 = reader.ReadInt32();
		// Same 1 to 3 mapping as the request reader. Here resultSpecified is also set, which the
		// request reader does not do.
		switch(_result1)
		{
		  case 1:_result = global::com.belnera.smash.proto.FightResultType.WIN;break;
		  case 2:_result = global::com.belnera.smash.proto.FightResultType.LOSE;break;
		  case 3:_result = global::com.belnera.smash.proto.FightResultType.SURRENDER;break;
		  default:reader.ThrowEnumException(typeof(global::com.belnera.smash.proto.FightResultType), _result1);break;
		}
		obj.result = _result;
		obj.resultSpecified = true;
		continue;
	      case 14:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		int _attacker_id;
		_attacker_id = reader.ReadInt32();
		obj.attacker_id = _attacker_id;
		obj.attacker_idSpecified = true;
		continue;
	      case 15:
		if(obj==null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
		int _fightType1;
		_fightType1 = reader.ReadInt32();
		// Accepts wire values 0 to 5, the inverse of Write's FightType switch. A value of 6 or -1,
		// for example, throws.
		switch(_fightType1)
		{
		  case 0:_fightType = global::com.belnera.smash.proto.FightType.PitFight;break;
		  case 1:_fightType = global::com.belnera.smash.proto.FightType.DailyFight;break;
		  case 2:_fightType = global::com.belnera.smash.proto.FightType.Tournament;break;
		  case 3:_fightType = global::com.belnera.smash.proto.FightType.BossFight;break;
		  case 4:_fightType = global::com.belnera.smash.proto.FightType.ChallangeFight;break;
		  case 5:_fightType = global::com.belnera.smash.proto.FightType.Tutorial;break;
		  default:reader.ThrowEnumException(typeof(global::com.belnera.smash.proto.FightType), _fightType1);break;
		}
		obj.fightType = _fightType;
		obj.fightTypeSpecified = true;
		continue;
      }
      // Field numbers without a case land here, including field 4, which neither this Read nor
      // Write handles. They are kept as extension data so Write can emit them again.
      if (obj == null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
      reader.AppendExtensionData(obj);
    }
    // A reply with no fields still yields a new, registered object.
    if(obj == null) { obj = new global::com.belnera.smash.proto.GpCommitFightRsp(); ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  
}
