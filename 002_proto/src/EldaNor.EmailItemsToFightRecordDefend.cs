/*
 * Converts several message types to and from the protocol buffer wire format by hand, as one part
 * of a TypeModel split across partial files. Each message Read pulls field headers from a
 * ProtoReader until it gets zero, dispatches on the field number, and fills an instance it creates
 * only once something needs it. Fields it does not know go into the object's extension data, so a
 * later Write can emit them again. Each message Write checks the exact runtime type, emits known
 * fields in field-number order, then appends that extension data. Enum pairs map members to fixed
 * wire integers, and nested messages are bracketed by StartSubItem and EndSubItem.
 */
using com.belnera.smash.proto;
using global::System;
using ProtoBuf;
using ProtoBuf.Meta;
using global::System.Collections.Generic;

public sealed partial class EldaNor : TypeModel
{
	/// <summary>
	/// Fills an EmailItems from the current message. Field 1 holds repeated ItemData sub-messages,
	/// fields 2 and 3 are int32 varints, and anything else is kept as extension data. The argument
	/// may be null; the object is then created on the first field, or after the loop for an empty
	/// message, so the caller always gets a non-null object.
	/// </summary>
	private static EmailItems Read(EmailItems singleton, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader yields zero at the end of the message or of the enclosing sub-item,
		// which ends the loop; real field numbers are always positive.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				// Creation waits until a field arrives, and each new object goes to NoteObject so
				// the reader can register it for reference tracking; the same pattern repeats in
				// every case below.
				if (singleton == null)
				{
					EmailItems created = (EmailItems)(singleton = new EmailItems());
					ProtoReader.NoteObject(created, source);
				}
				List<ItemData> attachments = singleton.attachments;
				if (attachments == null)
				{
					attachments = new List<ItemData>();
				}
				// Remembering the field number lets the do/while consume a run of consecutive
				// field-1 entries in one pass. TryReadFieldHeader only advances when the next
				// header has that same number, so any other field drops back to the outer switch,
				// and a later field-1 run re-enters this case.
				int repeatedField = source.FieldNumber;
				do
				{
					List<ItemData> list = attachments;
					// Each entry is length-delimited; the token from StartSubItem must be handed
					// to EndSubItem before the next header is read. ItemData is read starting from
					// null each time, so every entry becomes a separate object.
					SubItemToken token = ProtoReader.StartSubItem(source);
					ItemData item = Read((ItemData)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(repeatedField));
				break;
			}
			case 2:
				if (singleton == null)
				{
					EmailItems created = (EmailItems)(singleton = new EmailItems());
					ProtoReader.NoteObject(created, source);
				}
				// A repeated occurrence of field 2 or 3 simply overwrites the earlier value, so
				// the last one read wins.
				singleton.expire_time = source.ReadInt32();
				break;
			case 3:
				if (singleton == null)
				{
					EmailItems created = (EmailItems)(singleton = new EmailItems());
					ProtoReader.NoteObject(created, source);
				}
				singleton.time = source.ReadInt32();
				break;
			default:
				if (singleton == null)
				{
					EmailItems created = (EmailItems)(singleton = new EmailItems());
					ProtoReader.NoteObject(created, source);
				}
				// Unknown field numbers are not dropped: the raw field is stored on the object
				// through IExtensible so a later Write can append it again.
				source.AppendExtensionData((IExtensible)(object)singleton);
				break;
			}
		}
		// Reached only when the message had no fields at all, for example a zero-length sub-item;
		// returning a fresh instance rather than null spares callers a null check.
		if (singleton == null)
		{
			EmailItems created = (EmailItems)(singleton = new EmailItems());
			ProtoReader.NoteObject(created, source);
		}
		return singleton;
	}

	/// <summary>
	/// Writes data as field 1, length-delimited bytes; a null array writes nothing for that field,
	/// so a reader then leaves data unset.
	/// </summary>
	private static void Write(EncryptedData ser, ProtoWriter dest)
	{
		// Compares the exact runtime type, so a subclass is rejected because this method only
		// knows the fields declared on EncryptedData itself. The same guard opens every message
		// Write.
		if ((object)((object)ser).GetType() != typeof(EncryptedData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(EncryptedData), ((object)ser).GetType());
		}
		byte[] data = ser.data;
		if (data != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteBytes(data, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)(object)ser, dest);
	}

	private static EncryptedData Read(EncryptedData singleton, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (singleton == null)
				{
					EncryptedData created = (EncryptedData)(singleton = new EncryptedData());
					ProtoReader.NoteObject(created, source);
				}
				source.AppendExtensionData((IExtensible)(object)singleton);
			}
			else
			{
				if (singleton == null)
				{
					EncryptedData created = (EncryptedData)(singleton = new EncryptedData());
					ProtoReader.NoteObject(created, source);
				}
				// The existing array is handed to AppendBytes so bytes from a repeated field 1 can
				// be joined onto what was already read; the result replaces data only when
				// non-null.
				byte[] data = ProtoReader.AppendBytes(singleton.data, source);
				if (data != null)
				{
					singleton.data = data;
				}
			}
		}
		if (singleton == null)
		{
			EncryptedData created = (EncryptedData)(singleton = new EncryptedData());
			ProtoReader.NoteObject(created, source);
		}
		return singleton;
	}

	/// <summary>
	/// Writes the enum as a field-1 varint. The wire number comes from this switch, not from the
	/// member's numeric value in C#, so the two need not match. The numbering has gaps:
	/// SESSION_INVALID is 50 and SESSION_TIME_OUT is 52, while nothing maps to 13 through 19. A
	/// value with no case reaches ThrowEnumException.
	/// </summary>
	private static void Write(ErrorCode ser, ProtoWriter dest)
	{
		// The header is written before the switch, so it is already in the output when an unmapped
		// value then reaches ThrowEnumException.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (ser)
		{
		case ErrorCode.SERVER_ERROR:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case ErrorCode.NONE:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case ErrorCode.EXISTED:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case ErrorCode.SUCCESS:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case ErrorCode.FAIL:
			ProtoWriter.WriteInt32(4, dest);
			break;
		case ErrorCode.LOGIN_REGIST_NONE:
			ProtoWriter.WriteInt32(5, dest);
			break;
		case ErrorCode.LOGIN_REGIST_SUCCESS:
			ProtoWriter.WriteInt32(6, dest);
			break;
		case ErrorCode.LOGIN_REGIST_FAIL:
			ProtoWriter.WriteInt32(7, dest);
			break;
		case ErrorCode.LOGIN_REGIST_USER_EXISTED:
			ProtoWriter.WriteInt32(8, dest);
			break;
		case ErrorCode.LOGIN_NONE:
			ProtoWriter.WriteInt32(9, dest);
			break;
		case ErrorCode.LOGIN_SUCCESS:
			ProtoWriter.WriteInt32(10, dest);
			break;
		case ErrorCode.LOGIN_FAIL:
			ProtoWriter.WriteInt32(11, dest);
			break;
		case ErrorCode.LOGIN_EXISTED:
			ProtoWriter.WriteInt32(12, dest);
			break;
		case ErrorCode.INVALID_MESSAGE_SID:
			ProtoWriter.WriteInt32(20, dest);
			break;
		case ErrorCode.CHARACTER_NOT_EXIST:
			ProtoWriter.WriteInt32(30, dest);
			break;
		case ErrorCode.CHARACTER_SLOTS_FULL:
			ProtoWriter.WriteInt32(31, dest);
			break;
		case ErrorCode.RESOURCE_NOT_ENOUGH:
			ProtoWriter.WriteInt32(40, dest);
			break;
		case ErrorCode.SESSION_INVALID:
			ProtoWriter.WriteInt32(50, dest);
			break;
		case ErrorCode.FAIL_BY_GUARDIAN_LESS_MONEY:
			ProtoWriter.WriteInt32(51, dest);
			break;
		case ErrorCode.SESSION_TIME_OUT:
			ProtoWriter.WriteInt32(52, dest);
			break;
		case ErrorCode.SOCIAL_BINDING_SERIAL_NUMBER_NONE:
			ProtoWriter.WriteInt32(60, dest);
			break;
		case ErrorCode.SOCIAL_BINDING_SN_EXSIST:
			ProtoWriter.WriteInt32(61, dest);
			break;
		case ErrorCode.GP_USERDATA_REQUEST_NONE:
			ProtoWriter.WriteInt32(101, dest);
			break;
		case ErrorCode.GP_USERDATA_REQUEST_SUCCESS:
			ProtoWriter.WriteInt32(102, dest);
			break;
		case ErrorCode.GP_USERDATA_REQUEST_NOT_LOGIN:
			ProtoWriter.WriteInt32(103, dest);
			break;
		case ErrorCode.GP_USERDATA_STORE_NONE:
			ProtoWriter.WriteInt32(106, dest);
			break;
		case ErrorCode.GP_USERDATA_STORE_SUCCESS:
			ProtoWriter.WriteInt32(107, dest);
			break;
		case ErrorCode.GP_USERDATA_STORE_NOT_LOGIN:
			ProtoWriter.WriteInt32(108, dest);
			break;
		case ErrorCode.GP_ITEM_NOT_FOUND:
			ProtoWriter.WriteInt32(120, dest);
			break;
		case ErrorCode.GP_ITEM_INVALID_TID:
			ProtoWriter.WriteInt32(121, dest);
			break;
		case ErrorCode.GP_ITEM_NOT_USABLE:
			ProtoWriter.WriteInt32(122, dest);
			break;
		case ErrorCode.GP_ITEM_INVENTORY_FULL:
			ProtoWriter.WriteInt32(123, dest);
			break;
		case ErrorCode.GP_ITEM_INVALID_GOODS:
			ProtoWriter.WriteInt32(124, dest);
			break;
		case ErrorCode.PREVIOUS_FIGHT_NOT_FINISHED:
			ProtoWriter.WriteInt32(130, dest);
			break;
		case ErrorCode.MISSION_NOT_EXIST:
			ProtoWriter.WriteInt32(140, dest);
			break;
		case ErrorCode.MISSION_NOT_COMPELTE:
			ProtoWriter.WriteInt32(141, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, (object)ser);
			break;
		}
	}

	/// <summary>
	/// Reverse of the mapping above: reads one int32 and picks the matching member. It does not
	/// read a field header itself, so the reader must already sit on the value, and the incoming
	/// argument is not used. An unlisted number such as 13 goes to ThrowEnumException instead of
	/// producing a member.
	/// </summary>
	private static ErrorCode Read(ErrorCode singleton, ProtoReader source)
	{
		ErrorCode result = default(ErrorCode);
		int value = source.ReadInt32();
		switch (value)
		{
		case 0:
			result = ErrorCode.SERVER_ERROR;
			break;
		case 1:
			result = ErrorCode.NONE;
			break;
		case 2:
			result = ErrorCode.EXISTED;
			break;
		case 3:
			result = ErrorCode.SUCCESS;
			break;
		case 4:
			result = ErrorCode.FAIL;
			break;
		case 5:
			result = ErrorCode.LOGIN_REGIST_NONE;
			break;
		case 6:
			result = ErrorCode.LOGIN_REGIST_SUCCESS;
			break;
		case 7:
			result = ErrorCode.LOGIN_REGIST_FAIL;
			break;
		case 8:
			result = ErrorCode.LOGIN_REGIST_USER_EXISTED;
			break;
		case 9:
			result = ErrorCode.LOGIN_NONE;
			break;
		case 10:
			result = ErrorCode.LOGIN_SUCCESS;
			break;
		case 11:
			result = ErrorCode.LOGIN_FAIL;
			break;
		case 12:
			result = ErrorCode.LOGIN_EXISTED;
			break;
		case 20:
			result = ErrorCode.INVALID_MESSAGE_SID;
			break;
		case 30:
			result = ErrorCode.CHARACTER_NOT_EXIST;
			break;
		case 31:
			result = ErrorCode.CHARACTER_SLOTS_FULL;
			break;
		case 40:
			result = ErrorCode.RESOURCE_NOT_ENOUGH;
			break;
		case 50:
			result = ErrorCode.SESSION_INVALID;
			break;
		case 51:
			result = ErrorCode.FAIL_BY_GUARDIAN_LESS_MONEY;
			break;
		case 52:
			result = ErrorCode.SESSION_TIME_OUT;
			break;
		case 60:
			result = ErrorCode.SOCIAL_BINDING_SERIAL_NUMBER_NONE;
			break;
		case 61:
			result = ErrorCode.SOCIAL_BINDING_SN_EXSIST;
			break;
		case 101:
			result = ErrorCode.GP_USERDATA_REQUEST_NONE;
			break;
		case 102:
			result = ErrorCode.GP_USERDATA_REQUEST_SUCCESS;
			break;
		case 103:
			result = ErrorCode.GP_USERDATA_REQUEST_NOT_LOGIN;
			break;
		case 106:
			result = ErrorCode.GP_USERDATA_STORE_NONE;
			break;
		case 107:
			result = ErrorCode.GP_USERDATA_STORE_SUCCESS;
			break;
		case 108:
			result = ErrorCode.GP_USERDATA_STORE_NOT_LOGIN;
			break;
		case 120:
			result = ErrorCode.GP_ITEM_NOT_FOUND;
			break;
		case 121:
			result = ErrorCode.GP_ITEM_INVALID_TID;
			break;
		case 122:
			result = ErrorCode.GP_ITEM_NOT_USABLE;
			break;
		case 123:
			result = ErrorCode.GP_ITEM_INVENTORY_FULL;
			break;
		case 124:
			result = ErrorCode.GP_ITEM_INVALID_GOODS;
			break;
		case 130:
			result = ErrorCode.PREVIOUS_FIGHT_NOT_FINISHED;
			break;
		case 140:
			result = ErrorCode.MISSION_NOT_EXIST;
			break;
		case 141:
			result = ErrorCode.MISSION_NOT_COMPELTE;
			break;
		default:
			source.ThrowEnumException(typeof(ErrorCode), value);
			break;
		}
		return result;
	}

	/// <summary>
	/// Fields 1 to 4 are always written, even when zero or false. Fields 5 and 6 are written only
	/// when their Specified flags are set, and Read sets those flags whenever it sees the field, so
	/// presence survives a round trip.
	/// </summary>
	private static void Write(FightData ser, ProtoWriter dest)
	{
		if ((object)((object)ser).GetType() != typeof(FightData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(FightData), ((object)ser).GetType());
		}
		bool fighting = ser.fighting;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(fighting, dest);
		int userId = ser.userId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(userId, dest);
		int characterId = ser.characterId;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(characterId, dest);
		int selfCharacterId = ser.selfCharacterId;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(selfCharacterId, dest);
		if (ser.fightStartTimeSpecified)
		{
			int fightStartTime = ser.fightStartTime;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(fightStartTime, dest);
		}
		if (ser.fightReviveCountSpecified)
		{
			int fightReviveCount = ser.fightReviveCount;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(fightReviveCount, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)(object)ser, dest);
	}

	private static FightData Read(FightData singleton, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (singleton == null)
				{
					FightData created = (FightData)(singleton = new FightData());
					ProtoReader.NoteObject(created, source);
				}
				bool fighting = source.ReadBoolean();
				singleton.fighting = fighting;
				break;
			}
			case 2:
				if (singleton == null)
				{
					FightData created = (FightData)(singleton = new FightData());
					ProtoReader.NoteObject(created, source);
				}
				singleton.userId = source.ReadInt32();
				break;
			case 3:
				if (singleton == null)
				{
					FightData created = (FightData)(singleton = new FightData());
					ProtoReader.NoteObject(created, source);
				}
				singleton.characterId = source.ReadInt32();
				break;
			case 4:
				if (singleton == null)
				{
					FightData created = (FightData)(singleton = new FightData());
					ProtoReader.NoteObject(created, source);
				}
				singleton.selfCharacterId = source.ReadInt32();
				break;
			case 5:
				if (singleton == null)
				{
					FightData created = (FightData)(singleton = new FightData());
					ProtoReader.NoteObject(created, source);
				}
				singleton.fightStartTime = source.ReadInt32();
				// Setting the flag alongside the value is what lets Write emit field 5 again. A
				// message without field 5 leaves both the value and the flag as they were.
				singleton.fightStartTimeSpecified = true;
				break;
			case 6:
				if (singleton == null)
				{
					FightData created = (FightData)(singleton = new FightData());
					ProtoReader.NoteObject(created, source);
				}
				singleton.fightReviveCount = source.ReadInt32();
				singleton.fightReviveCountSpecified = true;
				break;
			default:
				if (singleton == null)
				{
					FightData created = (FightData)(singleton = new FightData());
					ProtoReader.NoteObject(created, source);
				}
				source.AppendExtensionData((IExtensible)(object)singleton);
				break;
			}
		}
		if (singleton == null)
		{
			FightData created = (FightData)(singleton = new FightData());
			ProtoReader.NoteObject(created, source);
		}
		return singleton;
	}

	/// <summary>
	/// The six ranks map to 0 through 5 in order from C to SSS; for example, SS is written as 4 and
	/// read back from 4.
	/// </summary>
	private static void Write(FightRank ser, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (ser)
		{
		case FightRank.C:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case FightRank.B:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case FightRank.A:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case FightRank.S:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case FightRank.SS:
			ProtoWriter.WriteInt32(4, dest);
			break;
		case FightRank.SSS:
			ProtoWriter.WriteInt32(5, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, (object)ser);
			break;
		}
	}

	/// <summary>
	/// Reads the rank number: 0 yields C and 5 yields SSS, while 6 or any negative value goes to
	/// ThrowEnumException.
	/// </summary>
	private static FightRank Read(FightRank singleton, ProtoReader source)
	{
		FightRank result = default(FightRank);
		int value = source.ReadInt32();
		switch (value)
		{
		case 0:
			result = FightRank.C;
			break;
		case 1:
			result = FightRank.B;
			break;
		case 2:
			result = FightRank.A;
			break;
		case 3:
			result = FightRank.S;
			break;
		case 4:
			result = FightRank.SS;
			break;
		case 5:
			result = FightRank.SSS;
			break;
		default:
			source.ThrowEnumException(typeof(FightRank), value);
			break;
		}
		return result;
	}

	/// <summary>
	/// id and count, fields 1 and 2, are always written; level and typeIndex, fields 3 and 4, only
	/// when their Specified flags are set.
	/// </summary>
	private static void Write(FightRecordCombo ser, ProtoWriter dest)
	{
		if ((object)((object)ser).GetType() != typeof(FightRecordCombo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(FightRecordCombo), ((object)ser).GetType());
		}
		int id = ser.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(id, dest);
		int count = ser.count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(count, dest);
		if (ser.levelSpecified)
		{
			int level = ser.level;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(level, dest);
		}
		if (ser.typeIndexSpecified)
		{
			int typeIndex = ser.typeIndex;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(typeIndex, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)(object)ser, dest);
	}

	/// <summary>
	/// Reading field 3 or 4 also sets the matching Specified flag, so an object read without those
	/// fields is written back without them.
	/// </summary>
	private static FightRecordCombo Read(FightRecordCombo singleton, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (singleton == null)
				{
					FightRecordCombo created = (FightRecordCombo)(singleton = new FightRecordCombo());
					ProtoReader.NoteObject(created, source);
				}
				singleton.id = source.ReadInt32();
				break;
			case 2:
				if (singleton == null)
				{
					FightRecordCombo created = (FightRecordCombo)(singleton = new FightRecordCombo());
					ProtoReader.NoteObject(created, source);
				}
				singleton.count = source.ReadInt32();
				break;
			case 3:
				if (singleton == null)
				{
					FightRecordCombo created = (FightRecordCombo)(singleton = new FightRecordCombo());
					ProtoReader.NoteObject(created, source);
				}
				singleton.level = source.ReadInt32();
				singleton.levelSpecified = true;
				break;
			case 4:
				if (singleton == null)
				{
					FightRecordCombo created = (FightRecordCombo)(singleton = new FightRecordCombo());
					ProtoReader.NoteObject(created, source);
				}
				singleton.typeIndex = source.ReadInt32();
				singleton.typeIndexSpecified = true;
				break;
			default:
				if (singleton == null)
				{
					FightRecordCombo created = (FightRecordCombo)(singleton = new FightRecordCombo());
					ProtoReader.NoteObject(created, source);
				}
				source.AppendExtensionData((IExtensible)(object)singleton);
				break;
			}
		}
		if (singleton == null)
		{
			FightRecordCombo created = (FightRecordCombo)(singleton = new FightRecordCombo());
			ProtoReader.NoteObject(created, source);
		}
		return singleton;
	}

	/// <summary>
	/// All six counters go out unconditionally as varints: the three attempt counts as fields 1 to
	/// 3 and the three success counts as fields 4 to 6. The matching Read uses the same numbers.
	/// </summary>
	private static void Write(FightRecordDefend ser, ProtoWriter dest)
	{
		if ((object)((object)ser).GetType() != typeof(FightRecordDefend))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(FightRecordDefend), ((object)ser).GetType());
		}
		int deflectCount = ser.deflectCount;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(deflectCount, dest);
		int dodgeCount = ser.dodgeCount;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(dodgeCount, dest);
		int blockCount = ser.blockCount;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(blockCount, dest);
		int deflectCountSuccess = ser.deflectCountSuccess;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(deflectCountSuccess, dest);
		int dodgeCountSuccess = ser.dodgeCountSuccess;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(dodgeCountSuccess, dest);
		int blockCountSuccess = ser.blockCountSuccess;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(blockCountSuccess, dest);
		ProtoWriter.AppendExtensionData((IExtensible)(object)ser, dest);
	}
}
