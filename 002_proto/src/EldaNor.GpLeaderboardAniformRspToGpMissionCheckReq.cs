/*
 * Serializes leaderboard, character-list and mission-check messages to and from the protobuf
 * binary format, with one static Write and one static Read overload per message type on the
 * EldaNor type model. Each Write checks the object's exact runtime type, emits its fields in
 * ascending field number, guards optional fields with their Specified flags, recurses into the
 * matching overload for nested descriptor messages, and ends by replaying stored unknown fields.
 * Each Read loops over field headers until the reader reports zero, creates its target object
 * lazily on first use and registers it with the reader, and routes unrecognised field numbers into
 * the object's extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Xml.Serialization;

using com.belnera.smash.proto;

public sealed partial class EldaNor : TypeModel
{
	/// <summary>
	/// Writes fields 1 and 2 as repeated embedded messages, field 3 unconditionally, and fields 4
	/// to 6 only when their Specified flags are set; a null list and an empty list both write
	/// nothing, so the two look the same on the wire.
	/// </summary>
	private static void Write(GpLeaderboardAniformRsp a, ProtoWriter b)
	{
		// Only the exact type is accepted; a derived instance throws here rather than being
		// written with only this type's fields.
		if ((object)((object)a).GetType() != typeof(GpLeaderboardAniformRsp))
		{
			EldaNor.ThrowUnexpectedSubtype(typeof(GpLeaderboardAniformRsp), ((object)a).GetType());
		}
		List<AniformLeaderboardDesc> friendsLeaderboards = a.friendsLeaderboards;
		if (friendsLeaderboards != null)
		{
			// The list's struct enumerator is disposed in finally, so it is released even when a
			// nested Write throws partway through the list.
			List<AniformLeaderboardDesc>.Enumerator enumerator = friendsLeaderboards.GetEnumerator();
			  try
			  {
				  while (enumerator.MoveNext())
				  {
					  AniformLeaderboardDesc current = enumerator.Current;
					  // Each element gets its own field 1 header with the length-delimited wire
					  // type and is never packed, so a list of three descriptors produces three
					  // separate field 1 records.
					  ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					  // StartSubItem reserves the length prefix and EndSubItem fills it in after
					  // the nested overload has written the descriptor's body, so the two calls
					  // must stay paired around that nested Write.
					  SubItemToken token = ProtoWriter.StartSubItem(current, b);
					  EldaNor.Write(current, b);
					  ProtoWriter.EndSubItem(token, b);
				  }
			  }
			  finally
			  {
				  enumerator.Dispose();
			  }
		}
		List<AniformLeaderboardDesc> worldLeaderboards = a.worldLeaderboards;
		if (worldLeaderboards != null)
		{
			List<AniformLeaderboardDesc>.Enumerator enumerator2 = worldLeaderboards.GetEnumerator();
			  try
			  {
				  while (enumerator2.MoveNext())
				  {
					  AniformLeaderboardDesc current2 = enumerator2.Current;
					  ProtoWriter.WriteFieldHeader(2, WireType.String, b);
					  SubItemToken token2 = ProtoWriter.StartSubItem(current2, b);
					  EldaNor.Write(current2, b);
					  ProtoWriter.EndSubItem(token2, b);
				  }
			  }
			  finally
			  {
				  enumerator2.Dispose();
			  }
		}
		// condition has no Specified flag, so it is always written, even when it is zero; a zero
		// still costs a header byte and a one-byte varint.
		int condition = a.condition;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(condition, b);
		// Optional fields are emitted only when their flag is set, so an unset characterIndex and
		// a characterIndex of 0 stay distinct on the wire.
		if (a.characterIndexSpecified)
		{
			int characterIndex = a.characterIndex;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(characterIndex, b);
		}
		if (a.totalNumberInFriendsSpecified)
		{
			int totalNumberInFriends = a.totalNumberInFriends;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32(totalNumberInFriends, b);
		}
		if (a.totalNumberInWorldSpecified)
		{
			int totalNumberInWorld = a.totalNumberInWorld;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt32(totalNumberInWorld, b);
		}
		// Unknown fields captured by an earlier Read are appended after the known fields, so field
		// numbers this model does not name survive a read and write round trip.
		ProtoWriter.AppendExtensionData(a, b);
	}
	
	/// <summary>
	/// Reads until ReadFieldHeader returns 0 at the end of the message or sub-item. A passed-in
	/// instance is filled in place; with null, the object is created when the first field arrives
	/// or, for an empty message, after the loop.
	/// </summary>
	private static GpLeaderboardAniformRsp Read(GpLeaderboardAniformRsp a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									// Field numbers other than 1 to 6 are stored as extension data
									// on the object instead of being skipped, which is why the
									// object has to exist before this call.
									if (a == null)
									{
										GpLeaderboardAniformRsp gpLeaderboardAniformRsp = new GpLeaderboardAniformRsp();
										// NoteObject registers the fresh instance with the
										// reader's object tracking before any field value is
										// stored on it.
										ProtoReader.NoteObject(gpLeaderboardAniformRsp, b);
										a = gpLeaderboardAniformRsp;
									}
									b.AppendExtensionData(a);
								}
								else
								{
									if (a == null)
									{
										GpLeaderboardAniformRsp gpLeaderboardAniformRsp2 = new GpLeaderboardAniformRsp();
										ProtoReader.NoteObject(gpLeaderboardAniformRsp2, b);
										a = gpLeaderboardAniformRsp2;
									}
									// Setting the Specified flag along with the value lets a later
									// Write emit field 6 again; a value received as 0 is still
									// marked present.
									int totalNumberInWorld = b.ReadInt32();
									a.totalNumberInWorld = totalNumberInWorld;
									a.totalNumberInWorldSpecified = true;
								}
							}
							else
							{
								if (a == null)
								{
									GpLeaderboardAniformRsp gpLeaderboardAniformRsp3 = new GpLeaderboardAniformRsp();
									ProtoReader.NoteObject(gpLeaderboardAniformRsp3, b);
									a = gpLeaderboardAniformRsp3;
								}
								int totalNumberInFriends = b.ReadInt32();
								a.totalNumberInFriends = totalNumberInFriends;
								a.totalNumberInFriendsSpecified = true;
							}
						}
						else
						{
							if (a == null)
							{
								GpLeaderboardAniformRsp gpLeaderboardAniformRsp4 = new GpLeaderboardAniformRsp();
								ProtoReader.NoteObject(gpLeaderboardAniformRsp4, b);
								a = gpLeaderboardAniformRsp4;
							}
							int characterIndex = b.ReadInt32();
							a.characterIndex = characterIndex;
							a.characterIndexSpecified = true;
						}
					}
					else
					{
						if (a == null)
						{
							GpLeaderboardAniformRsp gpLeaderboardAniformRsp5 = new GpLeaderboardAniformRsp();
							ProtoReader.NoteObject(gpLeaderboardAniformRsp5, b);
							a = gpLeaderboardAniformRsp5;
						}
						// A repeated field 3 overwrites the earlier value, so the last occurrence
						// in the stream wins.
						int condition = b.ReadInt32();
						a.condition = condition;
					}
				}
				else
				{
					if (a == null)
					{
						GpLeaderboardAniformRsp gpLeaderboardAniformRsp6 = new GpLeaderboardAniformRsp();
						ProtoReader.NoteObject(gpLeaderboardAniformRsp6, b);
						a = gpLeaderboardAniformRsp6;
					}
					List<AniformLeaderboardDesc> worldLeaderboards = a.worldLeaderboards;
					if (worldLeaderboards == null)
					{
						worldLeaderboards = new List<AniformLeaderboardDesc>();
					}
					// The header of the first item is already consumed. The loop reads that item,
					// then TryReadFieldHeader consumes the next header only if it carries the same
					// field number, so a run of consecutive field 2 records is read in one pass
					// and any other field goes back to the outer loop.
					int fieldNumber = b.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						// Each item starts from null, so the descriptor overload builds a fresh
						// object per element, and the sub-item token confines it to that element's
						// length prefix.
						AniformLeaderboardDesc item = EldaNor.Read((AniformLeaderboardDesc)null, b);
						ProtoReader.EndSubItem(token, b);
						worldLeaderboards.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (a == null)
				{
					GpLeaderboardAniformRsp gpLeaderboardAniformRsp7 = new GpLeaderboardAniformRsp();
					ProtoReader.NoteObject(gpLeaderboardAniformRsp7, b);
					a = gpLeaderboardAniformRsp7;
				}
				List<AniformLeaderboardDesc> friendsLeaderboards = a.friendsLeaderboards;
				if (friendsLeaderboards == null)
				{
					friendsLeaderboards = new List<AniformLeaderboardDesc>();
				}
				int fieldNumber2 = b.FieldNumber;
				do
				{
					SubItemToken token2 = ProtoReader.StartSubItem(b);
					AniformLeaderboardDesc item2 = EldaNor.Read((AniformLeaderboardDesc)null, b);
					ProtoReader.EndSubItem(token2, b);
					friendsLeaderboards.Add(item2);
				}
				while (b.TryReadFieldHeader(fieldNumber2));
			}
		}
		// An empty message never enters the loop, so this path still returns a default instance
		// and not null.
		if (a == null)
		{
			GpLeaderboardAniformRsp gpLeaderboardAniformRsp8 = new GpLeaderboardAniformRsp();
			ProtoReader.NoteObject(gpLeaderboardAniformRsp8, b);
			a = gpLeaderboardAniformRsp8;
		}
		return a;
	}
	
	/// <summary>
	/// Field 1 is always written. Field 2 writes one unpacked varint record per id, so ids 7 and 9
	/// produce a field 2 header, 7, a second field 2 header, 9.
	/// </summary>
	private static void Write(GpLeaderboardJockeyReq a, ProtoWriter b)
	{
		if ((object)((object)a).GetType() != typeof(GpLeaderboardJockeyReq))
		{
			EldaNor.ThrowUnexpectedSubtype(typeof(GpLeaderboardJockeyReq), ((object)a).GetType());
		}
		int condition = a.condition;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(condition, b);
		List<int> friendUserIds = a.friendUserIds;
		if (friendUserIds != null)
		{
			List<int>.Enumerator enumerator = friendUserIds.GetEnumerator();
			  try
			  {
				  while (enumerator.MoveNext())
				  {
					  int current = enumerator.Current;
					  // WriteInt32 encodes a negative id as a ten-byte varint, following the
					  // protobuf rule for signed int32.
					  ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
					  ProtoWriter.WriteInt32(current, b);
				  }
			  }
			  finally
			  {
				  enumerator.Dispose();
			  }
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
	
	/// <summary>
	/// Fills or lazily creates the request; unknown field numbers go to extension data, and an
	/// empty message yields a default instance.
	/// </summary>
	private static GpLeaderboardJockeyReq Read(GpLeaderboardJockeyReq a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (a == null)
					{
						GpLeaderboardJockeyReq gpLeaderboardJockeyReq = new GpLeaderboardJockeyReq();
						ProtoReader.NoteObject(gpLeaderboardJockeyReq, b);
						a = gpLeaderboardJockeyReq;
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						GpLeaderboardJockeyReq gpLeaderboardJockeyReq2 = new GpLeaderboardJockeyReq();
						ProtoReader.NoteObject(gpLeaderboardJockeyReq2, b);
						a = gpLeaderboardJockeyReq2;
					}
					List<int> friendUserIds = a.friendUserIds;
					if (friendUserIds == null)
					{
						friendUserIds = new List<int>();
					}
					// Field 2 is accepted in both encodings. A length-delimited header means a
					// packed block of varints, which is read until its bytes are used up; a varint
					// header means one id per record, which is what Write produces.
					if (b.WireType == WireType.String)
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						// HasSubValue reports whether bytes remain inside the packed block, so an
						// empty block adds no ids; EndSubItem then checks that the block ended
						// exactly at its declared length.
						while (ProtoReader.HasSubValue(WireType.Variant, b))
						{
							friendUserIds.Add(b.ReadInt32());
						}
						ProtoReader.EndSubItem(token, b);
					}
					else
					{
						// Unpacked ids that arrive back to back under field 2 are gathered here in
						// one pass; for example, headers 2, 2, 1 read two ids, and field 1 returns
						// to the outer loop.
						int fieldNumber = b.FieldNumber;
						do
						{
							friendUserIds.Add(b.ReadInt32());
						}
						while (b.TryReadFieldHeader(fieldNumber));
					}
				}
			}
			else
			{
				if (a == null)
				{
					GpLeaderboardJockeyReq gpLeaderboardJockeyReq3 = new GpLeaderboardJockeyReq();
					ProtoReader.NoteObject(gpLeaderboardJockeyReq3, b);
					a = gpLeaderboardJockeyReq3;
				}
				// A later field 1 replaces an earlier one, so the last condition in the stream is
				// kept.
				int condition = b.ReadInt32();
				a.condition = condition;
			}
		}
		if (a == null)
		{
			GpLeaderboardJockeyReq gpLeaderboardJockeyReq4 = new GpLeaderboardJockeyReq();
			ProtoReader.NoteObject(gpLeaderboardJockeyReq4, b);
			a = gpLeaderboardJockeyReq4;
		}
		return a;
	}
	
	/// <summary>
	/// Same layout as the Aniform response except that there is no character index, so the friends
	/// and world totals sit at fields 4 and 5 instead of 5 and 6.
	/// </summary>
	private static void Write(GpLeaderboardJockeyRsp a, ProtoWriter b)
	{
		if ((object)((object)a).GetType() != typeof(GpLeaderboardJockeyRsp))
		{
			EldaNor.ThrowUnexpectedSubtype(typeof(GpLeaderboardJockeyRsp), ((object)a).GetType());
		}
		List<JockeyLeaderboardDesc> friendsLeaderboards = a.friendsLeaderboards;
		if (friendsLeaderboards != null)
		{
			List<JockeyLeaderboardDesc>.Enumerator enumerator = friendsLeaderboards.GetEnumerator();
			  try
			  {
				  while (enumerator.MoveNext())
				  {
					  JockeyLeaderboardDesc current = enumerator.Current;
					  // Each descriptor is its own length-delimited field 1 record whose body the
					  // matching JockeyLeaderboardDesc overload writes between the sub-item calls.
					  ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					  SubItemToken token = ProtoWriter.StartSubItem(current, b);
					  EldaNor.Write(current, b);
					  ProtoWriter.EndSubItem(token, b);
				  }
			  }
			  finally
			  {
				  enumerator.Dispose();
			  }
		}
		List<JockeyLeaderboardDesc> worldLeaderboards = a.worldLeaderboards;
		if (worldLeaderboards != null)
		{
			List<JockeyLeaderboardDesc>.Enumerator enumerator2 = worldLeaderboards.GetEnumerator();
			  try
			  {
				  while (enumerator2.MoveNext())
				  {
					  JockeyLeaderboardDesc current2 = enumerator2.Current;
					  ProtoWriter.WriteFieldHeader(2, WireType.String, b);
					  SubItemToken token2 = ProtoWriter.StartSubItem(current2, b);
					  EldaNor.Write(current2, b);
					  ProtoWriter.EndSubItem(token2, b);
				  }
			  }
			  finally
			  {
				  enumerator2.Dispose();
			  }
		}
		// condition is always written, even when zero, because it has no Specified flag.
		int condition = a.condition;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(condition, b);
		if (a.totalNumberInFriendsSpecified)
		{
			int totalNumberInFriends = a.totalNumberInFriends;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(totalNumberInFriends, b);
		}
		if (a.totalNumberInWorldSpecified)
		{
			int totalNumberInWorld = a.totalNumberInWorld;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32(totalNumberInWorld, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
	
	/// <summary>
	/// Here fields 4 and 5 carry the friends and world totals, one number lower than in the Aniform
	/// response, so the two readers cannot decode each other's bytes correctly.
	/// </summary>
	private static GpLeaderboardJockeyRsp Read(GpLeaderboardJockeyRsp a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (a == null)
								{
									GpLeaderboardJockeyRsp gpLeaderboardJockeyRsp = new GpLeaderboardJockeyRsp();
									ProtoReader.NoteObject(gpLeaderboardJockeyRsp, b);
									a = gpLeaderboardJockeyRsp;
								}
								// Fields 6 and above, including what would be a world total in the
								// Aniform layout, end up as extension data on this message.
								b.AppendExtensionData(a);
							}
							else
							{
								if (a == null)
								{
									GpLeaderboardJockeyRsp gpLeaderboardJockeyRsp2 = new GpLeaderboardJockeyRsp();
									ProtoReader.NoteObject(gpLeaderboardJockeyRsp2, b);
									a = gpLeaderboardJockeyRsp2;
								}
								int totalNumberInWorld = b.ReadInt32();
								a.totalNumberInWorld = totalNumberInWorld;
								a.totalNumberInWorldSpecified = true;
							}
						}
						else
						{
							if (a == null)
							{
								GpLeaderboardJockeyRsp gpLeaderboardJockeyRsp3 = new GpLeaderboardJockeyRsp();
								ProtoReader.NoteObject(gpLeaderboardJockeyRsp3, b);
								a = gpLeaderboardJockeyRsp3;
							}
							int totalNumberInFriends = b.ReadInt32();
							a.totalNumberInFriends = totalNumberInFriends;
							a.totalNumberInFriendsSpecified = true;
						}
					}
					else
					{
						if (a == null)
						{
							GpLeaderboardJockeyRsp gpLeaderboardJockeyRsp4 = new GpLeaderboardJockeyRsp();
							ProtoReader.NoteObject(gpLeaderboardJockeyRsp4, b);
							a = gpLeaderboardJockeyRsp4;
						}
						int condition = b.ReadInt32();
						a.condition = condition;
					}
				}
				else
				{
					if (a == null)
					{
						GpLeaderboardJockeyRsp gpLeaderboardJockeyRsp5 = new GpLeaderboardJockeyRsp();
						ProtoReader.NoteObject(gpLeaderboardJockeyRsp5, b);
						a = gpLeaderboardJockeyRsp5;
					}
					List<JockeyLeaderboardDesc> worldLeaderboards = a.worldLeaderboards;
					if (worldLeaderboards == null)
					{
						worldLeaderboards = new List<JockeyLeaderboardDesc>();
					}
					// Consecutive field 2 records are consumed together; TryReadFieldHeader stops
					// at the first header with another number without consuming it.
					int fieldNumber = b.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						JockeyLeaderboardDesc item = EldaNor.Read((JockeyLeaderboardDesc)null, b);
						ProtoReader.EndSubItem(token, b);
						worldLeaderboards.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (a == null)
				{
					GpLeaderboardJockeyRsp gpLeaderboardJockeyRsp6 = new GpLeaderboardJockeyRsp();
					ProtoReader.NoteObject(gpLeaderboardJockeyRsp6, b);
					a = gpLeaderboardJockeyRsp6;
				}
				List<JockeyLeaderboardDesc> friendsLeaderboards = a.friendsLeaderboards;
				if (friendsLeaderboards == null)
				{
					friendsLeaderboards = new List<JockeyLeaderboardDesc>();
				}
				int fieldNumber2 = b.FieldNumber;
				do
				{
					SubItemToken token2 = ProtoReader.StartSubItem(b);
					JockeyLeaderboardDesc item2 = EldaNor.Read((JockeyLeaderboardDesc)null, b);
					ProtoReader.EndSubItem(token2, b);
					friendsLeaderboards.Add(item2);
				}
				while (b.TryReadFieldHeader(fieldNumber2));
			}
		}
		if (a == null)
		{
			GpLeaderboardJockeyRsp gpLeaderboardJockeyRsp7 = new GpLeaderboardJockeyRsp();
			ProtoReader.NoteObject(gpLeaderboardJockeyRsp7, b);
			a = gpLeaderboardJockeyRsp7;
		}
		return a;
	}
	
	/// <summary>
	/// character_id is always written as field 1; fields 2 to 7 are written only when their
	/// Specified flags are set, and the request type is mapped to fixed wire numbers.
	/// </summary>
	private static void Write(GpListCharacterReq a, ProtoWriter b)
	{
		if ((object)((object)a).GetType() != typeof(GpListCharacterReq))
		{
			EldaNor.ThrowUnexpectedSubtype(typeof(GpListCharacterReq), ((object)a).GetType());
		}
		int character_id = a.character_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(character_id, b);
		if (a.enemy_idSpecified)
		{
			int enemy_id = a.enemy_id;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(enemy_id, b);
		}
		if (a.enemy_character_idSpecified)
		{
			int enemy_character_id = a.enemy_character_id;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(enemy_character_id, b);
		}
		if (a.request_typeSpecified)
		{
			CharacterRequestType request_type = a.request_type;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			CharacterRequestType characterRequestType = request_type;
			// Only the two known members are written, CRT_CHARACTER as 1 and CRT_ENEMY as 2; any
			// other value, for example one cast from an out-of-range integer, goes to
			// ThrowEnumException instead of being written.
			if (characterRequestType != CharacterRequestType.NORMAL_REQ)
			{
				if (characterRequestType != CharacterRequestType.TUTORIAL_REQ)
				{
					ProtoWriter.ThrowEnumException(b, characterRequestType);
				}
				else
				{
					ProtoWriter.WriteInt32(2, b);
				}
			}
			else
			{
				ProtoWriter.WriteInt32(1, b);
			}
		}
		// The opponent fields 5 to 7 are independent; any combination of their flags may be set,
		// and each one set adds one varint record.
		if (a.opponent_loser_idSpecified)
		{
			int opponent_loser_id = a.opponent_loser_id;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32(opponent_loser_id, b);
		}
		if (a.opponent_win_countSpecified)
		{
			int opponent_win_count = a.opponent_win_count;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt32(opponent_win_count, b);
		}
		if (a.opponent_loss_countSpecified)
		{
			int opponent_loss_count = a.opponent_loss_count;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoWriter.WriteInt32(opponent_loss_count, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
	
	/// <summary>
	/// Reads up to seven known fields; each optional one sets its Specified flag so a later Write
	/// emits it again, and field numbers above 7 become extension data.
	/// </summary>
	private static GpListCharacterReq Read(GpListCharacterReq a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (a == null)
										{
											GpListCharacterReq gpListCharacterReq = new GpListCharacterReq();
											ProtoReader.NoteObject(gpListCharacterReq, b);
											a = gpListCharacterReq;
										}
										b.AppendExtensionData(a);
									}
									else
									{
										if (a == null)
										{
											GpListCharacterReq gpListCharacterReq2 = new GpListCharacterReq();
											ProtoReader.NoteObject(gpListCharacterReq2, b);
											a = gpListCharacterReq2;
										}
										int opponent_loss_count = b.ReadInt32();
										a.opponent_loss_count = opponent_loss_count;
										a.opponent_loss_countSpecified = true;
									}
								}
								else
								{
									if (a == null)
									{
										GpListCharacterReq gpListCharacterReq3 = new GpListCharacterReq();
										ProtoReader.NoteObject(gpListCharacterReq3, b);
										a = gpListCharacterReq3;
									}
									int opponent_win_count = b.ReadInt32();
									a.opponent_win_count = opponent_win_count;
									a.opponent_win_countSpecified = true;
								}
							}
							else
							{
								if (a == null)
								{
									GpListCharacterReq gpListCharacterReq4 = new GpListCharacterReq();
									ProtoReader.NoteObject(gpListCharacterReq4, b);
									a = gpListCharacterReq4;
								}
								int opponent_loser_id = b.ReadInt32();
								a.opponent_loser_id = opponent_loser_id;
								a.opponent_loser_idSpecified = true;
							}
						}
						else
						{
							if (a == null)
							{
								GpListCharacterReq gpListCharacterReq5 = new GpListCharacterReq();
								ProtoReader.NoteObject(gpListCharacterReq5, b);
								a = gpListCharacterReq5;
							}
							// The wire number is mapped back by value: 1 gives CRT_CHARACTER and 2
							// gives CRT_ENEMY, while any other number, such as 3 from a peer, is
							// handed to ThrowEnumException instead of being stored.
							int num2 = b.ReadInt32();
							CharacterRequestType request_type;
							if (num2 != 1)
							{
								if (num2 != 2)
								{
									b.ThrowEnumException(typeof(CharacterRequestType), num2);
									request_type = CharacterRequestType.NORMAL_REQ;
								}
								else
								{
									request_type = CharacterRequestType.TUTORIAL_REQ;
								}
							}
							else
							{
								request_type = CharacterRequestType.NORMAL_REQ;
							}
							// request_typeSpecified is set only after a recognised value, so the
							// flag marks the field present exactly when a known member was read.
							a.request_type = request_type;
							a.request_typeSpecified = true;
						}
					}
					else
					{
						if (a == null)
						{
							GpListCharacterReq gpListCharacterReq6 = new GpListCharacterReq();
							ProtoReader.NoteObject(gpListCharacterReq6, b);
							a = gpListCharacterReq6;
						}
						int enemy_character_id = b.ReadInt32();
						a.enemy_character_id = enemy_character_id;
						a.enemy_character_idSpecified = true;
					}
				}
				else
				{
					if (a == null)
					{
						GpListCharacterReq gpListCharacterReq7 = new GpListCharacterReq();
						ProtoReader.NoteObject(gpListCharacterReq7, b);
						a = gpListCharacterReq7;
					}
					int enemy_id = b.ReadInt32();
					a.enemy_id = enemy_id;
					a.enemy_idSpecified = true;
				}
			}
			else
			{
				if (a == null)
				{
					GpListCharacterReq gpListCharacterReq8 = new GpListCharacterReq();
					ProtoReader.NoteObject(gpListCharacterReq8, b);
					a = gpListCharacterReq8;
				}
				// character_id has no Specified flag, so a message without field 1 leaves it at
				// its default, and a repeated field 1 keeps the last value.
				int character_id = b.ReadInt32();
				a.character_id = character_id;
			}
		}
		if (a == null)
		{
			GpListCharacterReq gpListCharacterReq9 = new GpListCharacterReq();
			ProtoReader.NoteObject(gpListCharacterReq9, b);
			a = gpListCharacterReq9;
		}
		return a;
	}

	/// <summary>
	/// Writes each character descriptor as a separate length-delimited field 1 record, followed by
	/// any stored unknown fields; a null or empty list writes no field 1 at all.
	/// </summary>
	private static void Write(GpListCharacterRsp a, ProtoWriter b)
	{
		if ((object)((object)a).GetType() != typeof(GpListCharacterRsp))
		{
			EldaNor.ThrowUnexpectedSubtype(typeof(GpListCharacterRsp), ((object)a).GetType());
		}
		List<CharacterDesc> characters = a.characters;
		if (characters != null)
		{
			List<CharacterDesc>.Enumerator enumerator = characters.GetEnumerator();
			  try
			  {
				  while (enumerator.MoveNext())
				  {
					  CharacterDesc current = enumerator.Current;
					  ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					  SubItemToken token = ProtoWriter.StartSubItem(current, b);
					  EldaNor.Write(current, b);
					  ProtoWriter.EndSubItem(token, b);
				  }
			  }
			  finally
			  {
				  enumerator.Dispose();
			  }
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Field 1 is the only known field; every other number is kept as extension data, and an empty
	/// message returns a fresh default instance.
	/// </summary>
	private static GpListCharacterRsp Read(GpListCharacterRsp a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					GpListCharacterRsp gpListCharacterRsp = new GpListCharacterRsp();
					ProtoReader.NoteObject(gpListCharacterRsp, b);
					a = gpListCharacterRsp;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					GpListCharacterRsp gpListCharacterRsp2 = new GpListCharacterRsp();
					ProtoReader.NoteObject(gpListCharacterRsp2, b);
					a = gpListCharacterRsp2;
				}
				List<CharacterDesc> characters = a.characters;
				if (characters == null)
				{
					characters = new List<CharacterDesc>();
				}
				// Consecutive field 1 records are read in one pass, each as its own sub-item
				// through the CharacterDesc overload, until a header with another number appears.
				int fieldNumber = b.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(b);
					CharacterDesc item = EldaNor.Read((CharacterDesc)null, b);
					ProtoReader.EndSubItem(token, b);
					characters.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber));
			}
		}
		if (a == null)
		{
			GpListCharacterRsp gpListCharacterRsp3 = new GpListCharacterRsp();
			ProtoReader.NoteObject(gpListCharacterRsp3, b);
			a = gpListCharacterRsp3;
		}
		return a;
	}
	
	/// <summary>
	/// Writes characterId as field 1 every time, even when zero, then any stored unknown fields.
	/// </summary>
	private static void Write(GpMissionCheckReq a, ProtoWriter b)
	{
		if ((object)((object)a).GetType() != typeof(GpMissionCheckReq))
		{
			EldaNor.ThrowUnexpectedSubtype(typeof(GpMissionCheckReq), ((object)a).GetType());
		}
		int characterId = a.characterId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(characterId, b);
		ProtoWriter.AppendExtensionData(a, b);
	}
	
	/// <summary>
	/// A second field 1 overwrites the first, any other field number becomes extension data, and an
	/// empty message still returns a default instance.
	/// </summary>
	private static GpMissionCheckReq Read(GpMissionCheckReq a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					GpMissionCheckReq gpMissionCheckReq = new GpMissionCheckReq();
					ProtoReader.NoteObject(gpMissionCheckReq, b);
					a = gpMissionCheckReq;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					GpMissionCheckReq gpMissionCheckReq2 = new GpMissionCheckReq();
					ProtoReader.NoteObject(gpMissionCheckReq2, b);
					a = gpMissionCheckReq2;
				}
				int characterId = b.ReadInt32();
				a.characterId = characterId;
			}
		}
		if (a == null)
		{
			GpMissionCheckReq gpMissionCheckReq3 = new GpMissionCheckReq();
			ProtoReader.NoteObject(gpMissionCheckReq3, b);
			a = gpMissionCheckReq3;
		}
		return a;
	}
}
