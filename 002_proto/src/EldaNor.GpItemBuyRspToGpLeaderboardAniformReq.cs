/*
 * Converts item buy, sell and use messages and a friends leaderboard request between objects and
 * the protobuf wire format, with one Write and one Read overload per message type inside the
 * partial EldaNor type model. Each Write emits the known fields in field-number order, skips
 * optional scalars whose Specified flag is false and nested messages that are null, and then
 * appends any stored unknown fields. Each Read loops over field headers until the reader reports
 * zero, creates the target object lazily on the first field, and sets the matching Specified flag
 * whenever an optional scalar arrives. Nested ItemData and UserData messages go to their own Write
 * and Read overloads between StartSubItem and EndSubItem calls, which must always be paired.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using com.belnera.smash.proto;

public sealed partial class EldaNor : TypeModel {
  /// <summary>
  /// Fields 1 tid, 2 count and 3 resType are written on every call, even when they are zero. Fields
  /// 5, 7 and 8 follow only when their Specified flags are set, and fields 4 and 6 only when the
  /// nested object is not null.
  /// </summary>
  private static void Write(GpItemBuyRsp obj, ProtoWriter writer) {
    // Only the exact type is accepted, so an instance of a derived class throws here instead of
    // being written with the base layout.
    if(obj.GetType() != typeof(GpItemBuyRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(GpItemBuyRsp), obj.GetType());
    int num;
    int num2;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num = obj.tid, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num2 = obj.count, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ResourceType resourceType;
    // Enum values go on the wire as fixed numbers: SOFT_CURRENCY 0, HARD_CURRENCY 1, REAL_CURRENCY 2
    // and COUNT 3. A buy paid in REAL_CURRENCY writes 2 after the field 3 header, and any other value throws
    // rather than writing a number the reader would reject.
    switch(resourceType = obj.resType) {
    case ResourceType.SOFT_CURRENCY: ProtoWriter.WriteInt32(0, writer); break;
    case ResourceType.HARD_CURRENCY: ProtoWriter.WriteInt32(1, writer); break;
    case ResourceType.REAL_CURRENCY: ProtoWriter.WriteInt32(2, writer); break;
    case ResourceType.COUNT: ProtoWriter.WriteInt32(3, writer); break;
    default: ProtoWriter.ThrowEnumException(writer, resourceType); break;
    }
    ItemData item_data;
    if((item_data = obj.item_data) != null) {
      SubItemToken token;
      // The nested message is written as a length-delimited sub-item, so the token from
      // StartSubItem must reach EndSubItem for the writer to close the nested block.
      ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
      token = ProtoWriter.StartSubItem(item_data, writer);
      Write(item_data, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    // With remainingResSpecified false, field 5 is left out entirely, even if remainingRes holds a
    // non-zero value.
    if(obj.remainingResSpecified) {
      int num3;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num3 = obj.remainingRes, writer);
    }
    UserData user_data;
    if((user_data = obj.user_data) != null) {
      SubItemToken token;
      ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
      token = ProtoWriter.StartSubItem(user_data, writer);
      Write(user_data, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    if(obj.character_idSpecified) {
      int num4;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num4 = obj.character_id, writer);
    }
    if(obj.rarityItemCountSpecified) {
      int num5;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num5 = obj.rarityItemCount, writer);
    }
    // Unknown fields captured by Read's default branch are written after all known fields, so they
    // survive a read-then-write round trip.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  
  /// <summary>
  /// Fills obj when one is passed in and otherwise builds a new instance, so a message with no
  /// fields at all still returns an empty object rather than null.
  /// </summary>
  private static GpItemBuyRsp Read(GpItemBuyRsp obj, ProtoReader reader) {
    ResourceType resourceType;
    int num;
    // ReadFieldHeader yields zero at the end of the message, which ends the loop. A scalar field
    // number that appears twice simply overwrites the earlier value.
    while((num = reader.ReadFieldHeader()) > 0) {
      int num2;
      switch(num) {
      case 1:
        // The instance is created only when a field arrives, and passing it to NoteObject
        // registers it with the reader before any of its fields are set.
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemBuyRsp(), reader);
        obj.tid = num2 = reader.ReadInt32();
        break;
        
      case 2:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemBuyRsp(), reader);
        obj.count = num2 = reader.ReadInt32();
        break;
        
      case 3:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemBuyRsp(), reader);
        // Mirrors the writer's mapping: a value of 2 becomes ENERGY, while 7 reaches the default
        // branch.
        switch(num2 = reader.ReadInt32()) {
        case 0: resourceType = ResourceType.SOFT_CURRENCY; break;
        case 1: resourceType = ResourceType.HARD_CURRENCY; break;
        case 2: resourceType = ResourceType.REAL_CURRENCY; break;
        case 3: resourceType = ResourceType.COUNT; break;
        // ThrowEnumException throws, so the default assignment only satisfies C#'s
        // definite-assignment rule.
        default:              reader.ThrowEnumException(typeof(ResourceType), num2); resourceType = default(ResourceType); break;
        }
        obj.resType = resourceType;
        break;
        
      case 4: {
          if(obj == null) ProtoReader.NoteObject(obj = new GpItemBuyRsp(), reader);
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // The current item_data goes to the nested Read, and the result replaces the property
          // only when it is not null, so this field never clears an existing value.
          ItemData v = Read(obj.item_data == null ? null : obj.item_data, reader);
          ProtoReader.EndSubItem(token, reader);
          if(v != null) obj.item_data = v;
        }
        break;
        
      case 5:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemBuyRsp(), reader);
        obj.remainingRes = num2 = reader.ReadInt32();
        // Setting the flag means a received field 5, even with value 0, is written back out by
        // Write. Without field 5, the flag keeps whatever value the object already had.
        obj.remainingResSpecified = true;
        break;
        
      case 6: {
          if(obj == null) ProtoReader.NoteObject(obj = new GpItemBuyRsp(), reader);
          SubItemToken token = ProtoReader.StartSubItem(reader);
          UserData v = Read(obj.user_data == null ? null : obj.user_data, reader);
          ProtoReader.EndSubItem(token, reader);
          if(v != null) obj.user_data = v;
        }
        break;
        
      case 7:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemBuyRsp(), reader);
        obj.character_id = num2 = reader.ReadInt32();
        obj.character_idSpecified = true;
        break;
        
      case 8:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemBuyRsp(), reader);
        obj.rarityItemCount = num2 = reader.ReadInt32();
        obj.rarityItemCountSpecified = true;
        break;
        
      default:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemBuyRsp(), reader);
        // Any field number not handled above, such as 9, is stored as extension data on the object
        // instead of being skipped, so Write can emit it again.
        reader.AppendExtensionData(obj);
        break;
      }
    }
    // Reached when the input has no fields, for example a zero-length message where the loop never
    // runs.
    if(obj == null) ProtoReader.NoteObject(obj = new GpItemBuyRsp(), reader);
    return obj;
  }
  
  /// <summary>
  /// The sell request has only two fields, 1 tid and 2 count, and both are always written.
  /// </summary>
  private static void Write(GpItemSellReq obj, ProtoWriter writer) {
    if(obj.GetType() != typeof(GpItemSellReq)) TypeModel.ThrowUnexpectedSubtype(typeof(GpItemSellReq), obj.GetType());
    int num;
    int num2;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num = obj.tid, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num2 = obj.count, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  
  /// <summary>
  /// Uses the same lazy creation pattern as the other Read overloads, and fields other than 1 and 2
  /// go to extension data.
  /// </summary>
  private static GpItemSellReq Read(GpItemSellReq obj, ProtoReader reader) {
    int num;
    while((num = reader.ReadFieldHeader()) > 0) {
      int num2;
      switch(num) {
      case 1:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemSellReq(), reader);
        obj.tid = num2 = reader.ReadInt32();
        break;
        
      case 2:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemSellReq(), reader);
        obj.count = num2 = reader.ReadInt32();
        break;
        
      default:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemSellReq(), reader);
        reader.AppendExtensionData(obj);
        break;
      }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new GpItemSellReq(), reader);
    return obj;
  }
  
  /// <summary>
  /// Field 3 soft_currency_changed is always written, between the optional nested item_data in
  /// field 2 and the optional count in field 4.
  /// </summary>
  private static void Write(GpItemSellRsp obj, ProtoWriter writer) {
    if(obj.GetType() != typeof(GpItemSellRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(GpItemSellRsp), obj.GetType());
    int num;
    int num2;
    int num3;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num = obj.tid, writer);
    ItemData item_data;
    if((item_data = obj.item_data) != null) {
      SubItemToken token;
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      token = ProtoWriter.StartSubItem(item_data, writer);
      Write(item_data, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num2 = obj.soft_currency_changed, writer);
    // count is optional here, unlike in the sell request, so it is emitted only when
    // countSpecified is true.
    if(obj.countSpecified) {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num3 = obj.count, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  
  private static GpItemSellRsp Read(GpItemSellRsp obj, ProtoReader reader) {
    int num;
    while((num = reader.ReadFieldHeader()) > 0) {
      int num2;
      switch(num) {
      case 1:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemSellRsp(), reader);
        obj.tid = num2 = reader.ReadInt32();
        break;
        
      case 2: {
          if(obj == null) ProtoReader.NoteObject(obj = new GpItemSellRsp(), reader);
          SubItemToken token = ProtoReader.StartSubItem(reader);
          ItemData v = Read(obj.item_data == null ? null : obj.item_data, reader);
          ProtoReader.EndSubItem(token, reader);
          if(v != null) obj.item_data = v;
        }
        break;
        
      case 3:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemSellRsp(), reader);
        obj.soft_currency_changed = num2 = reader.ReadInt32();
        break;
        
      case 4:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemSellRsp(), reader);
        obj.count = num2 = reader.ReadInt32();
        // Marks count as present, so a response read with field 4 writes it back, while one read
        // without it leaves count out.
        obj.countSpecified = true;
        break;
        
      default:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemSellRsp(), reader);
        reader.AppendExtensionData(obj);
        break;
      }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new GpItemSellRsp(), reader);
    return obj;
  }
  
  /// <summary>
  /// The use request always writes tid and count, and writes character_id as field 3 only when
  /// character_idSpecified is set.
  /// </summary>
  private static void Write(GpItemUseReq obj, ProtoWriter writer) {
    if(obj.GetType() != typeof(GpItemUseReq)) TypeModel.ThrowUnexpectedSubtype(typeof(GpItemUseReq), obj.GetType());
    int num;
    int num2;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num = obj.tid, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num2 = obj.count, writer);
    if(obj.character_idSpecified) {
      int num3;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num3 = obj.character_id, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  
  private static GpItemUseReq Read(GpItemUseReq obj, ProtoReader reader) {
    int num;
    while((num = reader.ReadFieldHeader()) > 0) {
      int num2;
      switch(num) {
      case 1:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemUseReq(), reader);
        obj.tid = num2 = reader.ReadInt32();
        break;
        
      case 2:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemUseReq(), reader);
        obj.count = num2 = reader.ReadInt32();
        break;
        
      case 3:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemUseReq(), reader);
        obj.character_id = num2 = reader.ReadInt32();
        // Setting the flag together with the value matches Write's condition for emitting field 3.
        obj.character_idSpecified = true;
        break;
        
      default:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemUseReq(), reader);
        reader.AppendExtensionData(obj);
        break;
      }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new GpItemUseReq(), reader);
    return obj;
  }
  
  /// <summary>
  /// The field layout differs from the buy response: item_data is field 3, user_data field 4 and
  /// the optional character_id field 5, so numbers must not be copied between the two types.
  /// </summary>
  private static void Write(GpItemUseRsp obj, ProtoWriter writer) {
    if(obj.GetType() != typeof(GpItemUseRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(GpItemUseRsp), obj.GetType());
    int num;
    int num2;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num = obj.tid, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num2 = obj.count, writer);
    ItemData item_data;
    if((item_data = obj.item_data) != null) {
      SubItemToken token;
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      token = ProtoWriter.StartSubItem(item_data, writer);
      Write(item_data, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    UserData user_data;
    if((user_data = obj.user_data) != null) {
      SubItemToken token;
      ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
      token = ProtoWriter.StartSubItem(user_data, writer);
      Write(user_data, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    if(obj.character_idSpecified) {
      int num3;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num3 = obj.character_id, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  
  private static GpItemUseRsp Read(GpItemUseRsp obj, ProtoReader reader) {
    int num;
    while((num = reader.ReadFieldHeader()) > 0) {
      int num2;
      switch(num) {
      case 1:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemUseRsp(), reader);
        obj.tid = num2 = reader.ReadInt32();
        break;
        
      case 2:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemUseRsp(), reader);
        obj.count = num2 = reader.ReadInt32();
        break;
        
      case 3: {
          if(obj == null) ProtoReader.NoteObject(obj = new GpItemUseRsp(), reader);
          SubItemToken token = ProtoReader.StartSubItem(reader);
          ItemData v = Read(obj.item_data == null ? null : obj.item_data, reader);
          ProtoReader.EndSubItem(token, reader);
          if(v != null) obj.item_data = v;
        }
        break;
        
      case 4: {
          if(obj == null) ProtoReader.NoteObject(obj = new GpItemUseRsp(), reader);
          SubItemToken token = ProtoReader.StartSubItem(reader);
          UserData v = Read(obj.user_data == null ? null : obj.user_data, reader);
          ProtoReader.EndSubItem(token, reader);
          // As with item_data, a null result from the nested Read leaves the existing user_data in
          // place.
          if(v != null) obj.user_data = v;
        }
        break;
        
      case 5:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemUseRsp(), reader);
        obj.character_id = num2 = reader.ReadInt32();
        obj.character_idSpecified = true;
        break;
        
      default:
        if(obj == null) ProtoReader.NoteObject(obj = new GpItemUseRsp(), reader);
        reader.AppendExtensionData(obj);
        break;
      }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new GpItemUseRsp(), reader);
    return obj;
  }
  
  /// <summary>
  /// condition is always sent as field 1, and characterIndex is sent as field 2 only when
  /// characterIndexSpecified is set.
  /// </summary>
  private static void Write(GpLeaderboardAniformReq obj, ProtoWriter writer) {
    if(obj.GetType() != typeof(GpLeaderboardAniformReq)) TypeModel.ThrowUnexpectedSubtype(typeof(GpLeaderboardAniformReq), obj.GetType());
    int num;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num = obj.condition, writer);
    if(obj.characterIndexSpecified) {
      int num2;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num2 = obj.characterIndex, writer);
    }
    List<int> friendUserIds;
    // Each friend id is written with its own field 3 header, so a list of three ids emits three
    // header and value pairs. A null list writes nothing.
    if((friendUserIds = obj.friendUserIds) != null)
      foreach(int item in friendUserIds) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(item, writer);
      }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  
  /// <summary>
  /// Field 3 accepts both layouts a sender may use for repeated integers: separate header and value
  /// pairs, or one length-delimited packed block.
  /// </summary>
  private static GpLeaderboardAniformReq Read(GpLeaderboardAniformReq obj, ProtoReader reader) {
    int num;
    while((num = reader.ReadFieldHeader()) > 0) {
      int num2;
      switch(num) {
      case 1:
        if(obj == null) ProtoReader.NoteObject(obj = new GpLeaderboardAniformReq(), reader);
        obj.condition = num2 = reader.ReadInt32();
        break;
        
      case 2:
        if(obj == null) ProtoReader.NoteObject(obj = new GpLeaderboardAniformReq(), reader);
        obj.characterIndex = num2 = reader.ReadInt32();
        obj.characterIndexSpecified = true;
        break;
        
      case 3:
        if(obj == null) ProtoReader.NoteObject(obj = new GpLeaderboardAniformReq(), reader);
        // Values are appended to the existing friendUserIds list when there is one; otherwise a
        // fresh list collects them.
        List<int> list = obj.friendUserIds != null ? obj.friendUserIds : new List<int>();
        // Any wire type other than length-delimited means the unpacked form, where each value
        // carries its own header.
        if(reader.WireType != WireType.String) {
          int num3 = reader.FieldNumber;
          // After each value, TryReadFieldHeader consumes the next header only if it carries the
          // same field number. Consecutive ids such as 11, 12 and 13 are read in one pass, and any
          // other field is left for the outer loop.
          do {
            list.Add(reader.ReadInt32());
          }
          while(reader.TryReadFieldHeader(num3));
        } else {
          // In the packed form, the sub-item bounds the block, and HasSubValue keeps returning
          // true while varint data remains inside it.
          SubItemToken token = ProtoReader.StartSubItem(reader);
          while(ProtoReader.HasSubValue(WireType.Variant, reader))
            list.Add(reader.ReadInt32());
          ProtoReader.EndSubItem(token, reader);
        }
        break;
        
      default:
        if(obj == null) ProtoReader.NoteObject(obj = new GpLeaderboardAniformReq(), reader);
        reader.AppendExtensionData(obj);
        break;
      }
    }
    // An empty request with no fields still yields a new GpLeaderboardAniformReq instance.
    if(obj == null) ProtoReader.NoteObject(obj = new GpLeaderboardAniformReq(), reader);
    return obj;
  }
}
