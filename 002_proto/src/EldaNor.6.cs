using com.belnera.smash.proto;
using global::System;
using ProtoBuf;
using ProtoBuf.Meta;
using global::System.Collections.Generic;

public sealed partial class EldaNor : TypeModel
{
	private static EmailItems Read(EmailItems singleton, ProtoReader source)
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
					EmailItems created = (EmailItems)(singleton = new EmailItems());
					ProtoReader.NoteObject(created, source);
				}
				List<ItemData> attachments = singleton.attachments;
				if (attachments == null)
				{
					attachments = new List<ItemData>();
				}
				int repeatedField = source.FieldNumber;
				do
				{
					List<ItemData> list = attachments;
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
				source.AppendExtensionData((IExtensible)(object)singleton);
				break;
			}
		}
		if (singleton == null)
		{
			EmailItems created = (EmailItems)(singleton = new EmailItems());
			ProtoReader.NoteObject(created, source);
		}
		return singleton;
	}

	private static void Write(EncryptedData ser, ProtoWriter dest)
	{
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

	private static void Write(ErrorCode ser, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (ser)
		{
		case ErrorCode.EC_FAILED:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case ErrorCode.EC_LOGIN_BAN:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case ErrorCode.EC_FORCE_UPDATE:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case ErrorCode.EC_VERSION_ERROR:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case ErrorCode.EC_PARAM_ERR:
			ProtoWriter.WriteInt32(4, dest);
			break;
		case ErrorCode.EC_USER_IN_ANOTHER_CELL:
			ProtoWriter.WriteInt32(5, dest);
			break;
		case ErrorCode.EC_LOGIN_FAILED:
			ProtoWriter.WriteInt32(6, dest);
			break;
		case ErrorCode.EC_NOT_FOUND:
			ProtoWriter.WriteInt32(7, dest);
			break;
		case ErrorCode.EC_NEED_EMAIL_PASSWORD:
			ProtoWriter.WriteInt32(8, dest);
			break;
		case ErrorCode.EC_INVALID_EMIAL_PASSWORD:
			ProtoWriter.WriteInt32(9, dest);
			break;
		case ErrorCode.EC_NOT_ENOUGH_SOUL_STONE:
			ProtoWriter.WriteInt32(10, dest);
			break;
		case ErrorCode.EC_VIP_LEVEL:
			ProtoWriter.WriteInt32(11, dest);
			break;
		case ErrorCode.EC_CHARACTER_LIST_FULL:
			ProtoWriter.WriteInt32(12, dest);
			break;
		case ErrorCode.EC_NOT_ENOUGH_BREAK_COUNT:
			ProtoWriter.WriteInt32(20, dest);
			break;
		case ErrorCode.EC_NOT_ENOUGH_MAX_LEVEL:
			ProtoWriter.WriteInt32(30, dest);
			break;
		case ErrorCode.EC_NOT_ENOUGH_TRAINING_LEVEL:
			ProtoWriter.WriteInt32(31, dest);
			break;
		case ErrorCode.EC_NOT_SAME_LEVEL:
			ProtoWriter.WriteInt32(40, dest);
			break;
		case ErrorCode.EC_NOT_ENOUGH_LEVEL:
			ProtoWriter.WriteInt32(50, dest);
			break;
		case ErrorCode.EC_REACH_SPYING_LEVEL_MAX:
			ProtoWriter.WriteInt32(51, dest);
			break;
		case ErrorCode.EC_REQUIRED_BOTH_HAVE_SAME_ITEM_EQUIPED:
			ProtoWriter.WriteInt32(52, dest);
			break;
		case ErrorCode.EC_EXCEEDED_MAX_PROPERTY_LEVEL:
			ProtoWriter.WriteInt32(60, dest);
			break;
		case ErrorCode.EC_NEW_USER:
			ProtoWriter.WriteInt32(61, dest);
			break;
		case ErrorCode.GEM_NOT_ENOUGH:
			ProtoWriter.WriteInt32(101, dest);
			break;
		case ErrorCode.GOLD_NOT_ENOUGH:
			ProtoWriter.WriteInt32(102, dest);
			break;
		case ErrorCode.STOREHOUSE_FUEL_NOT_ENOUGH:
			ProtoWriter.WriteInt32(103, dest);
			break;
		case ErrorCode.STOREHOUSE_DEVELOP_CHIP_NOT_ENOUGH:
			ProtoWriter.WriteInt32(106, dest);
			break;
		case ErrorCode.STOREHOUSE_ARTIFACT_NOT_ENOUGH:
			ProtoWriter.WriteInt32(107, dest);
			break;
		case ErrorCode.EC_STOREHOUSE_COUNT:
			ProtoWriter.WriteInt32(108, dest);
			break;
		case ErrorCode.EC_MAIL_DISABLED:
			ProtoWriter.WriteInt32(120, dest);
			break;
		case ErrorCode.EC_MAIL_EMPTY:
			ProtoWriter.WriteInt32(121, dest);
			break;
		case ErrorCode.EC_MAIL_FULL:
			ProtoWriter.WriteInt32(122, dest);
			break;
		case ErrorCode.EC_MAIL_ATTACH_EMPTY:
			ProtoWriter.WriteInt32(123, dest);
			break;
		case ErrorCode.EC_MAIL_INVALID:
			ProtoWriter.WriteInt32(124, dest);
			break;
		case ErrorCode.EC_STOREHOUSE_ARTIFACT_FULL:
			ProtoWriter.WriteInt32(130, dest);
			break;
		case ErrorCode.LUCK_FIGHT_DIE:
			ProtoWriter.WriteInt32(140, dest);
			break;
		case ErrorCode.LUCK_TOTAL_DIE:
			ProtoWriter.WriteInt32(141, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, (object)ser);
			break;
		}
	}

	private static ErrorCode Read(ErrorCode singleton, ProtoReader source)
	{
		ErrorCode result = default(ErrorCode);
		int value = source.ReadInt32();
		switch (value)
		{
		case 0:
			result = ErrorCode.EC_FAILED;
			break;
		case 1:
			result = ErrorCode.EC_LOGIN_BAN;
			break;
		case 2:
			result = ErrorCode.EC_FORCE_UPDATE;
			break;
		case 3:
			result = ErrorCode.EC_VERSION_ERROR;
			break;
		case 4:
			result = ErrorCode.EC_PARAM_ERR;
			break;
		case 5:
			result = ErrorCode.EC_USER_IN_ANOTHER_CELL;
			break;
		case 6:
			result = ErrorCode.EC_LOGIN_FAILED;
			break;
		case 7:
			result = ErrorCode.EC_NOT_FOUND;
			break;
		case 8:
			result = ErrorCode.EC_NEED_EMAIL_PASSWORD;
			break;
		case 9:
			result = ErrorCode.EC_INVALID_EMIAL_PASSWORD;
			break;
		case 10:
			result = ErrorCode.EC_NOT_ENOUGH_SOUL_STONE;
			break;
		case 11:
			result = ErrorCode.EC_VIP_LEVEL;
			break;
		case 12:
			result = ErrorCode.EC_CHARACTER_LIST_FULL;
			break;
		case 20:
			result = ErrorCode.EC_NOT_ENOUGH_BREAK_COUNT;
			break;
		case 30:
			result = ErrorCode.EC_NOT_ENOUGH_MAX_LEVEL;
			break;
		case 31:
			result = ErrorCode.EC_NOT_ENOUGH_TRAINING_LEVEL;
			break;
		case 40:
			result = ErrorCode.EC_NOT_SAME_LEVEL;
			break;
		case 50:
			result = ErrorCode.EC_NOT_ENOUGH_LEVEL;
			break;
		case 51:
			result = ErrorCode.EC_REACH_SPYING_LEVEL_MAX;
			break;
		case 52:
			result = ErrorCode.EC_REQUIRED_BOTH_HAVE_SAME_ITEM_EQUIPED;
			break;
		case 60:
			result = ErrorCode.EC_EXCEEDED_MAX_PROPERTY_LEVEL;
			break;
		case 61:
			result = ErrorCode.EC_NEW_USER;
			break;
		case 101:
			result = ErrorCode.GEM_NOT_ENOUGH;
			break;
		case 102:
			result = ErrorCode.GOLD_NOT_ENOUGH;
			break;
		case 103:
			result = ErrorCode.STOREHOUSE_FUEL_NOT_ENOUGH;
			break;
		case 106:
			result = ErrorCode.STOREHOUSE_DEVELOP_CHIP_NOT_ENOUGH;
			break;
		case 107:
			result = ErrorCode.STOREHOUSE_ARTIFACT_NOT_ENOUGH;
			break;
		case 108:
			result = ErrorCode.EC_STOREHOUSE_COUNT;
			break;
		case 120:
			result = ErrorCode.EC_MAIL_DISABLED;
			break;
		case 121:
			result = ErrorCode.EC_MAIL_EMPTY;
			break;
		case 122:
			result = ErrorCode.EC_MAIL_FULL;
			break;
		case 123:
			result = ErrorCode.EC_MAIL_ATTACH_EMPTY;
			break;
		case 124:
			result = ErrorCode.EC_MAIL_INVALID;
			break;
		case 130:
			result = ErrorCode.EC_STOREHOUSE_ARTIFACT_FULL;
			break;
		case 140:
			result = ErrorCode.LUCK_FIGHT_DIE;
			break;
		case 141:
			result = ErrorCode.LUCK_TOTAL_DIE;
			break;
		default:
			source.ThrowEnumException(typeof(ErrorCode), value);
			break;
		}
		return result;
	}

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

	private static void Write(FightRank ser, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (ser)
		{
		case FightRank.FRC_FAILED:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case FightRank.FRC_VICTORY:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case FightRank.FRC_BORDERLINE:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case FightRank.FRC_USER_GIVEUP:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case FightRank.FRC_ALLY_GIVEUP:
			ProtoWriter.WriteInt32(4, dest);
			break;
		case FightRank.FRC_TIMEOUT:
			ProtoWriter.WriteInt32(5, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, (object)ser);
			break;
		}
	}

	private static FightRank Read(FightRank singleton, ProtoReader source)
	{
		FightRank result = default(FightRank);
		int value = source.ReadInt32();
		switch (value)
		{
		case 0:
			result = FightRank.FRC_FAILED;
			break;
		case 1:
			result = FightRank.FRC_VICTORY;
			break;
		case 2:
			result = FightRank.FRC_BORDERLINE;
			break;
		case 3:
			result = FightRank.FRC_USER_GIVEUP;
			break;
		case 4:
			result = FightRank.FRC_ALLY_GIVEUP;
			break;
		case 5:
			result = FightRank.FRC_TIMEOUT;
			break;
		default:
			source.ThrowEnumException(typeof(FightRank), value);
			break;
		}
		return result;
	}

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
