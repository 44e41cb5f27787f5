/*
 * Continues the same hand-written serializer with readers and writers for the fight record
 * messages, the fight enums, gift and friend data, and the writer for GameMessage. FightRecordInfo
 * ties several of them together. Its Write calls the FightRecordCombo, FightRecordSpecial and
 * FightRecordDefend writers for fields 1 to 3, each inside a length-delimited sub-item, and its
 * Read calls the matching readers between StartSubItem and EndSubItem. Every message reader loops
 * on field headers until zero, creates its object lazily, registers it with NoteObject and keeps
 * unknown fields as extension data. Every message writer first rejects subclasses and finishes by
 * appending that data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.belnera.smash.proto;
public sealed partial class EldaNor : TypeModel { 

	/// <summary>
	/// Reads the six FightRecordDefend counters as fields 1 to 6, the same numbers its Write uses.
	/// It may receive an existing instance, as the FightRecordInfo reader passes its current
	/// defend. In that case only the fields present in the data are overwritten and the rest keep
	/// their values.
	/// </summary>
	private static global::com.belnera.smash.proto.FightRecordDefend Read(global::com.belnera.smash.proto.FightRecordDefend instance, ProtoReader reader){
		int num2;
		while ((num2 = reader.ReadFieldHeader()) > 0){
			int ordinal;
			switch (num2){
				// The default case comes first in source order but still catches only field
				// numbers other than 1 to 6; case order in a switch does not change which case
				// matches.
				default:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordDefend obj3 = new global::com.belnera.smash.proto.FightRecordDefend();
						ProtoReader.NoteObject(obj3, reader);
						instance = obj3;
					}
					reader.AppendExtensionData(instance);
					break;
				case 1:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordDefend obj2 = new global::com.belnera.smash.proto.FightRecordDefend();
						ProtoReader.NoteObject(obj2, reader);
						instance = obj2;
					}
					ordinal = reader.ReadInt32();
					instance.deflectCount = ordinal;
					break;
				case 2:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordDefend obj5 = new global::com.belnera.smash.proto.FightRecordDefend();
						ProtoReader.NoteObject(obj5, reader);
						instance = obj5;
					}
					ordinal = reader.ReadInt32();
					instance.dodgeCount = ordinal;
					break;
				case 3:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordDefend obj6 = new global::com.belnera.smash.proto.FightRecordDefend();
						ProtoReader.NoteObject(obj6, reader);
						instance = obj6;
					}
					ordinal = reader.ReadInt32();
					instance.blockCount = ordinal;
					break;
				case 4:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordDefend obj4 = new global::com.belnera.smash.proto.FightRecordDefend();
						ProtoReader.NoteObject(obj4, reader);
						instance = obj4;
					}
					ordinal = reader.ReadInt32();
					instance.deflectCountSuccess = ordinal;
					break;
				case 5:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordDefend obj7 = new global::com.belnera.smash.proto.FightRecordDefend();
						ProtoReader.NoteObject(obj7, reader);
						instance = obj7;
					}
					ordinal = reader.ReadInt32();
					instance.dodgeCountSuccess = ordinal;
					break;
				case 6:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordDefend obj = new global::com.belnera.smash.proto.FightRecordDefend();
						ProtoReader.NoteObject(obj, reader);
						instance = obj;
					}
					ordinal = reader.ReadInt32();
					instance.blockCountSuccess = ordinal;
					break;
			}
		}
		// Hit only when no field was read and no instance was passed in; the result is then a new
		// object rather than null.
		if (instance == null){
			global::com.belnera.smash.proto.FightRecordDefend obj8 = new global::com.belnera.smash.proto.FightRecordDefend();
			ProtoReader.NoteObject(obj8, reader);
			instance = obj8;
		}
		return instance;
	}

	/// <summary>
	/// Repeated fields are written as one header plus one sub-item per element: each combo gets its
	/// own field-1 header and each special its own field-2 header, so two combos produce two
	/// field-1 entries. A null or empty list writes nothing for that field. defend, field 3, is
	/// written once if non-null.
	/// </summary>
	private static void Write(global::com.belnera.smash.proto.FightRecordInfo instance, ProtoWriter writer){
		if (instance.GetType() != typeof(global::com.belnera.smash.proto.FightRecordInfo)){
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.FightRecordInfo), instance.GetType());
		}
		List<global::com.belnera.smash.proto.FightRecordCombo> list = instance.combos;
		if (list != null){
			List<global::com.belnera.smash.proto.FightRecordCombo> list2 = list;
			foreach (global::com.belnera.smash.proto.FightRecordCombo combo in list2){
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// The token from StartSubItem must go back to EndSubItem to close this
				// length-delimited element; the calls must stay paired and in this nesting order.
				SubItemToken token = ProtoWriter.StartSubItem(combo, writer);
				Write(combo, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<global::com.belnera.smash.proto.FightRecordSpecial> specials = instance.specials;
		if (specials != null){
			List<global::com.belnera.smash.proto.FightRecordSpecial> list3 = specials;
			foreach (global::com.belnera.smash.proto.FightRecordSpecial special in list3){
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken output2 = ProtoWriter.StartSubItem(special, writer);
				Write(special, writer);
				ProtoWriter.EndSubItem(output2, writer);
			}
		}
		global::com.belnera.smash.proto.FightRecordDefend fightRecordDefend = instance.defend;
		if (fightRecordDefend != null){
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken output3 = ProtoWriter.StartSubItem(fightRecordDefend, writer);
			Write(fightRecordDefend, writer);
			ProtoWriter.EndSubItem(output3, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads FightRecordInfo. Fields 1 and 2 are runs of combo and special sub-messages, each
	/// element read into a new object, while field 3 is merged into the existing defend.
	/// Unrecognised numbers go to extension data.
	/// </summary>
	private static global::com.belnera.smash.proto.FightRecordInfo Read(global::com.belnera.smash.proto.FightRecordInfo instance, ProtoReader reader){
		int num2;
		while ((num2 = reader.ReadFieldHeader()) > 0){
			List<global::com.belnera.smash.proto.FightRecordCombo> list;
			int field;
			SubItemToken token;
			switch (num2){
				default:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordInfo obj2 = new global::com.belnera.smash.proto.FightRecordInfo();
						ProtoReader.NoteObject(obj2, reader);
						instance = obj2;
					}
					reader.AppendExtensionData(instance);
					break;
				case 1:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordInfo obj4 = new global::com.belnera.smash.proto.FightRecordInfo();
						ProtoReader.NoteObject(obj4, reader);
						instance = obj4;
					}
					list = instance.combos;
					if (list == null){
						list = new List<global::com.belnera.smash.proto.FightRecordCombo>();
					}
					// The do/while takes every consecutive field-1 header in one go, and
					// TryReadFieldHeader leaves the reader in place when the next number differs,
					// so the outer loop sees it. For example, the sequence combo, combo, special
					// reads two combos here and then enters case 2.
					field = reader.FieldNumber;
					do{
						List<global::com.belnera.smash.proto.FightRecordCombo> obj3 = list;
						token = ProtoReader.StartSubItem(reader);
						global::com.belnera.smash.proto.FightRecordCombo instance4 = Read((global::com.belnera.smash.proto.FightRecordCombo)null, reader);
						ProtoReader.EndSubItem(token, reader);
						obj3.Add(instance4);
					}
					while (reader.TryReadFieldHeader(field));
					break;
				case 2:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordInfo obj6 = new global::com.belnera.smash.proto.FightRecordInfo();
						ProtoReader.NoteObject(obj6, reader);
						instance = obj6;
					}
					List<global::com.belnera.smash.proto.FightRecordSpecial> specials = instance.specials;
					if (specials == null){
						specials = new List<global::com.belnera.smash.proto.FightRecordSpecial>();
					}
					field = reader.FieldNumber;
					do{
						List<global::com.belnera.smash.proto.FightRecordSpecial> obj5 = specials;
						token = ProtoReader.StartSubItem(reader);
						global::com.belnera.smash.proto.FightRecordSpecial instance3 = Read((global::com.belnera.smash.proto.FightRecordSpecial)null, reader);
						ProtoReader.EndSubItem(token, reader);
						obj5.Add(instance3);
					}
					while (reader.TryReadFieldHeader(field));
					break;
				case 3:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordInfo obj7 = new global::com.belnera.smash.proto.FightRecordInfo();
						ProtoReader.NoteObject(obj7, reader);
						instance = obj7;
					}
					global::com.belnera.smash.proto.FightRecordDefend defend = instance.defend;
					// Passing the current defend instead of null makes a second field-3 entry
					// merge into the first rather than replace it: counters present in the later
					// entry overwrite, and the others stay.
					token = ProtoReader.StartSubItem(reader);
					global::com.belnera.smash.proto.FightRecordDefend value2 = Read(defend, reader);
					ProtoReader.EndSubItem(token, reader);
					global::com.belnera.smash.proto.FightRecordDefend value = value2;
					// The FightRecordDefend reader always returns an object, so defend is set
					// whenever field 3 appears, even for an empty sub-item.
					if (value != null){
						instance.defend = value;
					}
					break;
			}
		}
		if (instance == null){
			global::com.belnera.smash.proto.FightRecordInfo obj8 = new global::com.belnera.smash.proto.FightRecordInfo();
			ProtoReader.NoteObject(obj8, reader);
			instance = obj8;
		}
		return instance;
	}

	/// <summary>
	/// Fields 1 to 4 are always written, with killed as a boolean varint. level and typeIndex,
	/// fields 5 and 6, are written only when their Specified flags are set, mirroring how Read sets
	/// those flags.
	/// </summary>
	private static void Write(global::com.belnera.smash.proto.FightRecordSpecial instance, ProtoWriter writer){
		if (instance.GetType() != typeof(global::com.belnera.smash.proto.FightRecordSpecial)){
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.FightRecordSpecial), instance.GetType());
		}
		int id = instance.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(id, writer);
		int count = instance.count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		int useWhenStun = instance.useWhenStun;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(useWhenStun, writer);
		bool killed = instance.killed;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(killed, writer);
		if (instance.levelSpecified){
			int level = instance.level;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
		}
		if (instance.typeIndexSpecified){
			int typeIndex = instance.typeIndex;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(typeIndex, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Field 4 is read as a boolean and the rest as int32. Cases 5 and 6 also raise the Specified
	/// flags, so the next Write includes those fields.
	/// </summary>
	private static global::com.belnera.smash.proto.FightRecordSpecial Read(global::com.belnera.smash.proto.FightRecordSpecial instance, ProtoReader reader){
		int num2;
		while ((num2 = reader.ReadFieldHeader()) > 0){
			int ordinal;
			switch (num2){
				default:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordSpecial obj2 = new global::com.belnera.smash.proto.FightRecordSpecial();
						ProtoReader.NoteObject(obj2, reader);
						instance = obj2;
					}
					reader.AppendExtensionData(instance);
					break;
				case 1:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordSpecial obj6 = new global::com.belnera.smash.proto.FightRecordSpecial();
						ProtoReader.NoteObject(obj6, reader);
						instance = obj6;
					}
					ordinal = reader.ReadInt32();
					instance.id = ordinal;
					break;
				case 2:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordSpecial obj4 = new global::com.belnera.smash.proto.FightRecordSpecial();
						ProtoReader.NoteObject(obj4, reader);
						instance = obj4;
					}
					ordinal = reader.ReadInt32();
					instance.count = ordinal;
					break;
				case 3:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordSpecial obj7 = new global::com.belnera.smash.proto.FightRecordSpecial();
						ProtoReader.NoteObject(obj7, reader);
						instance = obj7;
					}
					ordinal = reader.ReadInt32();
					instance.useWhenStun = ordinal;
					break;
				case 4:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordSpecial obj5 = new global::com.belnera.smash.proto.FightRecordSpecial();
						ProtoReader.NoteObject(obj5, reader);
						instance = obj5;
					}
					bool flag = reader.ReadBoolean();
					instance.killed = flag;
					break;
				case 5:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordSpecial obj = new global::com.belnera.smash.proto.FightRecordSpecial();
						ProtoReader.NoteObject(obj, reader);
						instance = obj;
					}
					ordinal = reader.ReadInt32();
					instance.level = ordinal;
					instance.levelSpecified = true;
					break;
				case 6:
					if (instance == null){
						global::com.belnera.smash.proto.FightRecordSpecial obj3 = new global::com.belnera.smash.proto.FightRecordSpecial();
						ProtoReader.NoteObject(obj3, reader);
						instance = obj3;
					}
					ordinal = reader.ReadInt32();
					instance.typeIndex = ordinal;
					instance.typeIndexSpecified = true;
					break;
			}
		}
		if (instance == null){
			global::com.belnera.smash.proto.FightRecordSpecial obj8 = new global::com.belnera.smash.proto.FightRecordSpecial();
			ProtoReader.NoteObject(obj8, reader);
			instance = obj8;
		}
		return instance;
	}

	/// <summary>
	/// Only WIN, LOSE and SURRENDER map to wire values 1, 2 and 3, and no member is written as 0.
	/// Any other value reaches ThrowEnumException after the field header has already been written.
	/// </summary>
	private static void Write(global::com.belnera.smash.proto.FightResultType value, ProtoWriter writer){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (value){
			default:
				ProtoWriter.ThrowEnumException(writer, value);
				break;
			case global::com.belnera.smash.proto.FightResultType.WIN:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case global::com.belnera.smash.proto.FightResultType.LOSE:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case global::com.belnera.smash.proto.FightResultType.SURRENDER:
				ProtoWriter.WriteInt32(3, writer);
				break;
		}
	}

	/// <summary>
	/// The inverse mapping has no case for 0, so a zero on the wire reaches ThrowEnumException
	/// rather than becoming a member.
	/// </summary>
	private static global::com.belnera.smash.proto.FightResultType Read(global::com.belnera.smash.proto.FightResultType value, ProtoReader reader){
		global::com.belnera.smash.proto.FightResultType ordinal = default(global::com.belnera.smash.proto.FightResultType);
		int num = reader.ReadInt32();
		switch (num){
			default:
				reader.ThrowEnumException(typeof(global::com.belnera.smash.proto.FightResultType), num);
				break;
			case 1:
				ordinal = global::com.belnera.smash.proto.FightResultType.WIN;
				break;
			case 2:
				ordinal = global::com.belnera.smash.proto.FightResultType.LOSE;
				break;
			case 3:
				ordinal = global::com.belnera.smash.proto.FightResultType.SURRENDER;
				break;
		}
		return ordinal;
	}

	/// <summary>
	/// The six fight types map to 0 through 5 in the order listed; for example, BossFight is
	/// written as 3.
	/// </summary>
	private static void Write(global::com.belnera.smash.proto.FightType value, ProtoWriter writer){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (value){
			default:
				ProtoWriter.ThrowEnumException(writer, value);
				break;
			case global::com.belnera.smash.proto.FightType.PitFight:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case global::com.belnera.smash.proto.FightType.DailyFight:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case global::com.belnera.smash.proto.FightType.Tournament:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case global::com.belnera.smash.proto.FightType.BossFight:
				ProtoWriter.WriteInt32(3, writer);
				break;
			case global::com.belnera.smash.proto.FightType.ChallangeFight:
				ProtoWriter.WriteInt32(4, writer);
				break;
			case global::com.belnera.smash.proto.FightType.Tutorial:
				ProtoWriter.WriteInt32(5, writer);
				break;
		}
	}

	/// <summary>
	/// Reads one int32 without a header and maps 0 to 5 back to the fight types; anything else,
	/// such as 6, goes to ThrowEnumException.
	/// </summary>
	private static global::com.belnera.smash.proto.FightType Read(global::com.belnera.smash.proto.FightType value, ProtoReader reader){
		global::com.belnera.smash.proto.FightType ordinal = default(global::com.belnera.smash.proto.FightType);
		int num = reader.ReadInt32();
		switch (num){
			default:
				reader.ThrowEnumException(typeof(global::com.belnera.smash.proto.FightType), num);
				break;
			case 0:
				ordinal = global::com.belnera.smash.proto.FightType.PitFight;
				break;
			case 1:
				ordinal = global::com.belnera.smash.proto.FightType.DailyFight;
				break;
			case 2:
				ordinal = global::com.belnera.smash.proto.FightType.Tournament;
				break;
			case 3:
				ordinal = global::com.belnera.smash.proto.FightType.BossFight;
				break;
			case 4:
				ordinal = global::com.belnera.smash.proto.FightType.ChallangeFight;
				break;
			case 5:
				ordinal = global::com.belnera.smash.proto.FightType.Tutorial;
				break;
		}
		return ordinal;
	}

	/// <summary>
	/// payTotal and freeGiftGetPay are always written as fields 1 and 2, so zero values appear on
	/// the wire too.
	/// </summary>
	private static void Write(global::com.belnera.smash.proto.FreeGiftData instance, ProtoWriter writer){
		if (instance.GetType() != typeof(global::com.belnera.smash.proto.FreeGiftData)){
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.FreeGiftData), instance.GetType());
		}
		int payTotal = instance.payTotal;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(payTotal, writer);
		int freeGiftGetPay = instance.freeGiftGetPay;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(freeGiftGetPay, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// A field missing from the data leaves the object's existing value in place; an empty message
	/// with no instance passed in yields a new FreeGiftData.
	/// </summary>
	private static global::com.belnera.smash.proto.FreeGiftData Read(global::com.belnera.smash.proto.FreeGiftData instance, ProtoReader reader){
		int num2;
		while ((num2 = reader.ReadFieldHeader()) > 0){
			int ordinal;
			switch (num2){
				default:
					if (instance == null){
						global::com.belnera.smash.proto.FreeGiftData obj2 = new global::com.belnera.smash.proto.FreeGiftData();
						ProtoReader.NoteObject(obj2, reader);
						instance = obj2;
					}
					reader.AppendExtensionData(instance);
					break;
				case 1:
					if (instance == null){
						global::com.belnera.smash.proto.FreeGiftData obj = new global::com.belnera.smash.proto.FreeGiftData();
						ProtoReader.NoteObject(obj, reader);
						instance = obj;
					}
					ordinal = reader.ReadInt32();
					instance.payTotal = ordinal;
					break;
				case 2:
					if (instance == null){
						global::com.belnera.smash.proto.FreeGiftData obj3 = new global::com.belnera.smash.proto.FreeGiftData();
						ProtoReader.NoteObject(obj3, reader);
						instance = obj3;
					}
					ordinal = reader.ReadInt32();
					instance.freeGiftGetPay = ordinal;
					break;
			}
		}
		if (instance == null){
			global::com.belnera.smash.proto.FreeGiftData obj4 = new global::com.belnera.smash.proto.FreeGiftData();
			ProtoReader.NoteObject(obj4, reader);
			instance = obj4;
		}
		return instance;
	}

	/// <summary>
	/// openId, field 1, is written only when non-null. character, field 2, is a nested
	/// CharacterDesc written as a sub-item when present. userId, field 3, depends on
	/// userIdSpecified.
	/// </summary>
	private static void Write(global::com.belnera.smash.proto.FriendItem instance, ProtoWriter writer){
		if (instance.GetType() != typeof(global::com.belnera.smash.proto.FriendItem)){
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.FriendItem), instance.GetType());
		}
		string openId = instance.openId;
		if (openId != null){
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(openId, writer);
		}
		global::com.belnera.smash.proto.CharacterDesc character = instance.character;
		if (character != null){
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken output3 = ProtoWriter.StartSubItem(character, writer);
			Write(character, writer);
			ProtoWriter.EndSubItem(output3, writer);
		}
		if (instance.userIdSpecified){
			int userId = instance.userId;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(userId, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static global::com.belnera.smash.proto.FriendItem Read(global::com.belnera.smash.proto.FriendItem instance, ProtoReader reader){
		int num2;
		while ((num2 = reader.ReadFieldHeader()) > 0){
			switch (num2){
				default:
					if (instance == null){
						global::com.belnera.smash.proto.FriendItem obj2 = new global::com.belnera.smash.proto.FriendItem();
						ProtoReader.NoteObject(obj2, reader);
						instance = obj2;
					}
					reader.AppendExtensionData(instance);
					break;
				case 1:
					if (instance == null){
						global::com.belnera.smash.proto.FriendItem obj6 = new global::com.belnera.smash.proto.FriendItem();
						ProtoReader.NoteObject(obj6, reader);
						instance = obj6;
					}
					// A null string from the reader leaves openId untouched; otherwise the last
					// field-1 value wins.
					string text = reader.ReadString();
					if (text != null){
						instance.openId = text;
					}
					break;
				case 2:
					if (instance == null){
						global::com.belnera.smash.proto.FriendItem obj4 = new global::com.belnera.smash.proto.FriendItem();
						ProtoReader.NoteObject(obj4, reader);
						instance = obj4;
					}
					// The existing character is passed in so a repeated field 2 merges into it;
					// the result is stored only when non-null.
					global::com.belnera.smash.proto.CharacterDesc character = instance.character;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::com.belnera.smash.proto.CharacterDesc value2 = Read(character, reader);
					ProtoReader.EndSubItem(token, reader);
					global::com.belnera.smash.proto.CharacterDesc value = value2;
					if (value != null){
						instance.character = value;
					}
					break;
				case 3:
					if (instance == null){
						global::com.belnera.smash.proto.FriendItem obj3 = new global::com.belnera.smash.proto.FriendItem();
						ProtoReader.NoteObject(obj3, reader);
						instance = obj3;
					}
					// Setting userIdSpecified records that field 3 was present, which is what
					// makes Write emit it again.
					int num = reader.ReadInt32();
					instance.userId = num;
					instance.userIdSpecified = true;
					break;
			}
		}
		if (instance == null){
			global::com.belnera.smash.proto.FriendItem obj7 = new global::com.belnera.smash.proto.FriendItem();
			ProtoReader.NoteObject(obj7, reader);
			instance = obj7;
		}
		return instance;
	}

	/// <summary>
	/// Writes a GameMessage with seven known fields. title, time, expire_time, type and from go out
	/// only when their Specified flags are set, and the two strings among them must also be
	/// non-null, so a flagged but null title writes nothing. content is written whenever it is
	/// non-null. Each attachment becomes its own field-7 sub-item, in list order.
	/// </summary>
	private static void Write(global::com.belnera.smash.proto.GameMessage instance, ProtoWriter writer){
		if (instance.GetType() != typeof(global::com.belnera.smash.proto.GameMessage)){
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.GameMessage), instance.GetType());
		}
		if (instance.titleSpecified){
			string title = instance.title;
			if (title != null){
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(title, writer);
			}
		}
		string content = instance.content;
		if (content != null){
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(content, writer);
		}
		if (instance.timeSpecified){
			int time = instance.time;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(time, writer);
		}
		if (instance.expire_timeSpecified){
			int expire_time = instance.expire_time;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(expire_time, writer);
		}
		if (instance.typeSpecified){
			int num = instance.type;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		if (instance.fromSpecified){
			string from = instance.from;
			if (from != null){
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(from, writer);
			}
		}
		List<global::com.belnera.smash.proto.ItemData> attachments = instance.attachments;
		if (attachments != null){
			List<global::com.belnera.smash.proto.ItemData> list3 = attachments;
			foreach (global::com.belnera.smash.proto.ItemData data in list3){
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				SubItemToken output = ProtoWriter.StartSubItem(data, writer);
				Write(data, writer);
				ProtoWriter.EndSubItem(output, writer);
			}
		}
		// Extension data is appended last, after all known fields, so unknown fields captured on
		// read come out after field 7.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

}
