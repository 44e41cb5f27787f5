/*
 * Serializes and deserializes the message and enum types above with the protobuf-net reader and
 * writer, using one static Read and one Write overload per type, chosen by parameter type. Each
 * message Read loops over field headers until the reader returns 0. It creates the target object
 * on the first field, or at the end when none arrived, and sends unknown fields to the object's
 * extension data. Each message Write checks the exact runtime type, emits the known fields in
 * number order, then replays that extension data so unknown fields survive a round trip. Lists and
 * nested messages call the element type's overload inside a sub-item.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using System.Xml.Serialization;

			public sealed partial class EldaNor : TypeModel
			{
				/// <summary>
				/// Fills value, or a new instance when value is null, from the fields of the
				/// current message. It never returns null, so an empty message yields an object
				/// whose two strings are null.
				/// </summary>
				static global::com.belnera.smash.proto.GpGARRELINPurchaseReq Read(global::com.belnera.smash.proto.GpGARRELINPurchaseReq value, global::ProtoBuf.ProtoReader r)
				    {
				        int fieldNumber;
				        // ReadFieldHeader returns 0 at the end of the data or of the enclosing
				        // sub-item, which ends the loop; each case ends with continue so the next
				        // header is read.
				        while ((fieldNumber = r.ReadFieldHeader()) > 0)
				            switch (fieldNumber)
				            {
				                // The object is created lazily when the first field arrives, and
				                // NoteObject registers it with the reader before it is filled.
				                case 1:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.GpGARRELINPurchaseReq tmp = new global::com.belnera.smash.proto.GpGARRELINPurchaseReq();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    global::System.String val0 = null;
				                    val0 = r.ReadString();
				                    // Only a non-null string replaces orderID, so a value already
				                    // set is not overwritten by null.
				                    if (val0 != null) value.orderID = val0;
				                    continue;
				                
				                // Each case repeats the creation step because fields can arrive in
				                // any order, and field 2 may be the first one seen.
				                case 2:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.GpGARRELINPurchaseReq tmp = new global::com.belnera.smash.proto.GpGARRELINPurchaseReq();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    global::System.String val1 = null;
				                    val1 = r.ReadString();
				                    if (val1 != null) value.ItemID = val1;
				                    continue;
				                
				                // Any field number not mapped here is stored in the object's
				                // extension data instead of being skipped, so it is not lost.
				                default:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.GpGARRELINPurchaseReq tmp = new global::com.belnera.smash.proto.GpGARRELINPurchaseReq();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    r.AppendExtensionData(value);
				                    continue;
				            }
				        
				        // Reached with value still null only when no field was read at all, as for
				        // a zero-length message; the caller still gets a fresh object.
				        if (value == null) {
				            global::com.belnera.smash.proto.GpGARRELINPurchaseReq tmp = new global::com.belnera.smash.proto.GpGARRELINPurchaseReq();
				            global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				            value = tmp;
				        }
				        return value;
				    }
				    
				/// <summary>
				/// Writes crystal and totalCrystal only where their Specified flags are set, then
				/// any extension data. Example: crystal 150 with crystalSpecified true and
				/// totalCrystalSpecified false gives header byte 0x08 followed by 0x96 0x01, and
				/// nothing for field 2.
				/// </summary>
				static void Write(global::com.belnera.smash.proto.GpGARRELINPurchaseRsp value, global::ProtoBuf.ProtoWriter w)
				{
				    // Rejects a subclass instance because this method only knows the declared
				    // type's fields; value must not be null, since GetType is called on it.
				    if(value.GetType() != typeof(global::com.belnera.smash.proto.GpGARRELINPurchaseRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.GpGARRELINPurchaseRsp), value.GetType());
				                    // A crystal of 0 is still written when crystalSpecified is
				                    // true, and a nonzero crystal is dropped when the flag is
				                    // false.
				                    if (value.crystalSpecified)
				                    {
				                        global::System.Int32 val0 = value.crystal;
				                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, w);
				                        global::ProtoBuf.ProtoWriter.WriteInt32(val0, w);
				                    }
				                    if (value.totalCrystalSpecified)
				                    {
				                        global::System.Int32 val1 = value.totalCrystal;
				                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, w);
				                        global::ProtoBuf.ProtoWriter.WriteInt32(val1, w);
				                    }
				        // Runs last, so unknown fields kept from an earlier read follow the known
				        // ones.
				        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, w);
				    }
				    
				/// <summary>
				/// Decodes a reply into value or a new object, setting each Specified flag as its
				/// field is read, so a later Write sends the same fields back.
				/// </summary>
				static global::com.belnera.smash.proto.GpGARRELINPurchaseRsp Read(global::com.belnera.smash.proto.GpGARRELINPurchaseRsp value, global::ProtoBuf.ProtoReader r)
				    {
				        int fieldNumber;
				        while ((fieldNumber = r.ReadFieldHeader()) > 0)
				            switch (fieldNumber)
				            {
				                case 1:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.GpGARRELINPurchaseRsp tmp = new global::com.belnera.smash.proto.GpGARRELINPurchaseRsp();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    global::System.Int32 val0 = default(global::System.Int32);
				                    val0 = r.ReadInt32();
				                    
				                    // Setting the flag here is what lets Write emit field 1 again,
				                    // even when the value read is 0.
				                    value.crystal = val0;
				                    value.crystalSpecified = true;
				                    continue;
				                
				                // Field 2 follows the same pattern for totalCrystal and its flag.
				                case 2:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.GpGARRELINPurchaseRsp tmp = new global::com.belnera.smash.proto.GpGARRELINPurchaseRsp();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    global::System.Int32 val1 = default(global::System.Int32);
				                    val1 = r.ReadInt32();
				                    
				                    value.totalCrystal = val1;
				                    value.totalCrystalSpecified = true;
				                    continue;
				                
				                // Unmapped fields are kept so that Write can append them after
				                // field 2.
				                default:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.GpGARRELINPurchaseRsp tmp = new global::com.belnera.smash.proto.GpGARRELINPurchaseRsp();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    r.AppendExtensionData(value);
				                    continue;
				            }
				        
				        // Empty input returns a new reply with both values 0 and both flags false.
				        if (value == null) {
				            global::com.belnera.smash.proto.GpGARRELINPurchaseRsp tmp = new global::com.belnera.smash.proto.GpGARRELINPurchaseRsp();
				            global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				            value = tmp;
				        }
				        return value;
				    }
				/// <summary>
				/// Writes a category as field 1 with varint wire type. An explicit switch maps each
				/// member to its number instead of a cast, so only declared members can be written.
				/// </summary>
				static void Write(global::com.belnera.smash.proto.ItemCategory value, global::ProtoBuf.ProtoWriter writer)
				{
				    // The header goes out before the switch, so for an undeclared value the header
				    // is already written when ThrowEnumException is called.
				    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				    switch(value)
				    {
				        
				        case global::com.belnera.smash.proto.ItemCategory.COMPONENTS:
				            
				            global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
				            break;
				        case global::com.belnera.smash.proto.ItemCategory.BOOSTS:
				            
				            global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
				            break;
				        case global::com.belnera.smash.proto.ItemCategory.STEMGEL:
				            
				            global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
				            break;
				        case global::com.belnera.smash.proto.ItemCategory.CURRENCY:
				            
				            global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
				            break;
				        // SUIT_MATERIAL maps to 5 and GIFT_CATALOG to 4; the case order follows
				        // the declaration, not the numbers.
				        case global::com.belnera.smash.proto.ItemCategory.CATEGORY_COUNT:
				            
				            global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer);
				            break;
				        case global::com.belnera.smash.proto.ItemCategory.FIGHT_BOOSTS:
				            
				            global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
				            break;
				        
				        // Any other value, such as (ItemCategory)9 produced by a cast, throws
				        // through the writer.
				        default:
				            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				            break;
				    }
				
				}
				/// <summary>
				/// Reads the current field's varint as a category. The value argument is not used,
				/// so the result depends only on the number read.
				/// </summary>
				static global::com.belnera.smash.proto.ItemCategory Read(global::com.belnera.smash.proto.ItemCategory value, global::ProtoBuf.ProtoReader reader)
				{
				    global::com.belnera.smash.proto.ItemCategory result = default (global::com.belnera.smash.proto.ItemCategory);
				    // Reads the value only, so the caller must already have consumed the field
				    // header.
				    int token = reader.ReadInt32();
				    switch(token)
				    {
				        
				        case 0:
				            result = global::com.belnera.smash.proto.ItemCategory.COMPONENTS;
				            break;
				        case 1:
				            result = global::com.belnera.smash.proto.ItemCategory.BOOSTS;
				            break;
				        case 2:
				            result = global::com.belnera.smash.proto.ItemCategory.STEMGEL;
				            break;
				        case 3:
				            result = global::com.belnera.smash.proto.ItemCategory.CURRENCY;
				            break;
				        // Number 5 gives SUIT_MATERIAL and 4 gives GIFT_CATALOG, matching the
				        // numbers Write emits.
				        case 5:
				            result = global::com.belnera.smash.proto.ItemCategory.CATEGORY_COUNT;
				            break;
				        case 4:
				            result = global::com.belnera.smash.proto.ItemCategory.FIGHT_BOOSTS;
				            break;
				        
				        // Any unmapped number, for example 6, throws, so the default CONSUMABLE
				        // held in result is returned only for token 0.
				        default:
				            reader.ThrowEnumException(typeof(global::com.belnera.smash.proto.ItemCategory), token);
				            break;
				    }
				    return result;
				}
				/// <summary>
				/// Writes tid and stack unconditionally because both are required. Example: tid 7
				/// and stack 3 give bytes 0x08 0x07 0x10 0x03, followed by any extension data.
				/// </summary>
				static void Write(global::com.belnera.smash.proto.ItemData value, global::ProtoBuf.ProtoWriter w)
				{
				    // Same exact-type check as the other message writers; a subclass throws before
				    // any byte is written.
				    if(value.GetType() != typeof(global::com.belnera.smash.proto.ItemData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.ItemData), value.GetType());
				                    global::System.Int32 val0 = value.tid;
				                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, w);
				                    global::ProtoBuf.ProtoWriter.WriteInt32(val0, w);
				                    global::System.Int32 val1 = value.stack;
				                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, w);
				                    global::ProtoBuf.ProtoWriter.WriteInt32(val1, w);
				        // Extension data comes after the two required fields.
				        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, w);
				    }
				    
				/// <summary>
				/// Reads tid and stack into value or a new ItemData. A field missing from the input
				/// is not reported; the property keeps its current value, which is 0 for a new
				/// instance.
				/// </summary>
				static global::com.belnera.smash.proto.ItemData Read(global::com.belnera.smash.proto.ItemData value, global::ProtoBuf.ProtoReader r)
				    {
				        int fieldNumber;
				        while ((fieldNumber = r.ReadFieldHeader()) > 0)
				            switch (fieldNumber)
				            {
				                case 1:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.ItemData tmp = new global::com.belnera.smash.proto.ItemData();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    global::System.Int32 val0 = default(global::System.Int32);
				                    val0 = r.ReadInt32();
				                    
				                    // A repeated field 1 overwrites the earlier one, so the last
				                    // tid in the input wins; field 2 behaves the same for stack.
				                    value.tid = val0;
				                    continue;
				                
				                case 2:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.ItemData tmp = new global::com.belnera.smash.proto.ItemData();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    global::System.Int32 val1 = default(global::System.Int32);
				                    val1 = r.ReadInt32();
				                    
				                    value.stack = val1;
				                    continue;
				                
				                // Unmapped fields are retained and replayed by Write(ItemData)
				                // after stack.
				                default:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.ItemData tmp = new global::com.belnera.smash.proto.ItemData();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    r.AppendExtensionData(value);
				                    continue;
				            }
				        
				        // An entry with no fields still produces an ItemData with tid and stack
				        // both 0, which matters for empty entries inside a package.
				        if (value == null) {
				            global::com.belnera.smash.proto.ItemData tmp = new global::com.belnera.smash.proto.ItemData();
				            global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				            value = tmp;
				        }
				        return value;
				    }
				    
				/// <summary>
				/// Writes each attachment as its own field 1 entry: a length-delimited header, then
				/// the ItemData bytes inside a sub-item. Two items give two separate field 1
				/// entries, and an empty list writes nothing before the extension data.
				/// </summary>
				static void Write(global::com.belnera.smash.proto.ItemPackage value, global::ProtoBuf.ProtoWriter w)
				{
				    if(value.GetType() != typeof(global::com.belnera.smash.proto.ItemPackage)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.ItemPackage), value.GetType());
				                    if (value.attachments != null)
				                    {
				                        System.Collections.Generic.List<global::com.belnera.smash.proto.ItemData> list = value.attachments;
				                        foreach (global::com.belnera.smash.proto.ItemData item in list)
				                        {
				                            // WireType.String marks a length-prefixed payload,
				                            // which protocol buffers use for nested messages as
				                            // well as for text; the header byte here is 0x0A.
				                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, w);
				                            // StartSubItem and EndSubItem must pair up around the
				                            // nested Write so that the writer can put the item's
				                            // length in front of its bytes.
				                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, w);
				                            // Overload resolution sends item to Write(ItemData),
				                            // so list entries must not be null, since that method
				                            // calls GetType on them.
				                            Write(item, w);
				                            global::ProtoBuf.ProtoWriter.EndSubItem(token, w);
				                        }
				                    }
				        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, w);
				    }
				    
				/// <summary>
				/// Reads attachments and appends each decoded ItemData to the package's existing
				/// list; entries already in the list stay in front of the new ones.
				/// </summary>
				static global::com.belnera.smash.proto.ItemPackage Read(global::com.belnera.smash.proto.ItemPackage value, global::ProtoBuf.ProtoReader r)
				    {
				        int fieldNumber;
				        while ((fieldNumber = r.ReadFieldHeader()) > 0)
				            switch (fieldNumber)
				            {
				                
				                case 1:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.ItemPackage tmp = new global::com.belnera.smash.proto.ItemPackage();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    // The list taken here is the package's own attachments list,
				                    // so adds go straight into the package.
				                    System.Collections.Generic.List<global::com.belnera.smash.proto.ItemData> list = value.attachments;
				                    if(list == null) list = new System.Collections.Generic.List<global::com.belnera.smash.proto.ItemData>();
				                    // num holds the current field number, 1, so the inner loop can
				                    // keep consuming entries with the same number without going
				                    // back through the switch.
				                    int num = r.FieldNumber;
				                    do { 
				                    // Each entry is a nested message: StartSubItem limits the
				                    // reader to that entry's length, and passing null to Read
				                    // makes a new ItemData for every entry.
				                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(r);
				                    global::com.belnera.smash.proto.ItemData item = Read((global::com.belnera.smash.proto.ItemData)null, r);
				                    global::ProtoBuf.ProtoReader.EndSubItem(token, r);
				                    // TryReadFieldHeader(num) consumes the next header only if it
				                    // is field 1 again. For example, three consecutive attachments
				                    // are read in one pass, while a field 1 that appears after
				                    // another field re-enters through the outer switch and still
				                    // appends to the same list.
				                    list.Add(item);
				                    } while (r.TryReadFieldHeader(num));
				                    
				                    continue;
				                
				                default:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.ItemPackage tmp = new global::com.belnera.smash.proto.ItemPackage();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    r.AppendExtensionData(value);
				                    continue;
				            }
				        
				        // A package with no field 1 comes back with an empty attachments list.
				        if (value == null) {
				            global::com.belnera.smash.proto.ItemPackage tmp = new global::com.belnera.smash.proto.ItemPackage();
				            global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				            value = tmp;
				        }
				        return value;
				    }
				/// <summary>
				/// Writes a rarity as field 1, header byte 0x08, then the level's number, from 0
				/// for NORMAL up to 4 for MYTHICAL.
				/// </summary>
				static void Write(global::com.belnera.smash.proto.ItemRarity value, global::ProtoBuf.ProtoWriter writer)
				{
				    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				    switch(value)
				    {
				        
				        case global::com.belnera.smash.proto.ItemRarity.COMMON:
				            
				            global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
				            break;
				        case global::com.belnera.smash.proto.ItemRarity.UNCOMMON:
				            
				            global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
				            break;
				        case global::com.belnera.smash.proto.ItemRarity.RARE:
				            
				            global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
				            break;
				        case global::com.belnera.smash.proto.ItemRarity.VERY_RARE:
				            
				            global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
				            break;
				        case global::com.belnera.smash.proto.ItemRarity.NEVER:
				            
				            global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
				            break;
				        
				        // Values outside the five declared members throw after the header has been
				        // written.
				        default:
				            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				            break;
				    }
				
				}
				/// <summary>
				/// Maps the number of the current field to a rarity. Like the category reader, it
				/// ignores value and expects the header to have been consumed already.
				/// </summary>
				static global::com.belnera.smash.proto.ItemRarity Read(global::com.belnera.smash.proto.ItemRarity value, global::ProtoBuf.ProtoReader reader)
				{
				    global::com.belnera.smash.proto.ItemRarity result = default (global::com.belnera.smash.proto.ItemRarity);
				    int token = reader.ReadInt32();
				    switch(token)
				    {
				        
				        case 0:
				            result = global::com.belnera.smash.proto.ItemRarity.COMMON;
				            break;
				        case 1:
				            result = global::com.belnera.smash.proto.ItemRarity.UNCOMMON;
				            break;
				        case 2:
				            result = global::com.belnera.smash.proto.ItemRarity.RARE;
				            break;
				        case 3:
				            result = global::com.belnera.smash.proto.ItemRarity.VERY_RARE;
				            break;
				        case 4:
				            result = global::com.belnera.smash.proto.ItemRarity.NEVER;
				            break;
				        
				        // Numbers above 4 or below 0 throw instead of producing an undeclared
				        // member.
				        default:
				            reader.ThrowEnumException(typeof(global::com.belnera.smash.proto.ItemRarity), token);
				            break;
				    }
				    return result;
				}
				/// <summary>
				/// Writes JOCKEY as 0 and ANIFORM as 1 under field 1, and every other value throws.
				/// </summary>
				static void Write(global::com.belnera.smash.proto.ItemTarget value, global::ProtoBuf.ProtoWriter writer)
				{
				    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				    switch(value)
				    {
				        
				        case global::com.belnera.smash.proto.ItemTarget.JOCKEY:
				            
				            global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
				            break;
				        case global::com.belnera.smash.proto.ItemTarget.ANIFORM:
				            
				            global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
				            break;
				        
				        default:
				            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				            break;
				    }
				
				}
				/// <summary>
				/// Reads 0 or 1 into a target; any other number, for example 2, throws.
				/// </summary>
				static global::com.belnera.smash.proto.ItemTarget Read(global::com.belnera.smash.proto.ItemTarget value, global::ProtoBuf.ProtoReader reader)
				{
				    global::com.belnera.smash.proto.ItemTarget result = default (global::com.belnera.smash.proto.ItemTarget);
				    int token = reader.ReadInt32();
				    switch(token)
				    {
				        
				        case 0:
				            result = global::com.belnera.smash.proto.ItemTarget.JOCKEY;
				            break;
				        case 1:
				            result = global::com.belnera.smash.proto.ItemTarget.ANIFORM;
				            break;
				        
				        default:
				            reader.ThrowEnumException(typeof(global::com.belnera.smash.proto.ItemTarget), token);
				            break;
				    }
				    return result;
				}
				/// <summary>
				/// Writes the nested base record when present, then the two required ints always,
				/// then fameScore only when flagged, then extension data, in field-number order 1
				/// to 4.
				/// </summary>
				static void Write(global::com.belnera.smash.proto.JockeyLeaderboardData value, global::ProtoBuf.ProtoWriter w)
				{
				    if(value.GetType() != typeof(global::com.belnera.smash.proto.JockeyLeaderboardData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.JockeyLeaderboardData), value.GetType());
				                    // A null baseLeaderBoardData writes nothing for field 1;
				                    // otherwise it becomes a length-prefixed sub-message, like the
				                    // package entries.
				                    if(value.baseLeaderBoardData != null)
				                    {
				                        global::com.belnera.smash.proto.BaseLeaderboardData val0 = value.baseLeaderBoardData;
				                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, w);
				                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val0, w);
				                        Write(val0, w); // message
				                        global::ProtoBuf.ProtoWriter.EndSubItem(token, w);
				                    }
				                    // bestTimeToUltra and totalUltraAniformNumber are required, so
				                    // they are written even when 0.
				                    global::System.Int32 val1 = value.bestTimeToUltra;
				                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, w);
				                    global::ProtoBuf.ProtoWriter.WriteInt32(val1, w);
				                    global::System.Int32 val2 = value.totalUltraAniformNumber;
				                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, w);
				                    global::ProtoBuf.ProtoWriter.WriteInt32(val2, w);
				                    // fameScore follows the same Specified rule as the purchase
				                    // reply fields.
				                    if (value.fameScoreSpecified)
				                    {
				                        global::System.Int32 val3 = value.fameScore;
				                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, w);
				                        global::ProtoBuf.ProtoWriter.WriteInt32(val3, w);
				                    }
				        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, w);
				    }
				    
				/// <summary>
				/// Decodes the entry, passing the nested object it already holds to the nested Read
				/// for field 1 and setting fameScoreSpecified when field 4 arrives.
				/// </summary>
				static global::com.belnera.smash.proto.JockeyLeaderboardData Read(global::com.belnera.smash.proto.JockeyLeaderboardData value, global::ProtoBuf.ProtoReader r)
				    {
				        int fieldNumber;
				        while ((fieldNumber = r.ReadFieldHeader()) > 0)
				            switch (fieldNumber)
				            {
				                case 1:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.JockeyLeaderboardData tmp = new global::com.belnera.smash.proto.JockeyLeaderboardData();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    
				                    // val0Old is passed in so the nested Read can fill the object
				                    // already held instead of always starting from nothing.
				                    global::com.belnera.smash.proto.BaseLeaderboardData val0Old = value.baseLeaderBoardData;
				                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(r);
				                    global::com.belnera.smash.proto.BaseLeaderboardData val0New = Read(val0Old, r);
				                    global::ProtoBuf.ProtoReader.EndSubItem(token, r);
				                    // The result is stored only when non-null, so a null from the
				                    // nested Read leaves the current object in place.
				                    if (val0New != null)
				                    {
				                        value.baseLeaderBoardData = val0New;
				                    }
				                    continue;
				                
				                case 2:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.JockeyLeaderboardData tmp = new global::com.belnera.smash.proto.JockeyLeaderboardData();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    
				                    // A later occurrence of field 2 or 3 overwrites an earlier
				                    // one, and a missing one leaves the current value.
				                    global::System.Int32 val1 = default(global::System.Int32);
				                    val1 = r.ReadInt32();
				                    
				                    value.bestTimeToUltra = val1;
				                    continue;
				                
				                case 3:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.JockeyLeaderboardData tmp = new global::com.belnera.smash.proto.JockeyLeaderboardData();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    
				                    global::System.Int32 val2 = default(global::System.Int32);
				                    val2 = r.ReadInt32();
				                    
				                    value.totalUltraAniformNumber = val2;
				                    continue;
				                
				                case 4:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.JockeyLeaderboardData tmp = new global::com.belnera.smash.proto.JockeyLeaderboardData();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    global::System.Int32 val3 = default(global::System.Int32);
				                    val3 = r.ReadInt32();
				                    
				                    // Reading field 4 sets the flag, so writing this object again
				                    // sends fameScore back, even when it is 0.
				                    value.fameScore = val3;
				                    value.fameScoreSpecified = true;
				                    continue;
				                
				                default:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.JockeyLeaderboardData tmp = new global::com.belnera.smash.proto.JockeyLeaderboardData();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    r.AppendExtensionData(value);
				                    continue;
				            }
				        
				        // Empty input still returns an object, with baseLeaderBoardData null and
				        // fameScoreSpecified false.
				        if (value == null) {
				            global::com.belnera.smash.proto.JockeyLeaderboardData tmp = new global::com.belnera.smash.proto.JockeyLeaderboardData();
				            global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				            value = tmp;
				        }
				        return value;
				    }
				    
				/// <summary>
				/// Writes name when not null, icon always, and fields 4 to 7 each only when
				/// flagged. Example: name "A", icon 2 and rank 1, with only rankSpecified set, give
				/// 0x0A 0x01 0x41, then 0x10 0x02, then 0x28 0x01.
				/// </summary>
				static void Write(global::com.belnera.smash.proto.JockeyLeaderboardDesc value, global::ProtoBuf.ProtoWriter w)
				{
				    if(value.GetType() != typeof(global::com.belnera.smash.proto.JockeyLeaderboardDesc)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.JockeyLeaderboardDesc), value.GetType());
				                    // A null name is omitted entirely rather than written as a
				                    // field.
				                    if(value.name != null)
				                    {
				                        global::System.String val0 = value.name;
				                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, w);
				                        global::ProtoBuf.ProtoWriter.WriteString(val0, w);
				                    }
				                    // icon is required and always written.
				                    global::System.Int32 val1 = value.icon;
				                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, w);
				                    global::ProtoBuf.ProtoWriter.WriteInt32(val1, w);
				                    // No field 3 is ever written here; the numbering jumps from 2
				                    // to 4.
				                    if (value.valueSpecified)
				                    {
				                        global::System.Int32 val2 = value.value;
				                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, w);
				                        global::ProtoBuf.ProtoWriter.WriteInt32(val2, w);
				                    }
				                    if (value.rankSpecified)
				                    {
				                        global::System.Int32 val3 = value.rank;
				                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, w);
				                        global::ProtoBuf.ProtoWriter.WriteInt32(val3, w);
				                    }
				                    if (value.userIdSpecified)
				                    {
				                        global::System.Int32 val4 = value.userId;
				                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, w);
				                        global::ProtoBuf.ProtoWriter.WriteInt32(val4, w);
				                    }
				                    if (value.pointSpecified)
				                    {
				                        global::System.Int32 val5 = value.point;
				                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, w);
				                        global::ProtoBuf.ProtoWriter.WriteInt32(val5, w);
				                    }
				        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, w);
				    }
				    
				/// <summary>
				/// Decodes a row, setting the Specified flag of each optional field that appears. A
				/// field 3 in the input has no case, so it is kept as extension data by the default
				/// branch.
				/// </summary>
				static global::com.belnera.smash.proto.JockeyLeaderboardDesc Read(global::com.belnera.smash.proto.JockeyLeaderboardDesc value, global::ProtoBuf.ProtoReader r)
				    {
				        int fieldNumber;
				        while ((fieldNumber = r.ReadFieldHeader()) > 0)
				            switch (fieldNumber)
				            {
				                case 1:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.JockeyLeaderboardDesc tmp = new global::com.belnera.smash.proto.JockeyLeaderboardDesc();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    global::System.String val0 = null;
				                    val0 = r.ReadString();
				                    // A null string does not replace the current name.
				                    if (val0 != null) value.name = val0;
				                    continue;
				                
				                case 2:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.JockeyLeaderboardDesc tmp = new global::com.belnera.smash.proto.JockeyLeaderboardDesc();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    global::System.Int32 val1 = default(global::System.Int32);
				                    val1 = r.ReadInt32();
				                    
				                    value.icon = val1;
				                    continue;
				                
				                // Fields 4 to 7 each store their int and set their flag to true; a
				                // flag already true stays true when its field is absent.
				                case 4:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.JockeyLeaderboardDesc tmp = new global::com.belnera.smash.proto.JockeyLeaderboardDesc();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    global::System.Int32 val2 = default(global::System.Int32);
				                    val2 = r.ReadInt32();
				                    
				                    value.value = val2;
				                    value.valueSpecified = true;
				                    continue;
				                
				                case 5:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.JockeyLeaderboardDesc tmp = new global::com.belnera.smash.proto.JockeyLeaderboardDesc();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    global::System.Int32 val3 = default(global::System.Int32);
				                    val3 = r.ReadInt32();
				                    
				                    value.rank = val3;
				                    value.rankSpecified = true;
				                    continue;
				                
				                case 6:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.JockeyLeaderboardDesc tmp = new global::com.belnera.smash.proto.JockeyLeaderboardDesc();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    global::System.Int32 val4 = default(global::System.Int32);
				                    val4 = r.ReadInt32();
				                    
				                    value.userId = val4;
				                    value.userIdSpecified = true;
				                    continue;
				                
				                case 7:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.JockeyLeaderboardDesc tmp = new global::com.belnera.smash.proto.JockeyLeaderboardDesc();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    global::System.Int32 val5 = default(global::System.Int32);
				                    val5 = r.ReadInt32();
				                    
				                    value.point = val5;
				                    value.pointSpecified = true;
				                    continue;
				                
				                // Unmapped numbers, 3 among them, go to extension data, and Write
				                // appends them after field 7.
				                default:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.JockeyLeaderboardDesc tmp = new global::com.belnera.smash.proto.JockeyLeaderboardDesc();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    r.AppendExtensionData(value);
				                    continue;
				            }
				        
				        if (value == null) {
				            global::com.belnera.smash.proto.JockeyLeaderboardDesc tmp = new global::com.belnera.smash.proto.JockeyLeaderboardDesc();
				            global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				            value = tmp;
				        }
				        return value;
				    }
				    
				/// <summary>
				/// Writes each element as its own field 1 entry, in list order, as a
				/// length-prefixed sub-message produced by Write(LadderBlockElement); an empty list
				/// leaves only the extension data.
				/// </summary>
				static void Write(global::com.belnera.smash.proto.LadderBlockData value, global::ProtoBuf.ProtoWriter w)
				{
				    if(value.GetType() != typeof(global::com.belnera.smash.proto.LadderBlockData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.LadderBlockData), value.GetType());
				                    if (value.ladder_block_elements != null)
				                    {
				                        System.Collections.Generic.List<global::com.belnera.smash.proto.LadderBlockElement> list = value.ladder_block_elements;
				                        foreach (global::com.belnera.smash.proto.LadderBlockElement item in list)
				                        {
				                            // Every entry gets its own header, so three elements
				                            // give three 0x0A-headed entries rather than one
				                            // packed block.
				                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, w);
				                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, w);
				                            Write(item, w);
				                            global::ProtoBuf.ProtoWriter.EndSubItem(token, w);
				                        }
				                    }
				        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, w);
				    }
				    
				/// <summary>
				/// Reads consecutive field 1 entries and appends them to the block's list, keeping
				/// any elements already present.
				/// </summary>
				static global::com.belnera.smash.proto.LadderBlockData Read(global::com.belnera.smash.proto.LadderBlockData value, global::ProtoBuf.ProtoReader r)
				    {
				        int fieldNumber;
				        while ((fieldNumber = r.ReadFieldHeader()) > 0)
				            switch (fieldNumber)
				            {
				                
				                case 1:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.LadderBlockData tmp = new global::com.belnera.smash.proto.LadderBlockData();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    System.Collections.Generic.List<global::com.belnera.smash.proto.LadderBlockElement> list = value.ladder_block_elements;
				                    if(list == null) list = new System.Collections.Generic.List<global::com.belnera.smash.proto.LadderBlockElement>();
				                    // As in the package reader, num keeps the inner loop on field
				                    // 1, and control returns to the switch at the first other
				                    // header or at the end.
				                    int num = r.FieldNumber;
				                    do { 
				                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(r);
				                    // Passing null means no existing element is reused for this
				                    // entry.
				                    global::com.belnera.smash.proto.LadderBlockElement item = Read((global::com.belnera.smash.proto.LadderBlockElement)null, r);
				                    global::ProtoBuf.ProtoReader.EndSubItem(token, r);
				                    // Entries are added in the order they appear, so list order
				                    // matches wire order.
				                    list.Add(item);
				                    } while (r.TryReadFieldHeader(num));
				                    
				                    continue;
				                
				                default:
				                    if(value == null) {
				                        global::com.belnera.smash.proto.LadderBlockData tmp = new global::com.belnera.smash.proto.LadderBlockData();
				                        global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				                        value = tmp;
				                    }
				                    r.AppendExtensionData(value);
				                    continue;
				            }
				        
				        // A block with no entries still comes back as an object with an empty
				        // list.
				        if (value == null) {
				            global::com.belnera.smash.proto.LadderBlockData tmp = new global::com.belnera.smash.proto.LadderBlockData();
				            global::ProtoBuf.ProtoReader.NoteObject(tmp, r);
				            value = tmp;
				        }
				        return value;
				    }
				    
				/// <summary>
				/// Writes offset, buffer_count and element_count as fields 1 to 3 unconditionally.
				/// Example: offset 0, buffer_count 4 and element_count 2 give 0x08 0x00 0x10 0x04
				/// 0x18 0x02.
				/// </summary>
				static void Write(global::com.belnera.smash.proto.LadderBlockElement value, global::ProtoBuf.ProtoWriter w)
				{
				    // Same exact-type check as the other writers; a subclass instance throws
				    // before anything is written.
				    if(value.GetType() != typeof(global::com.belnera.smash.proto.LadderBlockElement)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.LadderBlockElement), value.GetType());
				                    global::System.Int32 val0 = value.offset;
				                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, w);
				                    global::ProtoBuf.ProtoWriter.WriteInt32(val0, w);
				                    global::System.Int32 val1 = value.buffer_count;
				                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, w);
				                    global::ProtoBuf.ProtoWriter.WriteInt32(val1, w);
				                    global::System.Int32 val2 = value.element_count;
				                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, w);
				                    global::ProtoBuf.ProtoWriter.WriteInt32(val2, w);
				        // Extension data kept from a read follows the three required fields.
				        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, w);
				    }
				}
