#pragma warning disable 1591, 0612, 3021
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using pb = global::ProtoBuf;

public sealed partial class EldaNor : TypeModel
{
/// <summary>
/// Writes only UserData's fields into the writer's current position; any outer field header and
/// length framing come from the caller.
/// </summary>
private static void Write(com.belnera.smash.proto.UserData obj, pb::ProtoWriter writer)
{
	// Requires an exact type match: an instance of a subclass throws instead of being written with
	// only its base fields.
	if(!object.ReferenceEquals(obj.GetType(), typeof(com.belnera.smash.proto.UserData))) ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.UserData), obj.GetType());
	// A string field is written only when its flag is set and the value is non-null, so a set flag
	// with a null string emits nothing.
	if(obj.serial_numberSpecified)
	{
	if(obj.serial_number != null)
	{
		// The header packs field number and wire type as (number << 3) | type, so field 1 with the
		// length-delimited String type is the single byte 0x0A.
		pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
		pb::ProtoWriter.WriteString((System.String)obj.serial_number, writer);
	}
	}
	if(obj.user_name != null)
	{
		pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, writer);
		pb::ProtoWriter.WriteString((System.String)obj.user_name, writer);
	}
	// A repeated message gets one header per element rather than a single length-prefixed list, so
	// a null list and an empty list both emit nothing and look the same to a reader.
	if(obj.characters != null)
	{
		foreach(var item in (List<com.belnera.smash.proto.CharacterData>)obj.characters)
		{
			pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.String, writer);
			// The token from StartSubItem must be passed to EndSubItem after the nested write;
			// that pair frames the nested message with its length, and leaving it unbalanced
			// corrupts the rest of the output.
			var token = pb::ProtoWriter.StartSubItem((object)item, writer);
			Write((com.belnera.smash.proto.CharacterData)item, writer);
			pb::ProtoWriter.EndSubItem(token, writer);
		}
	}
	{
		// icon has no flag or null check, so it is always written, even when zero: a value of 0
		// costs the bytes 0x20 0x00 and 3 gives 0x20 0x03.
		pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.icon, writer);
	}
	if(obj.statistic != null)
	{
		pb::ProtoWriter.WriteFieldHeader(7, pb::WireType.String, writer);
		var token = pb::ProtoWriter.StartSubItem((object)obj.statistic, writer);
		Write((com.belnera.smash.proto.StatisticData)obj.statistic, writer);
		pb::ProtoWriter.EndSubItem(token, writer);
	}
	if(obj.resources != null)
	{
		// Repeated ints are written unpacked, each with its own Variant header, so resources [5,
		// 7] becomes 0x40 0x05 0x40 0x07.
		foreach(var item in (List<int>)obj.resources)
		{
			pb::ProtoWriter.WriteFieldHeader(8, pb::WireType.Variant, writer);
			pb::ProtoWriter.WriteInt32((System.Int32)item, writer);
		}
	}
	if(obj.pa_reward_limit != null)
	{
		pb::ProtoWriter.WriteFieldHeader(9, pb::WireType.String, writer);
		var token = pb::ProtoWriter.StartSubItem((object)obj.pa_reward_limit, writer);
		Write((com.belnera.smash.proto.UserDailyPaRewardLimitationData)obj.pa_reward_limit, writer);
		pb::ProtoWriter.EndSubItem(token, writer);
	}
	if(obj.items != null)
	{
		foreach(var item in (List<com.belnera.smash.proto.ItemData>)obj.items)
		{
			pb::ProtoWriter.WriteFieldHeader(10, pb::WireType.String, writer);
			var token = pb::ProtoWriter.StartSubItem((object)item, writer);
			Write((com.belnera.smash.proto.ItemData)item, writer);
			pb::ProtoWriter.EndSubItem(token, writer);
		}
	}
	if(obj.sn_nameSpecified)
	{
	if(obj.sn_name != null)
	{
		pb::ProtoWriter.WriteFieldHeader(11, pb::WireType.String, writer);
		pb::ProtoWriter.WriteString((System.String)obj.sn_name, writer);
	}
	}
	{
		// next_character_id is also always written, whatever its value.
		pb::ProtoWriter.WriteFieldHeader(12, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.next_character_id, writer);
	}
	if(obj.buff != null)
	{
		pb::ProtoWriter.WriteFieldHeader(13, pb::WireType.String, writer);
		var token = pb::ProtoWriter.StartSubItem((object)obj.buff, writer);
		Write((com.belnera.smash.proto.BuffsData)obj.buff, writer);
		pb::ProtoWriter.EndSubItem(token, writer);
	}
	if(obj.sponsor_prizes != null)
	{
		foreach(var item in (List<com.belnera.smash.proto.RewardEntry>)obj.sponsor_prizes)
		{
			pb::ProtoWriter.WriteFieldHeader(14, pb::WireType.String, writer);
			var token = pb::ProtoWriter.StartSubItem((object)item, writer);
			Write((com.belnera.smash.proto.RewardEntry)item, writer);
			pb::ProtoWriter.EndSubItem(token, writer);
		}
	}
	// broadcast_version is a value written only when its flag is set; there is no null case to
	// check.
	if(obj.broadcast_versionSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(15, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.broadcast_version, writer);
	}
	if(obj.personal_message != null)
	{
		foreach(var item in (List<com.belnera.smash.proto.GameMessage>)obj.personal_message)
		{
			// From field 16 up the header needs two varint bytes: (16 << 3) | 2 = 130 encodes as
			// 0x82 0x01.
			pb::ProtoWriter.WriteFieldHeader(16, pb::WireType.String, writer);
			var token = pb::ProtoWriter.StartSubItem((object)item, writer);
			Write((com.belnera.smash.proto.GameMessage)item, writer);
			pb::ProtoWriter.EndSubItem(token, writer);
		}
	}
	if(obj.stem_gelSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(17, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.stem_gel, writer);
	}
	if(obj.max_stem_gelSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(18, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.max_stem_gel, writer);
	}
	if(obj.email_items != null)
	{
		foreach(var item in (List<com.belnera.smash.proto.EmailItems>)obj.email_items)
		{
			pb::ProtoWriter.WriteFieldHeader(19, pb::WireType.String, writer);
			var token = pb::ProtoWriter.StartSubItem((object)item, writer);
			Write((com.belnera.smash.proto.EmailItems)item, writer);
			pb::ProtoWriter.EndSubItem(token, writer);
		}
	}
	if(obj.slot != null)
	{
		foreach(var item in (List<int>)obj.slot)
		{
			pb::ProtoWriter.WriteFieldHeader(20, pb::WireType.Variant, writer);
			pb::ProtoWriter.WriteInt32((System.Int32)item, writer);
		}
	}
	if(obj.leaderBoardInfo != null)
	{
		pb::ProtoWriter.WriteFieldHeader(21, pb::WireType.String, writer);
		var token = pb::ProtoWriter.StartSubItem((object)obj.leaderBoardInfo, writer);
		Write((com.belnera.smash.proto.JockeyLeaderboardData)obj.leaderBoardInfo, writer);
		pb::ProtoWriter.EndSubItem(token, writer);
	}
	if(obj.current_win_streakSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(22, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.current_win_streak, writer);
	}
	if(obj.flagsSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(23, pb::WireType.Variant, writer);
		// Every Int32 goes out as a varint, so a negative value such as -1 is sign-extended and
		// takes ten bytes, while small non-negative values take one.
		pb::ProtoWriter.WriteInt32((System.Int32)obj.flags, writer);
	}
	if(obj.payment != null)
	{
		pb::ProtoWriter.WriteFieldHeader(24, pb::WireType.String, writer);
		var token = pb::ProtoWriter.StartSubItem((object)obj.payment, writer);
		Write((com.belnera.smash.proto.PaymentsData)obj.payment, writer);
		pb::ProtoWriter.EndSubItem(token, writer);
	}
	if(obj.fight != null)
	{
		pb::ProtoWriter.WriteFieldHeader(25, pb::WireType.String, writer);
		var token = pb::ProtoWriter.StartSubItem((object)obj.fight, writer);
		Write((com.belnera.smash.proto.FightData)obj.fight, writer);
		pb::ProtoWriter.EndSubItem(token, writer);
	}
	if(obj.buffSidSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(26, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.buffSid, writer);
	}
	if(obj.bagSlotFlagSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(27, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.bagSlotFlag, writer);
	}
	if(obj.lastLoginTimeSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(28, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.lastLoginTime, writer);
	}
	if(obj.skins != null)
	{
		foreach(var item in (List<int>)obj.skins)
		{
			pb::ProtoWriter.WriteFieldHeader(29, pb::WireType.Variant, writer);
			pb::ProtoWriter.WriteInt32((System.Int32)item, writer);
		}
	}
	// Field numbers jump from 29 to 32 here and later from 36 to 55; readers decode by these
	// numbers, so changing any of them breaks data already written.
	if(obj.dailyRewardData != null)
	{
		pb::ProtoWriter.WriteFieldHeader(32, pb::WireType.String, writer);
		var token = pb::ProtoWriter.StartSubItem((object)obj.dailyRewardData, writer);
		Write((com.belnera.smash.proto.DailyRewardData)obj.dailyRewardData, writer);
		pb::ProtoWriter.EndSubItem(token, writer);
	}
	if(obj.achievementData != null)
	{
		pb::ProtoWriter.WriteFieldHeader(33, pb::WireType.String, writer);
		var token = pb::ProtoWriter.StartSubItem((object)obj.achievementData, writer);
		Write((com.belnera.smash.proto.AchievementData)obj.achievementData, writer);
		pb::ProtoWriter.EndSubItem(token, writer);
	}
	if(obj.resourceStatistic != null)
	{
		pb::ProtoWriter.WriteFieldHeader(34, pb::WireType.String, writer);
		var token = pb::ProtoWriter.StartSubItem((object)obj.resourceStatistic, writer);
		Write((com.belnera.smash.proto.ResourceStatisticData)obj.resourceStatistic, writer);
		pb::ProtoWriter.EndSubItem(token, writer);
	}
	if(obj.freeGiftInfo != null)
	{
		pb::ProtoWriter.WriteFieldHeader(35, pb::WireType.String, writer);
		var token = pb::ProtoWriter.StartSubItem((object)obj.freeGiftInfo, writer);
		Write((com.belnera.smash.proto.FreeGiftData)obj.freeGiftInfo, writer);
		pb::ProtoWriter.EndSubItem(token, writer);
	}
	// Like serial_number, the language string is written only when both its flag is set and the
	// value is non-null.
	if(obj.LoginLanguageSpecified)
	{
	if(obj.LoginLanguage != null)
	{
		pb::ProtoWriter.WriteFieldHeader(36, pb::WireType.String, writer);
		pb::ProtoWriter.WriteString((System.String)obj.LoginLanguage, writer);
	}
	}
	if(obj.mission_datas != null)
	{
		foreach(var item in (List<com.belnera.smash.proto.MissionData>)obj.mission_datas)
		{
			// Field 55 gives header value (55 << 3) | 2 = 442, which encodes as the two bytes 0xBA
			// 0x03.
			pb::ProtoWriter.WriteFieldHeader(55, pb::WireType.String, writer);
			var token = pb::ProtoWriter.StartSubItem((object)item, writer);
			Write((com.belnera.smash.proto.MissionData)item, writer);
			pb::ProtoWriter.EndSubItem(token, writer);
		}
	}
	if(obj.anotherSnIdSpecified)
	{
	if(obj.anotherSnId != null)
	{
		pb::ProtoWriter.WriteFieldHeader(56, pb::WireType.String, writer);
		pb::ProtoWriter.WriteString((System.String)obj.anotherSnId, writer);
	}
	}
	if(obj.lastLinkCodeSpecified)
	{
	if(obj.lastLinkCode != null)
	{
		pb::ProtoWriter.WriteFieldHeader(57, pb::WireType.String, writer);
		pb::ProtoWriter.WriteString((System.String)obj.lastLinkCode, writer);
	}
	}
	if(obj.lastLinkCodeTimeSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(58, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.lastLinkCodeTime, writer);
	}
	if(obj.roundSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(60, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.round, writer);
	}
	if(obj.dailyFightTimeSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(61, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.dailyFightTime, writer);
	}
	if(obj.class_divisionSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(62, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.class_division, writer);
	}
	if(obj.pitFightWinCountSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(63, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.pitFightWinCount, writer);
	}
	if(obj.mediumPitFightWinCountSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(64, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.mediumPitFightWinCount, writer);
	}
	if(obj.bossFightWinCountSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(65, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.bossFightWinCount, writer);
	}
	// bossFight, tournamentFight, eventFlags and tutorialFlags follow the same unpacked pattern:
	// one Variant header per element, nothing for null or empty.
	if(obj.bossFight != null)
	{
		foreach(var item in (List<int>)obj.bossFight)
		{
			pb::ProtoWriter.WriteFieldHeader(66, pb::WireType.Variant, writer);
			pb::ProtoWriter.WriteInt32((System.Int32)item, writer);
		}
	}
	if(obj.tournamentFight != null)
	{
		foreach(var item in (List<int>)obj.tournamentFight)
		{
			pb::ProtoWriter.WriteFieldHeader(67, pb::WireType.Variant, writer);
			pb::ProtoWriter.WriteInt32((System.Int32)item, writer);
		}
	}
	if(obj.famePointSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(68, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.famePoint, writer);
	}
	if(obj.hardPitFightWinCountSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(69, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.hardPitFightWinCount, writer);
	}
	if(obj.dailyFightWinCountSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(70, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.dailyFightWinCount, writer);
	}
	if(obj.eventFlags != null)
	{
		foreach(var item in (List<int>)obj.eventFlags)
		{
			pb::ProtoWriter.WriteFieldHeader(71, pb::WireType.Variant, writer);
			pb::ProtoWriter.WriteInt32((System.Int32)item, writer);
		}
	}
	if(obj.challangeFightTimeSpecified)
	{
		pb::ProtoWriter.WriteFieldHeader(72, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((System.Int32)obj.challangeFightTime, writer);
	}
	if(obj.tutorialFlags != null)
	{
		foreach(var item in (List<int>)obj.tutorialFlags)
		{
			pb::ProtoWriter.WriteFieldHeader(73, pb::WireType.Variant, writer);
			pb::ProtoWriter.WriteInt32((System.Int32)item, writer);
		}
	}
	// Raw bytes are gated by the flag and a null check; an empty array with the flag set still
	// writes the header and a zero length.
	if(obj.lastCommitFightResponseSpecified)
	{
	if(obj.lastCommitFightResponse != null)
	{
		pb::ProtoWriter.WriteFieldHeader(74, pb::WireType.String, writer);
		// WriteBytes writes the length followed by the bytes as they are, with no nested framing.
		pb::ProtoWriter.WriteBytes((byte[])obj.lastCommitFightResponse, writer);
	}
	}
	// Writes any unrecognized fields the object kept through IExtensible after all the known ones,
	// so data from fields this overload does not list survives a read-then-write round trip.
	pb::ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
}
}
#pragma warning restore 1591, 0612, 3021
