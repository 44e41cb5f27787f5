/*
 * Converts game request and reply messages to and from the protobuf binary wire format using
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each message type has a Write overload
 * that emits its known fields in ascending field-number order and then re-emits any unknown fields
 * kept from an earlier read. Each also has a Read overload that loops over field headers, creates
 * the target object lazily on the first field, and always returns a non-null instance. Nested
 * ItemData and UserData messages go through their own Write and Read overloads, framed by
 * StartSubItem and EndSubItem. Optional fields carry a companion Specified flag that gates writing
 * and is set on reading.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using com.belnera.smash.proto;
using System.Reflection.Emit;

public sealed partial class EldaNor : TypeModel {
  /// <summary>
  /// Serializes one daily-reward request. The exact-type test sends any subclass to
  /// ThrowUnexpectedSubtype, because only the fields of this exact type would be written and the
  /// rest would be silently lost.
  /// </summary>
  private static void Write(GpDailyRewardReq obj, ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(GpDailyRewardReq))) {
      {
        // characterId is written even when zero. For example, 7 becomes tag byte 0x08 (field 1,
        // varint) followed by 0x07, and 0 becomes 0x08 0x00. A negative value is sign-extended and
        // takes ten bytes.
        int __value = obj.characterId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__value, writer);
      }
      // Unknown fields captured by Read are appended after the known ones, so a message that
      // passes through this code keeps fields it does not understand.
      ProtoWriter.AppendExtensionData(obj, writer);
    } else ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GpDailyRewardReq), obj.GetType());
  }
  /// <summary>
  /// Merges fields into obj, or into a new object when obj is null. ReadFieldHeader returns 0 at
  /// the end of the message or of the enclosing sub-item, which ends the loop.
  /// </summary>
  private static GpDailyRewardReq Read(GpDailyRewardReq obj, ProtoReader reader) {
    while (reader.ReadFieldHeader() > 0) {
      switch (reader.FieldNumber) {
        case 1:
          // The object is created only when the first field arrives. NoteObject registers it with
          // the reader, so reference tracking sees the same instance that is finally returned.
          if(obj == null) { GpDailyRewardReq __newObj = new GpDailyRewardReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            int __value = reader.ReadInt32();
            // If field 1 appears more than once, each occurrence overwrites the previous one and
            // the last value wins.
            obj.characterId = __value;
          }
          break;
        // Any field number not handled above is buffered as extension data on obj, rather than
        // being dropped or raising an error, so a later Write can send it back.
        default:
          if(obj == null) { GpDailyRewardReq __newObj = new GpDailyRewardReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    // An empty payload yields a default object instead of null, so callers never receive null from
    // this method.
    if(obj == null) { GpDailyRewardReq __newObj = new GpDailyRewardReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
    return obj;
  }
  /// <summary>
  /// Fields 1 and 2 are always sent, field 3 only when it is non-null, and field 4 only when its
  /// Specified flag is set and its value is non-null.
  /// </summary>
  private static void Write(GpDailyRewardRsp obj, ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(GpDailyRewardRsp))) {
      {
        int __value = obj.dailyRewardIndex;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__value, writer);
      }
      {
        int __value = obj.milestoneBonusIndex;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__value, writer);
      }
      // A null string skips field 3 entirely. An empty string is still sent, as tag byte 0x1A
      // (field 3, length-delimited) followed by a zero length byte.
      if (obj.dailyRewardStr != null) {
        string __value = obj.dailyRewardStr;
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(__value, writer);
      }
      // Assigning milestoneBonusStr without also setting milestoneBonusStrSpecified means the
      // string is never written.
      if (obj.milestoneBonusStrSpecified) { if (obj.milestoneBonusStr != null) {
        string __value = obj.milestoneBonusStr;
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(__value, writer);
      }}
      ProtoWriter.AppendExtensionData(obj, writer);
    } else ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GpDailyRewardRsp), obj.GetType());
  }
  private static GpDailyRewardRsp Read(GpDailyRewardRsp obj, ProtoReader reader) {
    while (reader.ReadFieldHeader() > 0) {
      switch (reader.FieldNumber) {
        case 1:
          if(obj == null) { GpDailyRewardRsp __newObj = new GpDailyRewardRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            int __value = reader.ReadInt32();
            obj.dailyRewardIndex = __value;
          }
          break;
        case 2:
          if(obj == null) { GpDailyRewardRsp __newObj = new GpDailyRewardRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            int __value = reader.ReadInt32();
            obj.milestoneBonusIndex = __value;
          }
          break;
        case 3:
          if(obj == null) { GpDailyRewardRsp __newObj = new GpDailyRewardRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            string __value = reader.ReadString();
            if(__value != null) obj.dailyRewardStr = __value;
          }
          break;
        case 4:
          if(obj == null) { GpDailyRewardRsp __newObj = new GpDailyRewardRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            string __value = reader.ReadString();
            if(__value != null) obj.milestoneBonusStr = __value;
            // The flag is set whenever field 4 is seen, even for an empty string, so a
            // read-then-write round trip sends the field back.
            obj.milestoneBonusStrSpecified = true;
          }
          break;
        default:
          if(obj == null) { GpDailyRewardRsp __newObj = new GpDailyRewardRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if(obj == null) { GpDailyRewardRsp __newObj = new GpDailyRewardRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
    return obj;
  }
  /// <summary>
  /// Fields go out in order 1 to 5. Only field 3 is optional, gated by selfCharacterIdSpecified,
  /// while characterIndex, characterLevel, characterId and user_id are sent even when zero.
  /// </summary>
  private static void Write(GpDebugCharacterDataReq obj, ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(GpDebugCharacterDataReq))) {
      {
        int __value = obj.characterIndex;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__value, writer);
      }
      {
        int __value = obj.characterLevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__value, writer);
      }
      if (obj.selfCharacterIdSpecified) { {
        int __value = obj.selfCharacterId;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__value, writer);
      }}
      {
        int __value = obj.characterId;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__value, writer);
      }
      {
        int __value = obj.user_id;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__value, writer);
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    } else ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GpDebugCharacterDataReq), obj.GetType());
  }
  /// <summary>
  /// Fields may arrive in any order. Each case sets only its own member, so members whose fields
  /// are absent keep whatever obj already held.
  /// </summary>
  private static GpDebugCharacterDataReq Read(GpDebugCharacterDataReq obj, ProtoReader reader) {
    while (reader.ReadFieldHeader() > 0) {
      switch (reader.FieldNumber) {
        case 1:
          if(obj == null) { GpDebugCharacterDataReq __newObj = new GpDebugCharacterDataReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            int __value = reader.ReadInt32();
            obj.characterIndex = __value;
          }
          break;
        case 2:
          if(obj == null) { GpDebugCharacterDataReq __newObj = new GpDebugCharacterDataReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            int __value = reader.ReadInt32();
            obj.characterLevel = __value;
          }
          break;
        case 3:
          if(obj == null) { GpDebugCharacterDataReq __newObj = new GpDebugCharacterDataReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            int __value = reader.ReadInt32();
            obj.selfCharacterId = __value;
            // Marks field 3 as present so the next Write sends it. Without this line the value
            // would be read but left out on the next write.
            obj.selfCharacterIdSpecified = true;
          }
          break;
        case 4:
          if(obj == null) { GpDebugCharacterDataReq __newObj = new GpDebugCharacterDataReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            int __value = reader.ReadInt32();
            obj.characterId = __value;
          }
          break;
        case 5:
          if(obj == null) { GpDebugCharacterDataReq __newObj = new GpDebugCharacterDataReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            int __value = reader.ReadInt32();
            obj.user_id = __value;
          }
          break;
        default:
          if(obj == null) { GpDebugCharacterDataReq __newObj = new GpDebugCharacterDataReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if(obj == null) { GpDebugCharacterDataReq __newObj = new GpDebugCharacterDataReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
    return obj;
  }
  /// <summary>
  /// Each ItemData is sent as a separate field-1 record with its own header and length prefix
  /// rather than as one block, so three items produce three records.
  /// </summary>
  private static void Write(GpEmailItemReq obj, ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(GpEmailItemReq))) {
      // A null list and an empty list both produce no bytes, so the reader cannot tell them apart.
      if (obj.items != null) { List<ItemData> __list = obj.items; {
        foreach(ItemData __item in __list) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          // StartSubItem and EndSubItem bracket the nested write so the item is framed with its
          // byte length. Every StartSubItem must be closed by EndSubItem with the token it
          // returned, before the next item starts.
          SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
          Write(__item, writer);
          ProtoWriter.EndSubItem(__token, writer);
        }
      }}
      {
        int __value = obj.time;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__value, writer);
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    } else ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GpEmailItemReq), obj.GetType());
  }
  private static GpEmailItemReq Read(GpEmailItemReq obj, ProtoReader reader) {
    while (reader.ReadFieldHeader() > 0) {
      switch (reader.FieldNumber) {
        case 1:
          if(obj == null) { GpEmailItemReq __newObj = new GpEmailItemReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            List<ItemData> __list = obj.items;
            if(__list == null) { __list = new List<ItemData>(); }
            // The field number is kept so the do-while loop goes on consuming items while the next
            // header repeats it. TryReadFieldHeader leaves any other header for the outer loop,
            // and a later, non-adjacent field-1 record re-enters this case.
            int __fieldNumber = reader.FieldNumber;
            do {
              ItemData __value;
              {
                SubItemToken __token = ProtoReader.StartSubItem(reader);
                // Passing null makes the ItemData overload of Read build a fresh item for each
                // record, instead of merging into an earlier one.
                __value = Read((ItemData)null, reader);
                ProtoReader.EndSubItem(__token, reader);
              }
              __list.Add(__value);
            } while (reader.TryReadFieldHeader(__fieldNumber));
          }
          break;
        case 2:
          if(obj == null) { GpEmailItemReq __newObj = new GpEmailItemReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            int __value = reader.ReadInt32();
            obj.time = __value;
          }
          break;
        default:
          if(obj == null) { GpEmailItemReq __newObj = new GpEmailItemReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if(obj == null) { GpEmailItemReq __newObj = new GpEmailItemReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
    return obj;
  }
  /// <summary>
  /// Uses the same per-item list framing as the request, plus optional field 3, rarityItemCount,
  /// which is gated by rarityItemCountSpecified.
  /// </summary>
  private static void Write(GpEmailItemRsp obj, ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(GpEmailItemRsp))) {
      if (obj.items != null) { List<ItemData> __list = obj.items; {
        foreach(ItemData __item in __list) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
          Write(__item, writer);
          ProtoWriter.EndSubItem(__token, writer);
        }
      }}
      {
        int __value = obj.time;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__value, writer);
      }
      if (obj.rarityItemCountSpecified) { {
        int __value = obj.rarityItemCount;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(__value, writer);
      }}
      ProtoWriter.AppendExtensionData(obj, writer);
    } else ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GpEmailItemRsp), obj.GetType());
  }
  private static GpEmailItemRsp Read(GpEmailItemRsp obj, ProtoReader reader) {
    while (reader.ReadFieldHeader() > 0) {
      switch (reader.FieldNumber) {
        case 1:
          if(obj == null) { GpEmailItemRsp __newObj = new GpEmailItemRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            List<ItemData> __list = obj.items;
            if(__list == null) { __list = new List<ItemData>(); }
            // Uses the same consecutive-record loop as the request reader, so runs of field-1
            // items are read without returning to the outer switch.
            int __fieldNumber = reader.FieldNumber;
            do {
              ItemData __value;
              {
                SubItemToken __token = ProtoReader.StartSubItem(reader);
                __value = Read((ItemData)null, reader);
                ProtoReader.EndSubItem(__token, reader);
              }
              __list.Add(__value);
            } while (reader.TryReadFieldHeader(__fieldNumber));
          }
          break;
        case 2:
          if(obj == null) { GpEmailItemRsp __newObj = new GpEmailItemRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            int __value = reader.ReadInt32();
            obj.time = __value;
          }
          break;
        case 3:
          if(obj == null) { GpEmailItemRsp __newObj = new GpEmailItemRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            int __value = reader.ReadInt32();
            obj.rarityItemCount = __value;
            // The flag is set whenever field 3 arrives, so a received 0 is distinguished from an
            // absent count and survives a round trip.
            obj.rarityItemCountSpecified = true;
          }
          break;
        default:
          if(obj == null) { GpEmailItemRsp __newObj = new GpEmailItemRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if(obj == null) { GpEmailItemRsp __newObj = new GpEmailItemRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
    return obj;
  }
  /// <summary>
  /// All five fields are optional strings, each left off the wire when null. For example, a request
  /// with only content set yields a single field-4 record.
  /// </summary>
  private static void Write(GpFeedbackReq obj, ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(GpFeedbackReq))) {
      if (obj.userName != null) {
        string __value = obj.userName;
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(__value, writer);
      }
      if (obj.deviceModel != null) {
        string __value = obj.deviceModel;
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(__value, writer);
      }
      if (obj.subject != null) {
        string __value = obj.subject;
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(__value, writer);
      }
      if (obj.content != null) {
        string __value = obj.content;
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(__value, writer);
      }
      if (obj.version != null) {
        string __value = obj.version;
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        ProtoWriter.WriteString(__value, writer);
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    } else ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GpFeedbackReq), obj.GetType());
  }
  /// <summary>
  /// The string fields accept any order and repetition, and the last value read for each field is
  /// kept.
  /// </summary>
  private static GpFeedbackReq Read(GpFeedbackReq obj, ProtoReader reader) {
    while (reader.ReadFieldHeader() > 0) {
      switch (reader.FieldNumber) {
        case 1:
          if(obj == null) { GpFeedbackReq __newObj = new GpFeedbackReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            string __value = reader.ReadString();
            if(__value != null) obj.userName = __value;
          }
          break;
        case 2:
          if(obj == null) { GpFeedbackReq __newObj = new GpFeedbackReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            string __value = reader.ReadString();
            if(__value != null) obj.deviceModel = __value;
          }
          break;
        case 3:
          if(obj == null) { GpFeedbackReq __newObj = new GpFeedbackReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            string __value = reader.ReadString();
            if(__value != null) obj.subject = __value;
          }
          break;
        case 4:
          if(obj == null) { GpFeedbackReq __newObj = new GpFeedbackReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            string __value = reader.ReadString();
            if(__value != null) obj.content = __value;
          }
          break;
        case 5:
          if(obj == null) { GpFeedbackReq __newObj = new GpFeedbackReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            string __value = reader.ReadString();
            if(__value != null) obj.version = __value;
          }
          break;
        default:
          if(obj == null) { GpFeedbackReq __newObj = new GpFeedbackReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if(obj == null) { GpFeedbackReq __newObj = new GpFeedbackReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
    return obj;
  }
  /// <summary>
  /// Carries no known fields, so the output holds only extension data. An instance that was never
  /// filled by Read writes nothing beyond that.
  /// </summary>
  private static void Write(GpFestivalReq obj, ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(GpFestivalReq))) {
      ProtoWriter.AppendExtensionData(obj, writer);
    } else ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GpFestivalReq), obj.GetType());
  }
  /// <summary>
  /// Every incoming field is treated as unknown and kept as extension data, and an empty payload
  /// still returns a new instance.
  /// </summary>
  private static GpFestivalReq Read(GpFestivalReq obj, ProtoReader reader) {
    while (reader.ReadFieldHeader() > 0) {
      switch (reader.FieldNumber) {
        default:
          if(obj == null) { GpFestivalReq __newObj = new GpFestivalReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if(obj == null) { GpFestivalReq __newObj = new GpFestivalReq(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
    return obj;
  }
  /// <summary>
  /// The code string is sent as field 1 only when it is non-null. An empty string still produces a
  /// header and a zero length byte.
  /// </summary>
  private static void Write(GpFestivalRsp obj, ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(GpFestivalRsp))) {
      if (obj.code != null) {
        string __value = obj.code;
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(__value, writer);
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    } else ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GpFestivalRsp), obj.GetType());
  }
  private static GpFestivalRsp Read(GpFestivalRsp obj, ProtoReader reader) {
    while (reader.ReadFieldHeader() > 0) {
      switch (reader.FieldNumber) {
        case 1:
          if(obj == null) { GpFestivalRsp __newObj = new GpFestivalRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            string __value = reader.ReadString();
            if(__value != null) obj.code = __value;
          }
          break;
        default:
          if(obj == null) { GpFestivalRsp __newObj = new GpFestivalRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if(obj == null) { GpFestivalRsp __newObj = new GpFestivalRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
    return obj;
  }
  /// <summary>
  /// userData is a nested message written as one length-delimited field 1. A null userData leaves
  /// only the extension data in the output.
  /// </summary>
  private static void Write(GpFreeGiftRsp obj, ProtoWriter writer) {
    if(object.ReferenceEquals(obj.GetType(), typeof(GpFreeGiftRsp))) {
      if (obj.userData != null) { UserData __value = obj.userData; {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken __token = ProtoWriter.StartSubItem(__value, writer);
        Write(__value, writer);
        ProtoWriter.EndSubItem(__token, writer);
      }}
      ProtoWriter.AppendExtensionData(obj, writer);
    } else ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GpFreeGiftRsp), obj.GetType());
  }
  private static GpFreeGiftRsp Read(GpFreeGiftRsp obj, ProtoReader reader) {
    while (reader.ReadFieldHeader() > 0) {
      switch (reader.FieldNumber) {
        case 1:
          if(obj == null) { GpFreeGiftRsp __newObj = new GpFreeGiftRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          {
            UserData __value;
            {
              // Passing the current userData lets a repeated field 1 merge into the same instance
              // instead of replacing it, which follows protobuf's rule that repeated embedded
              // messages are merged.
              UserData __obj = obj.userData;
              SubItemToken __token = ProtoReader.StartSubItem(reader);
              __value = Read(__obj, reader);
              ProtoReader.EndSubItem(__token, reader);
            }
            // Assigns only when Read produced an object, so an existing reference is never
            // replaced with null.
            if(__value != null) obj.userData = __value;
          }
          break;
        default:
          if(obj == null) { GpFreeGiftRsp __newObj = new GpFreeGiftRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if(obj == null) { GpFreeGiftRsp __newObj = new GpFreeGiftRsp(); ProtoReader.NoteObject(__newObj, reader); obj = __newObj; }
    return obj;
  }
}
