/*
 * Converts reward messages, their entries, the reward reason and type enums, session data and a
 * shared-constant enum to and from the protobuf wire format, using paired Write and Read overloads
 * on one TypeModel. Each Write method emits fields in a fixed order. It writes nested entries as
 * length-prefixed sub-items and ends by appending any kept extension data. Each Read method loops
 * over field headers until the reader returns zero or less, creating its target object on the
 * first field it meets. Enum values are mapped through explicit switches on both sides, so a
 * number outside the listed cases raises an enum exception. Optional fields are sent only when
 * their Specified flag is set, and reading such a field sets the flag again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EldaNor : TypeModel {
	/// <summary>
	/// Writes a Reward as field 1 (reason) followed by one field-2 sub-message per entry. The
	/// reason must be one of 1 to 6: a reason left at 0 falls to the default branch and throws.
	/// </summary>
	private static void Write(com.belnera.smash.proto.Reward obj, ProtoWriter writer) {
		// The wire layout is fixed for this exact type, so an instance of any subclass is rejected
		// before anything is written.
		if (obj.GetType() != typeof(com.belnera.smash.proto.Reward)) TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.Reward), obj.GetType());
		com.belnera.smash.proto.RewardReason value = obj.reason;
		// The header goes out before the value is checked, so if the switch throws, the header is
		// already in the stream.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (((int)value)) {
		case 1:
			ProtoWriter.WriteInt32(((int)1), writer);
			break;
		case 2:
			ProtoWriter.WriteInt32(((int)2), writer);
			break;
		case 3:
			ProtoWriter.WriteInt32(((int)3), writer);
			break;
		case 4:
			ProtoWriter.WriteInt32(((int)4), writer);
			break;
		case 5:
			ProtoWriter.WriteInt32(((int)5), writer);
			break;
		case 6:
			ProtoWriter.WriteInt32(((int)6), writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
		// A null list and an empty list both write nothing. Each entry becomes its own field-2
		// record rather than a packed block, so two entries produce two field-2 headers.
		System.Collections.Generic.List<com.belnera.smash.proto.RewardEntry> list = obj.entries;
		if (list != null) {
			System.Collections.Generic.List<com.belnera.smash.proto.RewardEntry> items = list;
			foreach (com.belnera.smash.proto.RewardEntry item in items) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				// StartSubItem and EndSubItem must stay paired around the nested Write, because
				// together they produce the entry's length prefix.
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Unknown fields kept by an earlier Read are written back here, so they survive a read and
		// write round trip.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Fills obj if it is given, otherwise creates a Reward on the first field. The empty-stream
	/// check at the end means it never returns null.
	/// </summary>
	private static com.belnera.smash.proto.Reward Read(com.belnera.smash.proto.Reward obj, ProtoReader reader) {
		com.belnera.smash.proto.RewardReason value = default(com.belnera.smash.proto.RewardReason);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int fieldNumber;
			switch (field) {
			case 1:
				if (obj == null) {
					com.belnera.smash.proto.Reward instance = new com.belnera.smash.proto.Reward();
					// The new instance is registered with the reader before its fields are filled.
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				// Despite its name, fieldNumber here holds the decoded reason number, not a field
				// number.
				fieldNumber = reader.ReadInt32();
				switch (fieldNumber) {
				case 1:
					value = com.belnera.smash.proto.RewardReason.NORMAL;
					break;
				case 2:
					value = com.belnera.smash.proto.RewardReason.PLAYER_LEVEL_UP;
					break;
				case 3:
					value = com.belnera.smash.proto.RewardReason.SPONSOR;
					break;
				case 4:
					value = com.belnera.smash.proto.RewardReason.MISSED;
					break;
				case 5:
					value = com.belnera.smash.proto.RewardReason.ANIFORM_LEVEL_UP;
					break;
				case 6:
					value = com.belnera.smash.proto.RewardReason.NO_SPONSOR;
					break;
				default:
					// A number such as 7 is not a known reason, so it throws and stops reading.
					reader.ThrowEnumException(typeof(com.belnera.smash.proto.RewardReason), fieldNumber);
					break;
				}
				obj.reason = value;
				break;
			case 2:
				if (obj == null) {
					com.belnera.smash.proto.Reward instance = new com.belnera.smash.proto.Reward();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				System.Collections.Generic.List<com.belnera.smash.proto.RewardEntry> typedList = obj.entries;
				if (typedList == null) {
					typedList = new System.Collections.Generic.List<com.belnera.smash.proto.RewardEntry>();
				}
				// The current field number is saved so the do-while can keep taking back-to-back
				// field-2 records. TryReadFieldHeader only advances when the next header is field
				// 2 again, so three adjacent entries are read in one pass.
				fieldNumber = reader.FieldNumber;
				do {
					System.Collections.Generic.List<com.belnera.smash.proto.RewardEntry> items = typedList;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes the entry Read create a fresh RewardEntry for each
					// record.
					com.belnera.smash.proto.RewardEntry item = Read((com.belnera.smash.proto.RewardEntry) null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				} while (reader.TryReadFieldHeader(fieldNumber));
				break;
			default:
				if (obj == null) {
					com.belnera.smash.proto.Reward instance = new com.belnera.smash.proto.Reward();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				// Any other field number is stored on obj as extension data, which the Write above
				// later appends.
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// A message with no fields still yields a default Reward instead of null.
		if (obj == null) {
			com.belnera.smash.proto.Reward instance = new com.belnera.smash.proto.Reward();
			ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Writes a RewardEntry with type as field 1 and value1 as field 2 on every call, and value2 as
	/// field 3 only when flagged. Type 0 (RT_NONE) is a listed case, so an entry with a default
	/// type writes without error.
	/// </summary>
	private static void Write(com.belnera.smash.proto.RewardEntry obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(com.belnera.smash.proto.RewardEntry)) TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.RewardEntry), obj.GetType());
		com.belnera.smash.proto.RewardType value = obj.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// Accepted type numbers are 0 to 7, and any other value throws.
		switch (((int)value)) {
		case 0:
			ProtoWriter.WriteInt32(((int)0), writer);
			break;
		case 1:
			ProtoWriter.WriteInt32(((int)1), writer);
			break;
		case 2:
			ProtoWriter.WriteInt32(((int)2), writer);
			break;
		case 3:
			ProtoWriter.WriteInt32(((int)3), writer);
			break;
		case 4:
			ProtoWriter.WriteInt32(((int)4), writer);
			break;
		case 5:
			ProtoWriter.WriteInt32(((int)5), writer);
			break;
		case 6:
			ProtoWriter.WriteInt32(((int)6), writer);
			break;
		case 7:
			ProtoWriter.WriteInt32(((int)7), writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
		int value1 = obj.value1;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value1, writer);
		// When value2Specified is false, value2 is dropped even if it is nonzero.
		if (obj.value2Specified) {
			int value2 = obj.value2;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value2, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads a RewardEntry field by field, using the same lazy creation and end-of-stream fallback
	/// as the Reward reader.
	/// </summary>
	private static com.belnera.smash.proto.RewardEntry Read(com.belnera.smash.proto.RewardEntry obj, ProtoReader reader) {
		com.belnera.smash.proto.RewardType value = default(com.belnera.smash.proto.RewardType);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int fieldNumber;
			switch (field) {
			case 1:
				if (obj == null) {
					com.belnera.smash.proto.RewardEntry instance = new com.belnera.smash.proto.RewardEntry();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				fieldNumber = reader.ReadInt32();
				// Maps wire numbers 0 to 7 to their RewardType names, and an unknown number
				// throws.
				switch (fieldNumber) {
				case 0:
					value = com.belnera.smash.proto.RewardType.REWARD_INVALID;
					break;
				case 1:
					value = com.belnera.smash.proto.RewardType.REWARD_SOFT_CURRENCY;
					break;
				case 2:
					value = com.belnera.smash.proto.RewardType.REWARD_HARD_CURRENCY;
					break;
				case 3:
					value = com.belnera.smash.proto.RewardType.REWARD_ITEM;
					break;
				case 4:
					value = com.belnera.smash.proto.RewardType.REWARD_XP;
					break;
				case 5:
					value = com.belnera.smash.proto.RewardType.REWARD_CUP;
					break;
				case 6:
					value = com.belnera.smash.proto.RewardType.REWARD_SKILLPOINT;
					break;
				case 7:
					value = com.belnera.smash.proto.RewardType.REWARD_FAME;
					break;
				default:
					reader.ThrowEnumException(typeof(com.belnera.smash.proto.RewardType), fieldNumber);
					break;
				}
				obj.type = value;
				break;
			case 2:
				if (obj == null) {
					com.belnera.smash.proto.RewardEntry instance = new com.belnera.smash.proto.RewardEntry();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				fieldNumber = reader.ReadInt32();
				// If field 2 appears more than once, the last value read is kept.
				obj.value1 = fieldNumber;
				break;
			case 3:
				if (obj == null) {
					com.belnera.smash.proto.RewardEntry instance = new com.belnera.smash.proto.RewardEntry();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				fieldNumber = reader.ReadInt32();
				obj.value2 = fieldNumber;
				// Setting the flag means a later Write sends field 3 again, so the optional value
				// survives a round trip.
				obj.value2Specified = true;
				break;
			default:
				if (obj == null) {
					com.belnera.smash.proto.RewardEntry instance = new com.belnera.smash.proto.RewardEntry();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				// Unrecognised fields are kept on the entry as extension data.
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null) {
			com.belnera.smash.proto.RewardEntry instance = new com.belnera.smash.proto.RewardEntry();
			ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Writes a RewardReason on its own, under field header 1 with the same 1 to 6 numbering used
	/// inside Reward.
	/// </summary>
	private static void Write(com.belnera.smash.proto.RewardReason obj, ProtoWriter writer) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (((int)(obj))) {
		case 1:
			ProtoWriter.WriteInt32(((int)1), writer);
			break;
		case 2:
			ProtoWriter.WriteInt32(((int)2), writer);
			break;
		case 3:
			ProtoWriter.WriteInt32(((int)3), writer);
			break;
		case 4:
			ProtoWriter.WriteInt32(((int)4), writer);
			break;
		case 5:
			ProtoWriter.WriteInt32(((int)5), writer);
			break;
		case 6:
			ProtoWriter.WriteInt32(((int)6), writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, obj);
			break;
		}
	}
	/// <summary>
	/// Reads only the varint value, because the caller has already consumed the field header.
	/// Numbers 1 to 6 map to reasons, and anything else throws.
	/// </summary>
	private static com.belnera.smash.proto.RewardReason Read(com.belnera.smash.proto.RewardReason obj, ProtoReader reader) {
		com.belnera.smash.proto.RewardReason value = default(com.belnera.smash.proto.RewardReason);
		int fieldNumber = reader.ReadInt32();
		switch (fieldNumber) {
		case 1:
			value = com.belnera.smash.proto.RewardReason.NORMAL;
			break;
		case 2:
			value = com.belnera.smash.proto.RewardReason.PLAYER_LEVEL_UP;
			break;
		case 3:
			value = com.belnera.smash.proto.RewardReason.SPONSOR;
			break;
		case 4:
			value = com.belnera.smash.proto.RewardReason.MISSED;
			break;
		case 5:
			value = com.belnera.smash.proto.RewardReason.ANIFORM_LEVEL_UP;
			break;
		case 6:
			value = com.belnera.smash.proto.RewardReason.NO_SPONSOR;
			break;
		default:
			reader.ThrowEnumException(typeof(com.belnera.smash.proto.RewardReason), fieldNumber);
			break;
		}
		return value;
	}
	/// <summary>
	/// Writes a RewardType on its own, under field header 1 with the 0 to 7 numbering used inside
	/// RewardEntry.
	/// </summary>
	private static void Write(com.belnera.smash.proto.RewardType obj, ProtoWriter writer) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (((int)(obj))) {
		case 0:
			ProtoWriter.WriteInt32(((int)0), writer);
			break;
		case 1:
			ProtoWriter.WriteInt32(((int)1), writer);
			break;
		case 2:
			ProtoWriter.WriteInt32(((int)2), writer);
			break;
		case 3:
			ProtoWriter.WriteInt32(((int)3), writer);
			break;
		case 4:
			ProtoWriter.WriteInt32(((int)4), writer);
			break;
		case 5:
			ProtoWriter.WriteInt32(((int)5), writer);
			break;
		case 6:
			ProtoWriter.WriteInt32(((int)6), writer);
			break;
		case 7:
			ProtoWriter.WriteInt32(((int)7), writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, obj);
			break;
		}
	}
	/// <summary>
	/// Reads a bare RewardType varint. Numbers 0 to 7 map to types, and any other number throws.
	/// </summary>
	private static com.belnera.smash.proto.RewardType Read(com.belnera.smash.proto.RewardType obj, ProtoReader reader) {
		com.belnera.smash.proto.RewardType value = default(com.belnera.smash.proto.RewardType);
		int fieldNumber = reader.ReadInt32();
		switch (fieldNumber) {
		case 0:
			value = com.belnera.smash.proto.RewardType.REWARD_INVALID;
			break;
		case 1:
			value = com.belnera.smash.proto.RewardType.REWARD_SOFT_CURRENCY;
			break;
		case 2:
			value = com.belnera.smash.proto.RewardType.REWARD_HARD_CURRENCY;
			break;
		case 3:
			value = com.belnera.smash.proto.RewardType.REWARD_ITEM;
			break;
		case 4:
			value = com.belnera.smash.proto.RewardType.REWARD_XP;
			break;
		case 5:
			value = com.belnera.smash.proto.RewardType.REWARD_CUP;
			break;
		case 6:
			value = com.belnera.smash.proto.RewardType.REWARD_SKILLPOINT;
			break;
		case 7:
			value = com.belnera.smash.proto.RewardType.REWARD_FAME;
			break;
		default:
			reader.ThrowEnumException(typeof(com.belnera.smash.proto.RewardType), fieldNumber);
			break;
		}
		return value;
	}
	/// <summary>
	/// Writes SessionData. sessionId (64-bit), userId and lastUpdateTime are always written as
	/// fields 1 to 3. encryptionKey, msgSid and activeCountIncTime follow as fields 4 to 6 only
	/// when their flags are set.
	/// </summary>
	private static void Write(com.belnera.smash.proto.SessionData obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(com.belnera.smash.proto.SessionData)) TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.SessionData), obj.GetType());
		long value = obj.sessionId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(value, writer);
		int value0 = obj.userId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value0, writer);
		int value1 = obj.lastUpdateTime;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value1, writer);
		// Field 4 needs both the flag and a non-null array, so a flagged but null key writes
		// nothing.
		if (obj.encryptionKeySpecified) {
			byte[] value2 = obj.encryptionKey;
			if (value2 != null) {
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteBytes(value2, writer);
			}
		}
		// msgSid is written only when msgSidSpecified is set, so a nonzero msgSid with the flag
		// false is not sent.
		if (obj.msgSidSpecified) {
			int value3 = obj.msgSid;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value3, writer);
		}
		// activeCountIncTime is written as a 64-bit varint, and only when its flag is set.
		if (obj.activeCountIncTimeSpecified) {
			long value4 = obj.activeCountIncTime;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt64(value4, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads SessionData. Fields 1 to 3 are plain assignments, where the last occurrence wins.
	/// Fields 4 to 6 also set their Specified flags.
	/// </summary>
	private static com.belnera.smash.proto.SessionData Read(com.belnera.smash.proto.SessionData obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			long longValue;
			int intValue;
			byte[] bytes;
			switch (field) {
			case 1:
				if (obj == null) {
					com.belnera.smash.proto.SessionData instance = new com.belnera.smash.proto.SessionData();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				longValue = reader.ReadInt64();
				obj.sessionId = longValue;
				break;
			case 2:
				if (obj == null) {
					com.belnera.smash.proto.SessionData instance = new com.belnera.smash.proto.SessionData();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				intValue = reader.ReadInt32();
				obj.userId = intValue;
				break;
			case 3:
				if (obj == null) {
					com.belnera.smash.proto.SessionData instance = new com.belnera.smash.proto.SessionData();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				intValue = reader.ReadInt32();
				obj.lastUpdateTime = intValue;
				break;
			case 4:
				if (obj == null) {
					com.belnera.smash.proto.SessionData instance = new com.belnera.smash.proto.SessionData();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				// The existing array is passed in so the reader can add the new bytes to it
				// instead of starting a new array.
				bytes = ProtoReader.AppendBytes(obj.encryptionKey, reader);
				// A null result leaves the stored key unchanged, but the flag below is still set
				// to true.
				if (bytes != null) obj.encryptionKey = bytes;
				obj.encryptionKeySpecified = true;
				break;
			case 5:
				if (obj == null) {
					com.belnera.smash.proto.SessionData instance = new com.belnera.smash.proto.SessionData();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				intValue = reader.ReadInt32();
				obj.msgSid = intValue;
				// Setting the flag here lets msgSid be written again by the Write above.
				obj.msgSidSpecified = true;
				break;
			case 6:
				if (obj == null) {
					com.belnera.smash.proto.SessionData instance = new com.belnera.smash.proto.SessionData();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				longValue = reader.ReadInt64();
				obj.activeCountIncTime = longValue;
				// Setting the flag here lets activeCountIncTime be written again by the Write
				// above.
				obj.activeCountIncTimeSpecified = true;
				break;
			default:
				if (obj == null) {
					com.belnera.smash.proto.SessionData instance = new com.belnera.smash.proto.SessionData();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				// Fields other than 1 to 6 are kept as extension data.
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// An empty stream still returns a default SessionData.
		if (obj == null) {
			com.belnera.smash.proto.SessionData instance = new com.belnera.smash.proto.SessionData();
			ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Writes a SharedConst as a field-1 varint. The switch lists exactly the accepted values in
	/// its own order, including -1 and 100000, and any other value throws. As an int32 varint, -1
	/// takes ten bytes on the wire.
	/// </summary>
	private static void Write(com.belnera.smash.proto.SharedConst obj, ProtoWriter writer) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (((int)(obj))) {
		case 25:
			ProtoWriter.WriteInt32(((int)25), writer);
			break;
		case 3:
			ProtoWriter.WriteInt32(((int)3), writer);
			break;
		case -1:
			ProtoWriter.WriteInt32(((int)-1), writer);
			break;
		case 0:
			ProtoWriter.WriteInt32(((int)0), writer);
			break;
		case 10:
			ProtoWriter.WriteInt32(((int)10), writer);
			break;
		case 57:
			ProtoWriter.WriteInt32(((int)57), writer);
			break;
		case 59:
			ProtoWriter.WriteInt32(((int)59), writer);
			break;
		case 115:
			ProtoWriter.WriteInt32(((int)115), writer);
			break;
		case 119:
			ProtoWriter.WriteInt32(((int)119), writer);
			break;
		case 100000:
			ProtoWriter.WriteInt32(((int)100000), writer);
			break;
		case 9:
			ProtoWriter.WriteInt32(((int)9), writer);
			break;
		case 21:
			ProtoWriter.WriteInt32(((int)21), writer);
			break;
		case 12:
			ProtoWriter.WriteInt32(((int)12), writer);
			break;
		case 166:
			ProtoWriter.WriteInt32(((int)166), writer);
			break;
		case 100:
			ProtoWriter.WriteInt32(((int)100), writer);
			break;
		case 5:
			ProtoWriter.WriteInt32(((int)5), writer);
			break;
		case 4:
			ProtoWriter.WriteInt32(((int)4), writer);
			break;
		case 1:
			ProtoWriter.WriteInt32(((int)1), writer);
			break;
		case 7:
			ProtoWriter.WriteInt32(((int)7), writer);
			break;
		case 24:
			ProtoWriter.WriteInt32(((int)24), writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, obj);
			break;
		}
	}
}
