/*
 * Converts the game's network messages to and from the protocol-buffer wire format, with one
 * static Read or Write per message type, picked by overload on the static type of the object
 * passed. Each Read walks field headers until the message ends and dispatches on the field number,
 * creating the target object only when first needed. Even an empty message yields a fresh instance
 * rather than null. Each Write first rejects subclasses, then emits fields in ascending
 * field-number order, and finally re-emits unknown fields that a Read kept as extension data.
 * Nested messages are framed by StartSubItem and EndSubItem calls that must stay paired around the
 * inner Read or Write.
 */
using System;

public sealed partial class EldaNor : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Fills obj if one is passed, so fields found in the stream overwrite the existing values;
	/// with null it builds a new request. character_id and class_division are plain assignments
	/// with no presence flag. fight_type and lastEnemyType also set their Specified flags, so a
	/// later write can tell a sent zero from an absent field.
	/// </summary>
	static com.belnera.smash.proto.GpNewListCharacterReq Read(com.belnera.smash.proto.GpNewListCharacterReq obj, ProtoBuf.ProtoReader reader) {
	int num;
	// ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop. A
	// field number that appears twice simply overwrites the earlier value, so the last occurrence
	// wins.
	while ((num = reader.ReadFieldHeader()) > 0) {
		switch (num) {
		case 1:
			// NoteObject registers the new instance with the reader before any field is stored,
			// which lets the reader track the object under construction. The same
			// create-and-register guard is repeated in every case so that whichever field comes
			// first creates the object.
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpNewListCharacterReq(), reader);
			obj.character_id = reader.ReadInt32();
			break;
		case 2:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpNewListCharacterReq(), reader);
			obj.class_division = reader.ReadInt32();
			break;
		case 3:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpNewListCharacterReq(), reader);
			obj.fight_type = reader.ReadInt32();
			obj.fight_typeSpecified = true;
			break;
		case 4:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpNewListCharacterReq(), reader);
			obj.lastEnemyType = reader.ReadInt32();
			obj.lastEnemyTypeSpecified = true;
			break;
		// Unknown field numbers are not dropped. AppendExtensionData stores their raw bytes on
		// obj, and the matching Write method appends them again, so fields this model does not
		// know survive a read-then-write round trip.
		default:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpNewListCharacterReq(), reader);
			reader.AppendExtensionData(obj);
			break;
		}
	}
	// Covers a stream with no fields at all, so callers always receive a non-null object.
	if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpNewListCharacterReq(), reader);
	return obj;
}
	/// <summary>
	/// Writes the five character lists as repeated fields 1 to 5. A null list writes nothing, and
	/// an empty list also writes nothing, so the two are indistinguishable on the wire.
	/// </summary>
	static void Write(com.belnera.smash.proto.GpNewListCharacterRsp obj, ProtoBuf.ProtoWriter writer) {
	// Only the exact type is accepted; an instance of a derived class throws instead of being
	// written with this layout.
	if(obj.GetType()!=typeof(com.belnera.smash.proto.GpNewListCharacterRsp)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpNewListCharacterRsp), obj.GetType());
	System.Collections.Generic.List<com.belnera.smash.proto.CharacterDesc> pit_fight_characters = obj.pit_fight_characters;
	// Each list element becomes its own length-delimited field 1 entry rather than one packed
	// block. For example, three characters produce three field 1 headers, each followed by a
	// length prefix and that character's bytes. StartSubItem reserves the length, and EndSubItem
	// fills it in after the inner Write finishes.
	if (pit_fight_characters!=null) foreach(var obj_pit_fight_characters in pit_fight_characters)  { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); var sub_pit_fight_characters = ProtoBuf.ProtoWriter.StartSubItem(obj_pit_fight_characters, writer); Write(obj_pit_fight_characters, writer); ProtoBuf.ProtoWriter.EndSubItem(sub_pit_fight_characters, writer); };
	System.Collections.Generic.List<com.belnera.smash.proto.CharacterDesc> daily_fight_characters = obj.daily_fight_characters;
	if (daily_fight_characters!=null) foreach(var obj_daily_fight_characters in daily_fight_characters)  { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); var sub_daily_fight_characters = ProtoBuf.ProtoWriter.StartSubItem(obj_daily_fight_characters, writer); Write(obj_daily_fight_characters, writer); ProtoBuf.ProtoWriter.EndSubItem(sub_daily_fight_characters, writer); };
	System.Collections.Generic.List<com.belnera.smash.proto.CharacterDesc> tournament_characters = obj.tournament_characters;
	if (tournament_characters!=null) foreach(var obj_tournament_characters in tournament_characters)  { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); var sub_tournament_characters = ProtoBuf.ProtoWriter.StartSubItem(obj_tournament_characters, writer); Write(obj_tournament_characters, writer); ProtoBuf.ProtoWriter.EndSubItem(sub_tournament_characters, writer); };
	System.Collections.Generic.List<com.belnera.smash.proto.CharacterDesc> boss_fight_characters = obj.boss_fight_characters;
	if (boss_fight_characters!=null) foreach(var obj_boss_fight_characters in boss_fight_characters)  { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer); var sub_boss_fight_characters = ProtoBuf.ProtoWriter.StartSubItem(obj_boss_fight_characters, writer); Write(obj_boss_fight_characters, writer); ProtoBuf.ProtoWriter.EndSubItem(sub_boss_fight_characters, writer); };
	System.Collections.Generic.List<com.belnera.smash.proto.CharacterDesc> challangeFightCharacters = obj.challangeFightCharacters;
	if (challangeFightCharacters!=null) foreach(var obj_challangeFightCharacters in challangeFightCharacters)  { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer); var sub_challangeFightCharacters = ProtoBuf.ProtoWriter.StartSubItem(obj_challangeFightCharacters, writer); Write(obj_challangeFightCharacters, writer); ProtoBuf.ProtoWriter.EndSubItem(sub_challangeFightCharacters, writer); };
	// Appended last, after all known fields, so any extension data kept from an earlier Read ends
	// up after fields 1 to 5.
	ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
	/// <summary>
	/// Reads the five repeated character lists. Each case consumes one run of entries that share
	/// its field number and reads every entry as a nested CharacterDesc.
	/// </summary>
	static com.belnera.smash.proto.GpNewListCharacterRsp Read(com.belnera.smash.proto.GpNewListCharacterRsp obj, ProtoBuf.ProtoReader reader) {
	int num;
	while ((num = reader.ReadFieldHeader()) > 0) {
		switch (num) {
		case 1:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpNewListCharacterRsp(), reader);
			// Starts from the list already on obj. A fresh list is made only when that property is
			// null.
			var objpit_fight_characters = obj.pit_fight_characters;
			if (objpit_fight_characters==null) objpit_fight_characters = new System.Collections.Generic.List<com.belnera.smash.proto.CharacterDesc>();

			// The current field number is captured so that TryReadFieldHeader below continues only
			// while the next header repeats that same number.
			int pit_fight_characters_field = reader.FieldNumber;
		  		// The do-while reads the entry whose header was already consumed, then keeps
		  		// reading while the following headers match. For example, headers 1,1,1,2 read
		  		// three characters here and leave header 2 for the outer loop. A null seed makes
		  		// the inner Read build a new CharacterDesc for each entry.
		  		do { var sub1 = ProtoBuf.ProtoReader.StartSubItem(reader); var item1 = Read((com.belnera.smash.proto.CharacterDesc)null, reader); ProtoBuf.ProtoReader.EndSubItem(sub1, reader); objpit_fight_characters.Add(item1); }
				while (reader.TryReadFieldHeader(pit_fight_characters_field));
				break;
		case 2:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpNewListCharacterRsp(), reader);
			var objdaily_fight_characters = obj.daily_fight_characters;
			if (objdaily_fight_characters==null) objdaily_fight_characters = new System.Collections.Generic.List<com.belnera.smash.proto.CharacterDesc>();

			int daily_fight_characters_field = reader.FieldNumber;
		  		do { var sub2 = ProtoBuf.ProtoReader.StartSubItem(reader); var item2 = Read((com.belnera.smash.proto.CharacterDesc)null, reader); ProtoBuf.ProtoReader.EndSubItem(sub2, reader); objdaily_fight_characters.Add(item2); }
				while (reader.TryReadFieldHeader(daily_fight_characters_field));
			break;
		case 3:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpNewListCharacterRsp(), reader);
			var objtournament_characters = obj.tournament_characters;
			if (objtournament_characters==null) objtournament_characters = new System.Collections.Generic.List<com.belnera.smash.proto.CharacterDesc>();

			int tournament_characters_field = reader.FieldNumber;
		  		do { var sub3 = ProtoBuf.ProtoReader.StartSubItem(reader); var item3 = Read((com.belnera.smash.proto.CharacterDesc)null, reader); ProtoBuf.ProtoReader.EndSubItem(sub3, reader); objtournament_characters.Add(item3); }
				while (reader.TryReadFieldHeader(tournament_characters_field));
			break;
		case 4:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpNewListCharacterRsp(), reader);
			var objboss_fight_characters = obj.boss_fight_characters;
			if (objboss_fight_characters==null) objboss_fight_characters = new System.Collections.Generic.List<com.belnera.smash.proto.CharacterDesc>();

			int boss_fight_characters_field = reader.FieldNumber;
		  		do { var sub4 = ProtoBuf.ProtoReader.StartSubItem(reader); var item4 = Read((com.belnera.smash.proto.CharacterDesc)null, reader); ProtoBuf.ProtoReader.EndSubItem(sub4, reader); objboss_fight_characters.Add(item4); }
				while (reader.TryReadFieldHeader(boss_fight_characters_field));
			break;
		case 5:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpNewListCharacterRsp(), reader);
			var objchallangeFightCharacters = obj.challangeFightCharacters;
			if (objchallangeFightCharacters==null) objchallangeFightCharacters = new System.Collections.Generic.List<com.belnera.smash.proto.CharacterDesc>();

			int challangeFightCharacters_field = reader.FieldNumber;
		  		do { var sub5 = ProtoBuf.ProtoReader.StartSubItem(reader); var item5 = Read((com.belnera.smash.proto.CharacterDesc)null, reader); ProtoBuf.ProtoReader.EndSubItem(sub5, reader); objchallangeFightCharacters.Add(item5); }
				while (reader.TryReadFieldHeader(challangeFightCharacters_field));
			break;
		default:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpNewListCharacterRsp(), reader);
			reader.AppendExtensionData(obj);
			break;
		}
	}
	if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpNewListCharacterRsp(), reader);
	return obj;
}
	/// <summary>
	/// Writes the fight request fields 1 to 5. Fields with a Specified flag are optional, and the
	/// others are always emitted.
	/// </summary>
	static void Write(com.belnera.smash.proto.GpPitFightReq obj, ProtoBuf.ProtoWriter writer) {
	if(obj.GetType()!=typeof(com.belnera.smash.proto.GpPitFightReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpPitFightReq), obj.GetType());
	// class_division is written only when class_divisionSpecified is true, matching Read, which
	// sets the flag whenever field 1 arrives. difficulty follows the same rule.
	if(obj.class_divisionSpecified) { int class_division_val = obj.class_division; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(class_division_val, writer); };
	if(obj.difficultySpecified) { int difficulty_val = obj.difficulty; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(difficulty_val, writer); };
	// user_id and character_index have no presence flag and are always written, even when zero. A
	// value of 0 still costs a header byte and one value byte. A negative Int32 is sign-extended
	// on the wire and takes ten bytes.
	int user_id_val = obj.user_id; ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(user_id_val, writer);
	int character_index_val = obj.character_index; ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(character_index_val, writer);
	// selfCharacterId is optional like fields 1 and 2, so a receiver that reads this message back
	// sees selfCharacterIdSpecified true only if it was set before writing.
	if(obj.selfCharacterIdSpecified) { int selfCharacterId_val = obj.selfCharacterId; ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(selfCharacterId_val, writer); };
	ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
	/// <summary>
	/// Mirrors the Write above: fields 1, 2 and 5 set their Specified flags as they are read, and
	/// fields 3 and 4 are plain assignments. A message that omits field 3 leaves user_id at
	/// whatever obj already held, or at the type's default for a new object.
	/// </summary>
	static com.belnera.smash.proto.GpPitFightReq Read(com.belnera.smash.proto.GpPitFightReq obj, ProtoBuf.ProtoReader reader) {
	int num;
	while ((num = reader.ReadFieldHeader()) > 0) {
		switch (num) {
		case 1:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPitFightReq(), reader);
			obj.class_division = reader.ReadInt32();
			obj.class_divisionSpecified = true;
			break;
		case 2:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPitFightReq(), reader);
			obj.difficulty = reader.ReadInt32();
			obj.difficultySpecified = true;
			break;
		case 3:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPitFightReq(), reader);
			obj.user_id = reader.ReadInt32();
			break;
		case 4:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPitFightReq(), reader);
			obj.character_index = reader.ReadInt32();
			break;
		case 5:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPitFightReq(), reader);
			obj.selfCharacterId = reader.ReadInt32();
			obj.selfCharacterIdSpecified = true;
			break;
		default:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPitFightReq(), reader);
			reader.AppendExtensionData(obj);
			break;
		}
	}
	if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPitFightReq(), reader);
	return obj;
}
	/// <summary>
	/// Writes two optional nested messages followed by a repeated list of prize entries. A null
	/// nested object or a null list is skipped entirely.
	/// </summary>
	static void Write(com.belnera.smash.proto.GpPitFightRsp obj, ProtoBuf.ProtoWriter writer) {
	if(obj.GetType()!=typeof(com.belnera.smash.proto.GpPitFightRsp)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpPitFightRsp), obj.GetType());
	var pit_fight_character_data = obj.pit_fight_character_data;
	// The nested object is framed like a list element: a field 1 header, then a reserved length,
	// the inner Write, and EndSubItem, which closes the length.
	if (pit_fight_character_data!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); var sub1 = ProtoBuf.ProtoWriter.StartSubItem(pit_fight_character_data, writer); Write(pit_fight_character_data, writer); ProtoBuf.ProtoWriter.EndSubItem(sub1, writer); };
	var pit_fight_character_desc = obj.pit_fight_character_desc;
	if (pit_fight_character_desc!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); var sub2 = ProtoBuf.ProtoWriter.StartSubItem(pit_fight_character_desc, writer); Write(pit_fight_character_desc, writer); ProtoBuf.ProtoWriter.EndSubItem(sub2, writer); };
	System.Collections.Generic.List<com.belnera.smash.proto.RewardEntry> sponsor_prizes = obj.sponsor_prizes;
	if (sponsor_prizes!=null) foreach(var obj_sponsor_prizes in sponsor_prizes)  { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); var sub_sponsor_prizes = ProtoBuf.ProtoWriter.StartSubItem(obj_sponsor_prizes, writer); Write(obj_sponsor_prizes, writer); ProtoBuf.ProtoWriter.EndSubItem(sub_sponsor_prizes, writer); };
	ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
	/// <summary>
	/// Reads the fight result. For the single nested messages, an existing sub-object on obj is
	/// passed into Read, so incoming fields merge into it instead of replacing it wholesale.
	/// </summary>
	static com.belnera.smash.proto.GpPitFightRsp Read(com.belnera.smash.proto.GpPitFightRsp obj, ProtoBuf.ProtoReader reader) {
	int num;
	while ((num = reader.ReadFieldHeader()) > 0) {
		switch (num) {
		case 1:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPitFightRsp(), reader);
			// The current pit_fight_character_data, possibly null, is handed to the inner Read,
			// which fills it or builds a new one. The result is stored back only when non-null, so
			// a field that appears twice merges both parts into the same object.
			var objpit_fight_character_data = obj.pit_fight_character_data; var subpit_fight_character_data = ProtoBuf.ProtoReader.StartSubItem(reader); var subobj1 = Read(objpit_fight_character_data, reader); ProtoBuf.ProtoReader.EndSubItem(subpit_fight_character_data, reader); if (subobj1!=null) obj.pit_fight_character_data = subobj1;
			break;
		case 2:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPitFightRsp(), reader);
			var objpit_fight_character_desc = obj.pit_fight_character_desc; var subpit_fight_character_desc = ProtoBuf.ProtoReader.StartSubItem(reader); var subobj2 = Read(objpit_fight_character_desc, reader); ProtoBuf.ProtoReader.EndSubItem(subpit_fight_character_desc, reader); if (subobj2!=null) obj.pit_fight_character_desc = subobj2;
			break;
		case 3:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPitFightRsp(), reader);
			// The prize list starts from obj.sponsor_prizes. A new list is created only when that
			// property is null.
			var objsponsor_prizes = obj.sponsor_prizes;
			if (objsponsor_prizes==null) objsponsor_prizes = new System.Collections.Generic.List<com.belnera.smash.proto.RewardEntry>();

			int sponsor_prizes_field = reader.FieldNumber;
		  		// Same repeated-field loop as the character lists, with each entry read as a fresh
		  		// RewardEntry until a header with a different field number appears.
		  		do { var sub3 = ProtoBuf.ProtoReader.StartSubItem(reader); var item3 = Read((com.belnera.smash.proto.RewardEntry)null, reader); ProtoBuf.ProtoReader.EndSubItem(sub3, reader); objsponsor_prizes.Add(item3); }
				while (reader.TryReadFieldHeader(sponsor_prizes_field));
			break;
		default:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPitFightRsp(), reader);
			reader.AppendExtensionData(obj);
			break;
		}
	}
	if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPitFightRsp(), reader);
	return obj;
}
	/// <summary>
	/// Writes the play-time report, whose only known field is play_time.
	/// </summary>
	static void Write(com.belnera.smash.proto.GpPlayTimeReq obj, ProtoBuf.ProtoWriter writer) {
	if(obj.GetType()!=typeof(com.belnera.smash.proto.GpPlayTimeReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpPlayTimeReq), obj.GetType());
	// play_time is always written, even as zero, since the message has no presence flag for it.
	int play_time_val = obj.play_time; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(play_time_val, writer);
	ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
	/// <summary>
	/// A missing field 1 leaves play_time at obj's existing value, or at the type's default for a
	/// new object.
	/// </summary>
	static com.belnera.smash.proto.GpPlayTimeReq Read(com.belnera.smash.proto.GpPlayTimeReq obj, ProtoBuf.ProtoReader reader) {
	int num;
	while ((num = reader.ReadFieldHeader()) > 0) {
		switch (num) {
		case 1:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPlayTimeReq(), reader);
			obj.play_time = reader.ReadInt32();
			break;
		default:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPlayTimeReq(), reader);
			reader.AppendExtensionData(obj);
			break;
		}
	}
	if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpPlayTimeReq(), reader);
	return obj;
}
	/// <summary>
	/// Writes the four integer identifiers in field order 1 to 4. None of them is optional, so
	/// every call emits all four headers.
	/// </summary>
	static void Write(com.belnera.smash.proto.GpReviveReq obj, ProtoBuf.ProtoWriter writer) {
	if(obj.GetType()!=typeof(com.belnera.smash.proto.GpReviveReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpReviveReq), obj.GetType());
	// Each field is a varint with its own header. A small value such as 12 costs two bytes here,
	// one for the header and one for the value.
	int attackerId_val = obj.attackerId; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(attackerId_val, writer);
	int attackerCharacterId_val = obj.attackerCharacterId; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(attackerCharacterId_val, writer);
	int attackerCharacterLevel_val = obj.attackerCharacterLevel; ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(attackerCharacterLevel_val, writer);
	int defenderCharacterId_val = obj.defenderCharacterId; ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(defenderCharacterId_val, writer);
	ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
	/// <summary>
	/// Reads the four identifiers. Any of them absent from the stream keeps obj's prior value, or
	/// the default on a new object.
	/// </summary>
	static com.belnera.smash.proto.GpReviveReq Read(com.belnera.smash.proto.GpReviveReq obj, ProtoBuf.ProtoReader reader) {
	int num;
	while ((num = reader.ReadFieldHeader()) > 0) {
		switch (num) {
		case 1:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpReviveReq(), reader);
			obj.attackerId = reader.ReadInt32();
			break;
		case 2:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpReviveReq(), reader);
			obj.attackerCharacterId = reader.ReadInt32();
			break;
		case 3:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpReviveReq(), reader);
			obj.attackerCharacterLevel = reader.ReadInt32();
			break;
		case 4:
			if (obj==null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpReviveReq(), reader);
			obj.defenderCharacterId = reader.ReadInt32();
			break;
		default:
			if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpReviveReq(), reader);
			reader.AppendExtensionData(obj);
			break;
		}
	}
	if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.belnera.smash.proto.GpReviveReq(), reader);
	return obj;
}
	/// <summary>
	/// Writes the revive reply: the resource type as an enum in field 1 and the new amount in field
	/// 2.
	/// </summary>
	static void Write(com.belnera.smash.proto.GpReviveRsp obj, ProtoBuf.ProtoWriter writer) {
	if(obj.GetType()!=typeof(com.belnera.smash.proto.GpReviveRsp)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpReviveRsp), obj.GetType());
	// The enum is not cast directly. Each known ResourceType member is mapped to an explicit wire
	// number, so reordering the C# enum members does not change what is sent.
	var updateResType = obj.updateResType; ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); switch(updateResType) {
	// The mapping is Food to 0, Water to 1, Gold to 2 and Diamond to 3. For example,
	// ResourceTypeGold goes on the wire as header 1 followed by the single byte 2.
	case com.belnera.smash.proto.ResourceType.SOFT_CURRENCY: ProtoBuf.ProtoWriter.WriteInt32(0, writer);break;
	case com.belnera.smash.proto.ResourceType.HARD_CURRENCY: ProtoBuf.ProtoWriter.WriteInt32(1, writer);break;
	case com.belnera.smash.proto.ResourceType.REAL_CURRENCY: ProtoBuf.ProtoWriter.WriteInt32(2, writer);break;
	case com.belnera.smash.proto.ResourceType.COUNT: ProtoBuf.ProtoWriter.WriteInt32(3, writer);break;
	// Any value outside the four known members, such as one made by casting an arbitrary integer
	// to ResourceType, raises an enum exception instead of writing a number.
	default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, updateResType); break; }
	// newResource is always written after the enum field, in ascending field order.
	int newResource_val = obj.newResource; ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(newResource_val, writer);
	ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
}
