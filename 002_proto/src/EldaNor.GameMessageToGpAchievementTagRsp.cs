/*
 * Converts a set of game protocol messages and enums between objects and the protobuf wire format,
 * using protobuf-net's ProtoReader and ProtoWriter, as overloads on the EldaNor type model. Each
 * Read loops over field headers until the reader returns zero. When the caller passed null, it
 * creates and registers its target on the first field it meets, and it hands unrecognised field
 * numbers to extension data. Each message Write checks the exact runtime type and emits fields in
 * ascending number, some unconditionally and others only when a Specified flag is set or a
 * reference is non-null, then appends stored extension data. Nested messages go through the
 * matching EldaNor overload, while enum fields are mapped through switches to fixed wire numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EldaNor : TypeModel {

	/// <summary>
	/// Fills a GameMessage from the current message or sub-item. Fields 1 to 6 are scalars and
	/// field 7 is a repeated ItemData. If instance is null on entry, whichever field arrives first
	/// creates it and registers it with NoteObject before any value is stored, so reference
	/// tracking sees the object the caller finally receives.
	/// </summary>
	private static com.belnera.smash.proto.GameMessage Read(com.belnera.smash.proto.GameMessage instance, ProtoReader source)
	{
		int fieldNumber;
	
		// ReadFieldHeader returns 0 at the end of the message or of the bounded sub-item, which
		// ends the loop; a zero-length message never enters it and falls through to the creation
		// at the end.
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			string token;
		
			switch(fieldNumber) {
				case 1: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GameMessage(), source);
						token = source.ReadString();
						// A null token leaves the existing title untouched, yet titleSpecified
						// becomes true whenever field 1 appears, so presence is recorded even
						// then.
						if (token != null) instance.title = token;
						instance.titleSpecified = true;
					}
					break;
				case 2: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GameMessage(), source);
						token = source.ReadString();
						if (token != null) instance.content = token;
					}
					break;
				case 3: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GameMessage(), source);
						int token0 = source.ReadInt32();
						instance.time = token0;
						// The flag is set even for a wire value of 0, which keeps an explicit zero
						// distinguishable from an absent field.
						instance.timeSpecified = true;
					}
					break;
				case 4: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GameMessage(), source);
						int token0 = source.ReadInt32();
						instance.expire_time = token0;
						instance.expire_timeSpecified = true;
					}
					break;
				case 5: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GameMessage(), source);
						int token0 = source.ReadInt32();
						instance.type = token0;
						instance.typeSpecified = true;
					}
					break;
				case 6: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GameMessage(), source);
						token = source.ReadString();
						if (token != null) instance.from = token;
						instance.fromSpecified = true;
					}
					break;
				case 7: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GameMessage(), source);
						var tmp = instance.attachments;
						if(tmp == null) tmp = new System.Collections.Generic.List<com.belnera.smash.proto.ItemData>();
						// The field number is saved so TryReadFieldHeader can keep consuming
						// consecutive field-7 headers: it advances only when the next header
						// matches, otherwise it leaves that header for the outer loop. Three
						// attachments in a row are read by three passes of this do-while without
						// returning to the switch.
						int field = source.FieldNumber;
						do {
							System.Collections.Generic.List<com.belnera.smash.proto.ItemData> list = tmp;
							// StartSubItem reads the element's length prefix and limits the reader
							// to it. EndSubItem must follow the nested Read to confirm the element
							// was fully consumed and to restore the outer limit; otherwise the
							// following fields would be read from the wrong position.
							var tmp1 = ProtoReader.StartSubItem(source);
							// The typed null picks the ItemData overload and asks it for a fresh
							// item per element rather than merging into an earlier one.
							com.belnera.smash.proto.ItemData token1 = EldaNor.Read((com.belnera.smash.proto.ItemData)null, source);
							ProtoReader.EndSubItem(tmp1, source);
							list.Add(token1);
						} while (source.TryReadFieldHeader(field));
					}
					break;
				default: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GameMessage(), source);
						// Unrecognised fields are stored on the instance so that a Write of the
						// same type can emit them again through AppendExtensionData.
						source.AppendExtensionData(instance);
					}
					break;
			}
		}
		// Returns a new registered GameMessage when the stream held no fields at all, so callers
		// never receive null.
		if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GameMessage(), source); return instance;
	}

	/// <summary>
	/// Writes a standalone GameMessageType as field 1 with varint wire type. EMAIL_UPDATE,
	/// EMAIL_FRIEND, EMAIL_EVENT and EMAIL_TIPS become 1 to 4. Any other value, for example a
	/// number cast to the enum, reaches ThrowEnumException after the header has already gone out.
	/// </summary>
	private static void Write(com.belnera.smash.proto.GameMessageType value, ProtoWriter dest) {
	
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch(value) {
			case com.belnera.smash.proto.GameMessageType.EMAIL_UPDATE:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case com.belnera.smash.proto.GameMessageType.EMAIL_FRIEND:
				ProtoWriter.WriteInt32(2, dest);
				break;
			case com.belnera.smash.proto.GameMessageType.EMAIL_EVENT:
				ProtoWriter.WriteInt32(3, dest);
				break;
			case com.belnera.smash.proto.GameMessageType.EMAIL_TIPS:
				ProtoWriter.WriteInt32(4, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
		}
	}

	/// <summary>
	/// Inverse of the Write above: one varint is read and 1 to 4 map back to the four members, so
	/// reading 3 yields EMAIL_EVENT. Any other number, such as 0 or 5, makes ThrowEnumException
	/// throw; the default initial value only keeps returnInstance definitely assigned.
	/// </summary>
	private static com.belnera.smash.proto.GameMessageType Read(com.belnera.smash.proto.GameMessageType value, ProtoReader source) {
		com.belnera.smash.proto.GameMessageType returnInstance = default(com.belnera.smash.proto.GameMessageType);

		int wk = source.ReadInt32();
		switch(wk) {
			case 1:
				returnInstance = com.belnera.smash.proto.GameMessageType.EMAIL_UPDATE;
				break;
			case 2:
				returnInstance = com.belnera.smash.proto.GameMessageType.EMAIL_FRIEND;
				break;
			case 3:
				returnInstance = com.belnera.smash.proto.GameMessageType.EMAIL_EVENT;
				break;
			case 4:
				returnInstance = com.belnera.smash.proto.GameMessageType.EMAIL_TIPS;
				break;
			default:
				source.ThrowEnumException(typeof(com.belnera.smash.proto.GameMessageType), wk);
				break;
		}
		return returnInstance;	}

	/// <summary>
	/// Serialises a GoodsData. An instance whose runtime type is a subclass is rejected by
	/// ThrowUnexpectedSubtype, and a null instance fails at GetType. tid, stack, buyResType, tag
	/// and shopId are written with no presence check, so a freshly constructed GoodsData still
	/// produces all five fields.
	/// </summary>
	private static void Write(com.belnera.smash.proto.GoodsData instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(com.belnera.smash.proto.GoodsData)) TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GoodsData), instance.GetType());
	
		int value = instance.tid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		int value0 = instance.stack;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value0, dest);
		com.belnera.smash.proto.ResourceType value1 = instance.buyResType;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		// ResourceType members are translated one by one to wire numbers 0 to 3, so the wire
		// values follow this table rather than the enum's underlying integers. An unmapped value
		// throws before fields 4 and 5 are written.
		switch(value1) {
			case com.belnera.smash.proto.ResourceType.SOFT_CURRENCY:
				ProtoWriter.WriteInt32(0, dest);
				break;
			case com.belnera.smash.proto.ResourceType.HARD_CURRENCY:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case com.belnera.smash.proto.ResourceType.REAL_CURRENCY:
				ProtoWriter.WriteInt32(2, dest);
				break;
			case com.belnera.smash.proto.ResourceType.COUNT:
				ProtoWriter.WriteInt32(3, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, value1);
				break;
		}
		com.belnera.smash.proto.GoodsTag value2 = instance.tag;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		// GoodsTag uses the same scheme with only two accepted members, DEFAULT as 0 and HIDDEN as
		// 1.
		switch(value2) {
			case com.belnera.smash.proto.GoodsTag.DEFAULT:
				ProtoWriter.WriteInt32(0, dest);
				break;
			case com.belnera.smash.proto.GoodsTag.HIDDEN:
				ProtoWriter.WriteInt32(1, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, value2);
				break;
		}
		int value3 = instance.shopId;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
		// Unknown fields collected by an earlier Read are appended after the known ones, so they
		// survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Mirrors the Write above. The enum temporaries are declared outside the loop and reassigned
	/// on each matching field. A wire number outside the table, such as 4 for buyResType or 2 for
	/// tag, throws instead of being stored. A scalar field seen twice keeps the later value.
	/// </summary>
	private static com.belnera.smash.proto.GoodsData Read(com.belnera.smash.proto.GoodsData instance, ProtoReader source) {
		com.belnera.smash.proto.ResourceType token0 = default(com.belnera.smash.proto.ResourceType);
		com.belnera.smash.proto.GoodsTag token1 = default(com.belnera.smash.proto.GoodsTag);
		int fieldNumber;
	
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			int wk;
		
			switch(fieldNumber) {
				case 1: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GoodsData(), source);
						int token2 = source.ReadInt32();
						instance.tid = token2;
					}
					break;
				case 2: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GoodsData(), source);
						int token2 = source.ReadInt32();
						instance.stack = token2;
					}
					break;
				case 3: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GoodsData(), source);
						wk = source.ReadInt32();
						switch(wk) {
							case 0:
								token0 = com.belnera.smash.proto.ResourceType.SOFT_CURRENCY;
								break;
							case 1:
								token0 = com.belnera.smash.proto.ResourceType.HARD_CURRENCY;
								break;
							case 2:
								token0 = com.belnera.smash.proto.ResourceType.REAL_CURRENCY;
								break;
							case 3:
								token0 = com.belnera.smash.proto.ResourceType.COUNT;
								break;
							default:
								source.ThrowEnumException(typeof(com.belnera.smash.proto.ResourceType), wk);
								break;
						}
						instance.buyResType = token0;
					}
					break;
				case 4: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GoodsData(), source);
						wk = source.ReadInt32();
						switch(wk) {
							case 0:
								token1 = com.belnera.smash.proto.GoodsTag.DEFAULT;
								break;
							case 1:
								token1 = com.belnera.smash.proto.GoodsTag.HIDDEN;
								break;
							default:
								source.ThrowEnumException(typeof(com.belnera.smash.proto.GoodsTag), wk);
								break;
						}
						instance.tag = token1;
					}
					break;
				case 5: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GoodsData(), source);
						int token2 = source.ReadInt32();
						instance.shopId = token2;
					}
					break;
				default: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GoodsData(), source);
						source.AppendExtensionData(instance);
					}
					break;
			}
		}
		if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GoodsData(), source); return instance;
	}

	/// <summary>
	/// Standalone GoodsTag writer under field number 1, using the same two-entry table as the
	/// GoodsData tag field.
	/// </summary>
	private static void Write(com.belnera.smash.proto.GoodsTag value, ProtoWriter dest) {
	
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch(value) {
			case com.belnera.smash.proto.GoodsTag.DEFAULT:
				ProtoWriter.WriteInt32(0, dest);
				break;
			case com.belnera.smash.proto.GoodsTag.HIDDEN:
				ProtoWriter.WriteInt32(1, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
		}
	}

	/// <summary>
	/// Reads one varint and maps 0 and 1 back to DEFAULT and HIDDEN; any other number throws
	/// through ThrowEnumException.
	/// </summary>
	private static com.belnera.smash.proto.GoodsTag Read(com.belnera.smash.proto.GoodsTag value, ProtoReader source) {
		com.belnera.smash.proto.GoodsTag returnInstance = default(com.belnera.smash.proto.GoodsTag);

		int wk = source.ReadInt32();
		switch(wk) {
			case 0:
				returnInstance = com.belnera.smash.proto.GoodsTag.DEFAULT;
				break;
			case 1:
				returnInstance = com.belnera.smash.proto.GoodsTag.HIDDEN;
				break;
			default:
				source.ThrowEnumException(typeof(com.belnera.smash.proto.GoodsTag), wk);
				break;
		}
		return returnInstance;	}

	/// <summary>
	/// achievementId has no presence flag and is always written as field 1, even when it is 0.
	/// </summary>
	private static void Write(com.belnera.smash.proto.GpAchievementRewardReq instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(com.belnera.smash.proto.GpAchievementRewardReq)) TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpAchievementRewardReq), instance.GetType());
	
		int value = instance.achievementId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// A message without field 1 yields an instance whose achievementId keeps its constructed
	/// value.
	/// </summary>
	private static com.belnera.smash.proto.GpAchievementRewardReq Read(com.belnera.smash.proto.GpAchievementRewardReq instance, ProtoReader source) {
		int fieldNumber;
	
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		
			switch(fieldNumber) {
				case 1: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementRewardReq(), source);
						int token2 = source.ReadInt32();
						instance.achievementId = token2;
					}
					break;
				default: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementRewardReq(), source);
						source.AppendExtensionData(instance);
					}
					break;
			}
		}
		if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementRewardReq(), source); return instance;
	}

	/// <summary>
	/// Writes the reward response. The tag list goes out unpacked, one field-2 header per int, so a
	/// list of 7 and 9 becomes two separate field-2 entries, and a null or empty list writes
	/// nothing. Fields 3 to 6 depend on their Specified flags, and items and userData are skipped
	/// when null.
	/// </summary>
	private static void Write(com.belnera.smash.proto.GpAchievementRewardRsp instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(com.belnera.smash.proto.GpAchievementRewardRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpAchievementRewardRsp), instance.GetType());
	
		int value0 = instance.achievementId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value0, dest);
		var list1 = instance.achievementReardTags;
		if (list1 != null) {
			foreach (int item in list1) {
				int value = item;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(value, dest);
			}
		}
		if (instance.currencySpecified) {
			int value = instance.currency;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if (instance.cupTypeSpecified) {
			int value = instance.cupType;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if (instance.cupCountSpecified) {
			int value = instance.cupCount;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if (instance.allCurrencySpecified) {
			int value = instance.allCurrency;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		var list0 = instance.items;
		if (list0 != null) {
			foreach (com.belnera.smash.proto.ItemData item in list0) {
				// Each item becomes a length-delimited field 7. StartSubItem and EndSubItem must
				// bracket the nested Write so that the length prefix matches the bytes the item
				// produced.
				ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
				var tmp = ProtoWriter.StartSubItem(item, dest);
				EldaNor.Write(item, dest);
				ProtoWriter.EndSubItem(tmp, dest);
			}
		}
		var value1 = instance.userData;
		if (value1 != null) {
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			var tmp = ProtoWriter.StartSubItem(value1, dest);
			EldaNor.Write(value1, dest);
			ProtoWriter.EndSubItem(tmp, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static com.belnera.smash.proto.GpAchievementRewardRsp Read(com.belnera.smash.proto.GpAchievementRewardRsp instance, ProtoReader source) {
		int fieldNumber;
	
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		
			switch(fieldNumber) {
				case 1: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementRewardRsp(), source);
						int token4 = source.ReadInt32();
						instance.achievementId = token4;
					}
					break;
				case 2: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementRewardRsp(), source);
						var tmp = instance.achievementReardTags;
						if(tmp == null) tmp = new System.Collections.Generic.List<int>();
						// A repeated int may arrive either as separate varint entries or as one
						// packed block with wire type String. For the packed case the reader is
						// bounded to the block, and HasSubValue keeps yielding varints until its
						// length is used up, so a 2-byte block holding 7 and 9 adds two values.
						if (source.WireType != WireType.String) {
							int field = source.FieldNumber;
							do {
								tmp.Add(source.ReadInt32());
							} while (source.TryReadFieldHeader(field));
						} else {
							var tmp0 = ProtoReader.StartSubItem(source);
							while (ProtoReader.HasSubValue(WireType.Variant, source))
								tmp.Add(source.ReadInt32());
						
							ProtoReader.EndSubItem(tmp0, source);
						}
					}
					break;
				case 3: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementRewardRsp(), source);
						int token3 = source.ReadInt32();
						instance.currency = token3;
						instance.currencySpecified = true;
					}
					break;
				case 4: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementRewardRsp(), source);
						int token3 = source.ReadInt32();
						instance.cupType = token3;
						instance.cupTypeSpecified = true;
					}
					break;
				case 5: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementRewardRsp(), source);
						int token3 = source.ReadInt32();
						instance.cupCount = token3;
						instance.cupCountSpecified = true;
					}
					break;
				case 6: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementRewardRsp(), source);
						int token3 = source.ReadInt32();
						instance.allCurrency = token3;
						instance.allCurrencySpecified = true;
					}
					break;
				case 7: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementRewardRsp(), source);
						var tmp = instance.items;
						if(tmp == null) tmp = new System.Collections.Generic.List<com.belnera.smash.proto.ItemData>();
						int field = source.FieldNumber;
						do {
							System.Collections.Generic.List<com.belnera.smash.proto.ItemData> list = tmp;
							var tmp1 = ProtoReader.StartSubItem(source);
							com.belnera.smash.proto.ItemData token1 = EldaNor.Read((com.belnera.smash.proto.ItemData)null, source);
							ProtoReader.EndSubItem(tmp1, source);
							list.Add(token1);
						} while (source.TryReadFieldHeader(field));
					}
					break;
				case 8: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementRewardRsp(), source);
						// The current userData is handed to the nested Read, and only a non-null
						// result is stored back into the field.
						var tmp = instance.userData;
						var tmp1 = ProtoReader.StartSubItem(source);
						com.belnera.smash.proto.UserData value0 = EldaNor.Read(tmp, source);
						ProtoReader.EndSubItem(tmp1, source);
						var instance0 = value0;
						if (instance0 != null) instance.userData = instance0;
					}
					break;
				default: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementRewardRsp(), source);
						source.AppendExtensionData(instance);
					}
					break;
			}
		}
		if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementRewardRsp(), source); return instance;
	}

	/// <summary>
	/// The id list is written unpacked as field 1, while characterId and sync appear only when
	/// their flags are set; sync goes out as a varint bool.
	/// </summary>
	private static void Write(com.belnera.smash.proto.GpAchievementTagReq instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(com.belnera.smash.proto.GpAchievementTagReq)) TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpAchievementTagReq), instance.GetType());
		var list0 = instance.achievementIds;
		if (list0 != null) {
			foreach (int item in list0) {
				int value = item;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteInt32(value, dest);
			}
		}
		if (instance.characterIdSpecified) {
			int value = instance.characterId;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}
		if (instance.syncSpecified) {
			bool value0 = instance.sync;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(value0, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reading field 2 or 3 also raises the matching Specified flag, so a Write of this object
	/// re-emits exactly the optional fields that were present, including an explicit zero or false.
	/// </summary>
	private static com.belnera.smash.proto.GpAchievementTagReq Read(com.belnera.smash.proto.GpAchievementTagReq instance, ProtoReader source) {
		int fieldNumber;
	
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		
			switch(fieldNumber) {
				case 1: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementTagReq(), source);
						var tmp = instance.achievementIds;
						if(tmp == null) tmp = new System.Collections.Generic.List<int>();
						// Uses the same dual handling as the reward tags: unpacked runs are
						// consumed with TryReadFieldHeader, and packed blocks through a bounded
						// sub-item.
						if (source.WireType != WireType.String) {
							int field = source.FieldNumber;
							do {
								tmp.Add(source.ReadInt32());
							} while (source.TryReadFieldHeader(field));
						} else {
							var tmp0 = ProtoReader.StartSubItem(source);
							while (ProtoReader.HasSubValue(WireType.Variant, source))
								tmp.Add(source.ReadInt32());
						
							ProtoReader.EndSubItem(tmp0, source);
						}
					}
					break;
				case 2: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementTagReq(), source);
						int token2 = source.ReadInt32();
						instance.characterId = token2;
						instance.characterIdSpecified = true;
					}
					break;
				case 3: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementTagReq(), source);
						bool token0 = source.ReadBoolean();
						instance.sync = token0;
						instance.syncSpecified = true;
					}
					break;
				default: {
						if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementTagReq(), source);
						source.AppendExtensionData(instance);
					}
					break;
			}
		}
		if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.GpAchievementTagReq(), source); return instance;
	}

	/// <summary>
	/// Both tag lists are written unpacked, field 1 before field 2, each only when non-null; a null
	/// list and an empty list produce the same bytes.
	/// </summary>
	private static void Write(com.belnera.smash.proto.GpAchievementTagRsp instance, ProtoWriter dest) {
		if (instance.GetType() != typeof(com.belnera.smash.proto.GpAchievementTagRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpAchievementTagRsp), instance.GetType());
		var list1 = instance.achievementTag;
		if (list1 != null) {
			foreach (int item in list1) {
				int value = item;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteInt32(value, dest);
			}
		}
		var list0 = instance.achievementSyncTag;
		if (list0 != null) {
			foreach (int item in list0) {
				int value = item;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(value, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
