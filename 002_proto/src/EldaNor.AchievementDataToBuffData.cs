/*
 * Static protobuf-net read and write routines for several message types, kept on a partial
 * TypeModel subclass. Each Read loops over field headers and creates its object the first time any
 * field arrives. It sets a matching Specified flag for optional fields and stores unrecognised
 * fields as extension data. Each Write first rejects subclasses, then writes known fields in
 * ascending field-number order, skipping null references and unset optional fields, and ends with
 * the stored extension data. Nested messages are framed with StartSubItem/EndSubItem and handed to
 * the overload for their type, so AniformLeaderboardData depends on the BaseLeaderboardData pair.
 */
using System;

using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EldaNor : TypeModel
{
	/// <summary>
	/// Fills an AchievementData from the reader, merging into the given instance when one is
	/// passed. Scalar fields overwrite earlier values and mark their Specified flag. Fields 20, 21
	/// and 26 are int lists that accept both packed and unpacked encodings. Field numbers with no
	/// case here, such as 6, 7 and 10, reach the default branch and are kept as extension data
	/// rather than dropped.
	/// </summary>
	private static global::com.belnera.smash.proto.AchievementData Read(global::com.belnera.smash.proto.AchievementData value, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, so
		// this loop also stops at the boundary of a nested message.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				// The object is created lazily on the first field, so a null value is replaced
				// only when data actually arrives. NoteObject records the new instance with the
				// reader before any of its fields are filled.
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.currentLoseStreak = reader.ReadInt32();
				// The Specified flag marks that the field was present in the stream, so an
				// explicit 0 can be told apart from a field that was never sent.
				value.currentLoseStreakSpecified = true;
				break;
			case 2:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.defeatGuardian = reader.ReadInt32();
				value.defeatGuardianSpecified = true;
				break;
			case 3:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.longestLoseStreak = reader.ReadInt32();
				value.longestLoseStreakSpecified = true;
				break;
			case 4:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.fightFriend = reader.ReadInt32();
				value.fightFriendSpecified = true;
				break;
			case 5:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.purchaseInventory = reader.ReadInt32();
				value.purchaseInventorySpecified = true;
				break;
			case 8:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.playerBeHitBySpecialCount = reader.ReadInt32();
				value.playerBeHitBySpecialCountSpecified = true;
				break;
			case 9:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.releaseSpecialCount = reader.ReadInt32();
				value.releaseSpecialCountSpecified = true;
				break;
			case 11:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.fightWithController = reader.ReadInt32();
				value.fightWithControllerSpecified = true;
				break;
			case 12:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.changeNameCount = reader.ReadInt32();
				value.changeNameCountSpecified = true;
				break;
			case 13:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.changeIconCount = reader.ReadInt32();
				value.changeIconCountSpecified = true;
				break;
			case 14:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.delecteCharacterCount = reader.ReadInt32();
				value.delecteCharacterCountSpecified = true;
				break;
			case 15:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.equipAniformSkin = reader.ReadInt32();
				value.equipAniformSkinSpecified = true;
				break;
			case 16:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.socialLoginCount = reader.ReadInt32();
				value.socialLoginCountSpecified = true;
				break;
			case 17:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.goldenCount = reader.ReadInt32();
				value.goldenCountSpecified = true;
				break;
			case 18:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.silverCount = reader.ReadInt32();
				value.silverCountSpecified = true;
				break;
			case 19:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.cuprumCup = reader.ReadInt32();
				value.cuprumCupSpecified = true;
				break;
			case 20:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				// The list is taken from the current object so that repeated occurrences of field
				// 20 keep adding to the same elements rather than starting over.
				List<int> tagList = value.achievementTag;
				if (tagList == null) tagList = new List<int>();
				// A String wire type means the packed form: one header, a byte length, then the
				// varints back to back. For example, values 1, 2 and 3 arrive as a header, length
				// 3 and the bytes 01 02 03.
				if (reader.WireType == WireType.String)
				{
				// StartSubItem reads the length prefix and limits the reader to that block.
				// HasSubValue is true while bytes remain in it, and EndSubItem restores the outer
				// limit; without the Start/End pair the reader would run past the block into the
				// next field.
				SubItemToken oldToken = ProtoReader.StartSubItem(reader);
				while (ProtoReader.HasSubValue(WireType.Variant, reader)) tagList.Add(reader.ReadInt32());
				ProtoReader.EndSubItem(oldToken, reader);
			}
				else
				{
				// Unpacked form: every element carries its own header. TryReadFieldHeader consumes
				// the next header only when it has this same number, so a run of consecutive
				// elements is read in one pass. A different header is left unread for the outer
				// loop.
				int fieldNumber = reader.FieldNumber;
				do tagList.Add(reader.ReadInt32());
				while (reader.TryReadFieldHeader(fieldNumber));
			}

				break;
			case 21:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				// Same packed/unpacked handling as field 20, applied to the list in
				// achievementRewardTag.
				List<int> rewardTagList = value.achievementRewardTag;
				if (rewardTagList == null) rewardTagList = new List<int>();
				// The String wire type selects the packed block; any other wire type is treated as
				// one element per header.
				if (reader.WireType == WireType.String)
				{
				SubItemToken oldToken = ProtoReader.StartSubItem(reader);
				while (ProtoReader.HasSubValue(WireType.Variant, reader)) rewardTagList.Add(reader.ReadInt32());
				ProtoReader.EndSubItem(oldToken, reader);
			}
				else
				{
				// The number of the field just read is kept so that TryReadFieldHeader stops at
				// the first header for a different field.
				int fieldNumber = reader.FieldNumber;
				do rewardTagList.Add(reader.ReadInt32());
				while (reader.TryReadFieldHeader(fieldNumber));
			}

				break;
			case 22:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.rarityItemCount = reader.ReadInt32();
				value.rarityItemCountSpecified = true;
				break;
			case 23:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.totalWinCount = reader.ReadInt32();
				value.totalWinCountSpecified = true;
				break;
			case 24:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.totalLoseCount = reader.ReadInt32();
				value.totalLoseCountSpecified = true;
				break;
			case 25:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				value.winMonsterTypeCount = reader.ReadInt32();
				value.winMonsterTypeCountSpecified = true;
				break;
			case 26:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				// Same packed/unpacked handling again, applied to achievementSyncTag for field 26.
				List<int> syncTagList = value.achievementSyncTag;
				if (syncTagList == null) syncTagList = new List<int>();
				if (reader.WireType == WireType.String)
				{
				SubItemToken oldToken = ProtoReader.StartSubItem(reader);
				while (ProtoReader.HasSubValue(WireType.Variant, reader)) syncTagList.Add(reader.ReadInt32());
				ProtoReader.EndSubItem(oldToken, reader);
			}
				else
				{
				// Consecutive field-26 headers are gathered here; any other field number ends the
				// run and returns control to the switch.
				int fieldNumber = reader.FieldNumber;
				do syncTagList.Add(reader.ReadInt32());
				while (reader.TryReadFieldHeader(fieldNumber));
			}

				break;
			// Unknown field numbers are appended to the object's extension data, so a later Write
			// can emit them again and the message round-trips without losing them.
			default:
				if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}

				reader.AppendExtensionData(value);
				break;
			}
		}

		// A message with no fields at all still yields a fresh, registered instance, so callers
		// get a non-null result even from an empty payload.
		if (value == null){
				value = new com.belnera.smash.proto.AchievementData();
				ProtoReader.NoteObject(value, reader);
			}
		return value;
	}
	/// <summary>
	/// The exact-type check throws for any subclass, because this routine writes only the fields
	/// AiStatisticData itself declares and would silently lose a subclass's extra data.
	/// </summary>
	private static void Write(global::com.belnera.smash.proto.AiStatisticData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::com.belnera.smash.proto.AiStatisticData)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.AiStatisticData), obj.GetType());
			}

		// Both counters are written on every call, with no Specified check, so a 0 is sent
		// explicitly rather than omitted.
		int victoryCount = obj.victory_count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(victoryCount, writer);
		int defeatedCount = obj.defeated_count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(defeatedCount, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads the two counters. Unlike AchievementData, these fields have no Specified flags, so a
	/// missing field simply leaves the current value (0 on a new object).
	/// </summary>
	private static com.belnera.smash.proto.AiStatisticData Read(global::com.belnera.smash.proto.AiStatisticData value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null){
				value = new com.belnera.smash.proto.AiStatisticData();
				ProtoReader.NoteObject(value, reader);
			}

				value.victory_count = reader.ReadInt32();
				break;
			case 2:
				if (value == null){
				value = new com.belnera.smash.proto.AiStatisticData();
				ProtoReader.NoteObject(value, reader);
			}

				value.defeated_count = reader.ReadInt32();
				break;
			default:
				if (value == null){
				value = new com.belnera.smash.proto.AiStatisticData();
				ProtoReader.NoteObject(value, reader);
			}

				reader.AppendExtensionData(value);
				break;
			}
		}

		if (value == null){
				value = new com.belnera.smash.proto.AiStatisticData();
				ProtoReader.NoteObject(value, reader);
			}
		return value;
	}
	/// <summary>
	/// Writes the nested leaderboard block as field 1, then timeToUltra on every call, and score
	/// only when scoreSpecified is set.
	/// </summary>
	private static void Write(global::com.belnera.smash.proto.AniformLeaderboardData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::com.belnera.smash.proto.AniformLeaderboardData)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.AniformLeaderboardData), obj.GetType());
			}

		global::com.belnera.smash.proto.BaseLeaderboardData baseLeaderBoardData = obj.baseLeaderBoardData;
		// A null nested object is left out entirely; no empty sub-message is written in its place.
		if (baseLeaderBoardData != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			// StartSubItem reserves room for the length prefix of the nested message. EndSubItem
			// fills it in once the BaseLeaderboardData overload has written its fields, so the two
			// calls must always be paired around the nested write.
			SubItemToken token = ProtoWriter.StartSubItem(baseLeaderBoardData, writer);
			EldaNor.Write(baseLeaderBoardData, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		int timeToUltra = obj.timeToUltra;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(timeToUltra, writer);
		// Score is optional on the wire; when the flag is false nothing is written and a reader
		// will leave scoreSpecified false.
		if (obj.scoreSpecified)
		{
			int score = obj.score;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(score, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads an AniformLeaderboardData. Field 1 is a nested message decoded by the
	/// BaseLeaderboardData overload within its own length-limited block.
	/// </summary>
	private static com.belnera.smash.proto.AniformLeaderboardData Read(global::com.belnera.smash.proto.AniformLeaderboardData value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null){
				value = new com.belnera.smash.proto.AniformLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}

				// The existing nested object is passed in, so a second occurrence of field 1
				// merges into it instead of replacing it.
				global::com.belnera.smash.proto.BaseLeaderboardData baseLeaderBoardData = value.baseLeaderBoardData;
				// StartSubItem limits reading to the nested message's length, so the nested Read
				// loop ends at its boundary and not at the end of the outer message.
				SubItemToken token = ProtoReader.StartSubItem(reader);
				global::com.belnera.smash.proto.BaseLeaderboardData readData = EldaNor.Read(baseLeaderBoardData, reader);
				ProtoReader.EndSubItem(token, reader);
				// The result is stored only when it is non-null, so an existing nested object is
				// never overwritten with null.
				if (readData != null) value.baseLeaderBoardData = readData;
				break;
			case 2:
				if (value == null){
				value = new com.belnera.smash.proto.AniformLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}

				value.timeToUltra = reader.ReadInt32();
				break;
			case 3:
				if (value == null){
				value = new com.belnera.smash.proto.AniformLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}

				// Only score has a Specified flag here; timeToUltra is read as a plain field.
				value.score = reader.ReadInt32();
				value.scoreSpecified = true;
				break;
			default:
				if (value == null){
				value = new com.belnera.smash.proto.AniformLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}

				reader.AppendExtensionData(value);
				break;
			}
		}

		if (value == null){
				value = new com.belnera.smash.proto.AniformLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}
		return value;
	}
	/// <summary>
	/// Writes field 1 as a nested CharacterDesc via its overload, then fields 3, 4 and 5 each only
	/// when flagged. Field number 2 is not written by this routine.
	/// </summary>
	private static void Write(global::com.belnera.smash.proto.AniformLeaderboardDesc obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::com.belnera.smash.proto.AniformLeaderboardDesc)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.AniformLeaderboardDesc), obj.GetType());
			}

		global::com.belnera.smash.proto.CharacterDesc characterDesc = obj.characterDesc;
		// A null characterDesc produces no field 1 at all.
		if (characterDesc != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(characterDesc, writer);
			EldaNor.Write(characterDesc, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Each optional int goes out only when its Specified flag is set, so a reader of this
		// output sees exactly the fields that were marked present.
		if (obj.valueSpecified)
		{
			int value = obj.value;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value, writer);
		}
		if (obj.rankSpecified)
		{
			int rank = obj.rank;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rank, writer);
		}
		if (obj.userPointSpecified)
		{
			int userPoint = obj.userPoint;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(userPoint, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads an AniformLeaderboardDesc. A field 2 arriving on the wire has no case here and ends up
	/// in extension data through the default branch.
	/// </summary>
	private static com.belnera.smash.proto.AniformLeaderboardDesc Read(global::com.belnera.smash.proto.AniformLeaderboardDesc value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null){
				value = new com.belnera.smash.proto.AniformLeaderboardDesc();
				ProtoReader.NoteObject(value, reader);
			}

				// The current characterDesc is handed to the nested Read so repeated occurrences
				// merge into one object.
				global::com.belnera.smash.proto.CharacterDesc characterDesc = value.characterDesc;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				global::com.belnera.smash.proto.CharacterDesc readDesc = EldaNor.Read(characterDesc, reader);
				ProtoReader.EndSubItem(token, reader);
				// Assignment is skipped on a null result, which keeps any earlier characterDesc.
				if (readDesc != null) value.characterDesc = readDesc;
				break;
			case 3:
				if (value == null){
				value = new com.belnera.smash.proto.AniformLeaderboardDesc();
				ProtoReader.NoteObject(value, reader);
			}

				// Each optional field sets its Specified flag on read, matching the checks in the
				// Write above.
				value.value = reader.ReadInt32();
				value.valueSpecified = true;
				break;
			case 4:
				if (value == null){
				value = new com.belnera.smash.proto.AniformLeaderboardDesc();
				ProtoReader.NoteObject(value, reader);
			}

				value.rank = reader.ReadInt32();
				value.rankSpecified = true;
				break;
			case 5:
				if (value == null){
				value = new com.belnera.smash.proto.AniformLeaderboardDesc();
				ProtoReader.NoteObject(value, reader);
			}

				value.userPoint = reader.ReadInt32();
				value.userPointSpecified = true;
				break;
			default:
				if (value == null){
				value = new com.belnera.smash.proto.AniformLeaderboardDesc();
				ProtoReader.NoteObject(value, reader);
			}

				reader.AppendExtensionData(value);
				break;
			}
		}

		if (value == null){
				value = new com.belnera.smash.proto.AniformLeaderboardDesc();
				ProtoReader.NoteObject(value, reader);
			}
		return value;
	}
	/// <summary>
	/// All eight counters, fields 1 to 8, are written on every call with no presence checks, so
	/// zeros are always sent.
	/// </summary>
	private static void Write(global::com.belnera.smash.proto.BaseLeaderboardData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::com.belnera.smash.proto.BaseLeaderboardData)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.BaseLeaderboardData), obj.GetType());
			}

		int totalWin = obj.totalWin;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(totalWin, writer);
		int totalLoss = obj.totalLoss;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(totalLoss, writer);
		int damageDealt = obj.damageDealt;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(damageDealt, writer);
		int damageReceived = obj.damageReceived;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(damageReceived, writer);
		int totalSssScore = obj.totalSssScore;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(totalSssScore, writer);
		int totalTimePlayed = obj.totalTimePlayed;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(totalTimePlayed, writer);
		int perfectNum = obj.perfectNum;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt32(perfectNum, writer);
		int longestWinStreak = obj.longestWinStreak;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteInt32(longestWinStreak, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads the eight counters. These fields carry no Specified flags, so an absent field keeps
	/// its previous value, or 0 on a fresh object.
	/// </summary>
	private static com.belnera.smash.proto.BaseLeaderboardData Read(global::com.belnera.smash.proto.BaseLeaderboardData value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (value == null){
				value = new com.belnera.smash.proto.BaseLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}

				value.totalWin = reader.ReadInt32();
				break;
			case 2:
				if (value == null){
				value = new com.belnera.smash.proto.BaseLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}

				value.totalLoss = reader.ReadInt32();
				break;
			case 3:
				if (value == null){
				value = new com.belnera.smash.proto.BaseLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}

				value.damageDealt = reader.ReadInt32();
				break;
			case 4:
				if (value == null){
				value = new com.belnera.smash.proto.BaseLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}

				value.damageReceived = reader.ReadInt32();
				break;
			case 5:
				if (value == null){
				value = new com.belnera.smash.proto.BaseLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}

				value.totalSssScore = reader.ReadInt32();
				break;
			case 6:
				if (value == null){
				value = new com.belnera.smash.proto.BaseLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}

				value.totalTimePlayed = reader.ReadInt32();
				break;
			case 7:
				if (value == null){
				value = new com.belnera.smash.proto.BaseLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}

				value.perfectNum = reader.ReadInt32();
				break;
			case 8:
				if (value == null){
				value = new com.belnera.smash.proto.BaseLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}

				value.longestWinStreak = reader.ReadInt32();
				break;
			default:
				if (value == null){
				value = new com.belnera.smash.proto.BaseLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}

				// Unknown fields are kept as extension data, which the Write above emits after
				// field 8.
				reader.AppendExtensionData(value);
				break;
			}
		}

		if (value == null){
				value = new com.belnera.smash.proto.BaseLeaderboardData();
				ProtoReader.NoteObject(value, reader);
			}
		return value;
	}
	/// <summary>
	/// Writes a BuffData: id, start_time, update_time and stack on every call, the prototype string
	/// only when non-null, and ext_value only when flagged.
	/// </summary>
	private static void Write(global::com.belnera.smash.proto.BuffData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::com.belnera.smash.proto.BuffData)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.BuffData), obj.GetType());
			}

		int id = obj.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(id, writer);
		string prototype = obj.prototype;
		// A null string is skipped instead of being written as an empty one, so a reader sees the
		// field as absent.
		if (prototype != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(prototype, writer);
		}
		// Both times are unsigned and written with WriteUInt32, so values above int.MaxValue still
		// encode as ordinary varints without a sign extension.
		uint start_time = obj.start_time;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(start_time, writer);
		uint update_time = obj.update_time;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(update_time, writer);
		int stack = obj.stack;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(stack, writer);
		// ext_value is optional and is written as field 6 only when ext_valueSpecified is set.
		if (obj.ext_valueSpecified)
		{
			int ext_value = obj.ext_value;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(ext_value, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
