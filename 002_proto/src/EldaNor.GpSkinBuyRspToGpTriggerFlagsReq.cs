/*
 * Serializes and deserializes protobuf messages for skin buying and equipping, slot buying and
 * clearing, tank use and trigger flags, through static Write and Read overloads on a TypeModel
 * partial class. Each Write first checks the exact runtime type. It then emits the known fields as
 * varint headers plus Int32 values in field-number order, and appends any stored extension data at
 * the end. Each Read loops over field headers until the reader returns zero. It creates the target
 * lazily on the first field, registers it with NoteObject, maps known field numbers to members and
 * routes unknown ones into extension data. Repeated Int32 fields accept both packed and unpacked
 * encodings, and the GpSkinBuyRsp reader hands nested ItemData messages to another Read overload
 * inside length-bounded sub-items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.belnera.smash.proto;

public sealed partial class EldaNor : TypeModel {
    /// <summary>
    /// Decodes a GpSkinBuyRsp, filling object_ when one is passed and otherwise creating it on the
    /// first field. Fields 1 and 7 are repeated, field 2 is an enum checked against its known
    /// members, and the rest are plain Int32 values.
    /// </summary>
    private static GpSkinBuyRsp Read(GpSkinBuyRsp object_, ProtoReader reader) {
        // Holds the decoded enum between the numeric check and the assignment. Because each field
        // 2 assigns updateResType again, a repeated field 2 leaves the last value seen.
        ResourceType resource = default(ResourceType);
        int fieldNumber;
        // ReadFieldHeader returns zero once the end of the message or enclosing sub-item is
        // reached, which ends the loop. Each positive result is a field number to dispatch on.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created only when a field actually arrives, and NoteObject
                    // registers it with the reader. Every case repeats this guard because any
                    // field may be the first one on the wire.
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinBuyRsp(), reader);
                    List<int> skins = object_.skins;
                    if (skins == null)
                        skins = new List<int>();
                    // A wire type other than String means the values arrive unpacked, one header
                    // per value. String means a single length-delimited packed block.
                    if (reader.WireType != WireType.String)
                    {
                        int atTag = reader.FieldNumber;
                        // After one value is read, TryReadFieldHeader consumes the next header
                        // only if it carries the same field number. A run like 08 03 08 05 (field
                        // 1, values 3 then 5) is therefore read in one pass, and a different field
                        // is left for the outer loop.
                        do
                        {
                            skins.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(atTag));
                        // break exits the switch, not the while loop, so parsing continues with
                        // the next field just as continue does in the other cases.
                        break;
                    }
                    // In packed form, StartSubItem reads the length prefix and HasSubValue keeps
                    // returning true until that many bytes are consumed, so 0A 02 03 05 yields 3
                    // and 5. EndSubItem then closes the block so the outer message resumes after
                    // it.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        skins.Add(reader.ReadInt32());
                    ProtoReader.EndSubItem(token, reader);
                    break;
                case 2:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinBuyRsp(), reader);
                    // The raw number is matched against the four ResourceType members, and any
                    // other value goes to ThrowEnumException with the enum type and the number.
                    int num = reader.ReadInt32();
                    switch (num)
                    {
                        case (int) ResourceType.SOFT_CURRENCY:
                            resource = ResourceType.SOFT_CURRENCY;
                            break;
                        case (int) ResourceType.HARD_CURRENCY:
                            resource = ResourceType.HARD_CURRENCY;
                            break;
                        case (int) ResourceType.REAL_CURRENCY:
                            resource = ResourceType.REAL_CURRENCY;
                            break;
                        case (int) ResourceType.COUNT:
                            resource = ResourceType.COUNT;
                            break;
                        default:
                            reader.ThrowEnumException(typeof (ResourceType), num);
                            break;
                    }
                    // updateResType is assigned only after the number has gone through the member
                    // check above.
                    object_.updateResType = resource;
                    continue;
                case 3:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinBuyRsp(), reader);
                    object_.newResource = reader.ReadInt32();
                    continue;
                case 4:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinBuyRsp(), reader);
                    object_.characterId = reader.ReadInt32();
                    continue;
                case 5:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinBuyRsp(), reader);
                    object_.skinIndex = reader.ReadInt32();
                    continue;
                case 6:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinBuyRsp(), reader);
                    object_.buySkinCount = reader.ReadInt32();
                    // Setting buySkinCountSpecified records that field 6 was present, so callers
                    // can tell a transmitted zero from an absent field.
                    object_.buySkinCountSpecified = true;
                    continue;
                case 7:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinBuyRsp(), reader);
                    List<ItemData> item_data = object_.item_data;
                    if (item_data == null)
                        item_data = new List<ItemData>();
                    // Field 7 holds ItemData messages. As in the unpacked Int32 case, consecutive
                    // entries with the same field number are read in one do/while, each bounded by
                    // its own length prefix.
                    int atTag1 = reader.FieldNumber;
                    do
                    {
                        List<ItemData> list = item_data;
                        // StartSubItem and EndSubItem confine the nested ItemData reader to one
                        // embedded message, so it stops at that message's end rather than the
                        // outer one's. Passing null lets it start without an existing object.
                        SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                        ItemData instance = Read((ItemData) null, reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        list.Add(instance);
                    } while (reader.TryReadFieldHeader(atTag1));
                    continue;
                default:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinBuyRsp(), reader);
                    // Unrecognised field numbers are kept as extension data on the object rather
                    // than skipped. The Write methods in this class emit such data again through
                    // ProtoWriter.AppendExtensionData.
                    reader.AppendExtensionData((IExtensible) object_);
                    continue;
            }
        }
        // An empty message never enters the switch, so this creates a default instance and the
        // method never returns null.
        if (object_ == null)
            ProtoReader.NoteObject(object_ = new GpSkinBuyRsp(), reader);
        return object_;
    }


    /// <summary>
    /// Encodes GpSkinEquipReq. Fields 1 and 2 are always written, and field 3 only when its
    /// Specified flag is set.
    /// </summary>
    private static void Write(GpSkinEquipReq object_, ProtoWriter writer)
    {
        // Only the exact type is accepted, and a subclass instance goes to ThrowUnexpectedSubtype
        // because this writer emits only the declared members.
        if (object_.GetType() != typeof (GpSkinEquipReq))
            ThrowUnexpectedSubtype(typeof (GpSkinEquipReq), object_.GetType());
        int characterId = object_.characterId;
        // The varint Int32 is written even when the value is zero, so the field is always on the
        // wire. Negative values take the full ten-byte varint form that protobuf uses for int32.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(characterId, writer);
        int skin = object_.skin;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(skin, writer);
        // Without the flag, field 3 is left out entirely, and the reader below then leaves
        // equipSkinCount at whatever value its target already had.
        if (object_.equipSkinCountSpecified)
        {
            int equipSkinCount = object_.equipSkinCount;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(equipSkinCount, writer);
        }
        // Extension data collected when this object was read is written last, after the known
        // fields, so unknown fields survive a read-write round trip.
        ProtoWriter.AppendExtensionData((IExtensible) object_, writer);
    }


    /// <summary>
    /// Decodes GpSkinEquipReq by field number. Fields absent from the input leave the matching
    /// members untouched, which matters when an existing object_ is passed in to be merged into.
    /// </summary>
    private static GpSkinEquipReq Read(GpSkinEquipReq object_, ProtoReader reader)
    {
int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinEquipReq(), reader);
                    object_.characterId = reader.ReadInt32();
                    continue;
                case 2:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinEquipReq(), reader);
                    object_.skin = reader.ReadInt32();
                    continue;
                case 3:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinEquipReq(), reader);
                    object_.equipSkinCount = reader.ReadInt32();
                    // Marks field 3 as present, matching the writer above that emits it only when
                    // this flag is true. A round trip therefore keeps the difference between zero
                    // and absent.
                    object_.equipSkinCountSpecified = true;
                    continue;
                default:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinEquipReq(), reader);
                    reader.AppendExtensionData((IExtensible) object_);
                    continue;
            }
        }
        if (object_ == null)
            ProtoReader.NoteObject(object_ = new GpSkinEquipReq(), reader);
        return object_;
    }


    /// <summary>
    /// Encodes GpSkinEquipRsp as two always-present varint fields, characterId as 1 and skin as 2,
    /// followed by extension data.
    /// </summary>
    private static void Write(GpSkinEquipRsp object_, ProtoWriter writer)
    {
        if (object_.GetType() != typeof (GpSkinEquipRsp))
            ThrowUnexpectedSubtype(typeof (GpSkinEquipRsp), object_.GetType());
        int characterId = object_.characterId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(characterId, writer);
        int skin = object_.skin;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(skin, writer);
        ProtoWriter.AppendExtensionData((IExtensible) object_, writer);
    }


    /// <summary>
    /// Mirrors the GpSkinEquipRsp writer: fields 1 and 2 set characterId and skin, and a later
    /// duplicate of either replaces the earlier value.
    /// </summary>
    private static GpSkinEquipRsp Read(GpSkinEquipRsp object_, ProtoReader reader)
    {
int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinEquipRsp(), reader);
                    object_.characterId = reader.ReadInt32();
                    continue;
                case 2:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinEquipRsp(), reader);
                    object_.skin = reader.ReadInt32();
                    continue;
                default:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSkinEquipRsp(), reader);
                    reader.AppendExtensionData((IExtensible) object_);
                    continue;
            }
        }
        if (object_ == null)
            ProtoReader.NoteObject(object_ = new GpSkinEquipRsp(), reader);
        return object_;
    }


    /// <summary>
    /// Encodes GpSlotBuyReq, whose only known field is slotId at number 1.
    /// </summary>
    private static void Write(GpSlotBuyReq object_, ProtoWriter writer)
    {
        if (object_.GetType() != typeof (GpSlotBuyReq))
            ThrowUnexpectedSubtype(typeof (GpSlotBuyReq), object_.GetType());
        int slotId = object_.slotId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(slotId, writer);
        ProtoWriter.AppendExtensionData((IExtensible) object_, writer);
    }


    /// <summary>
    /// Decodes GpSlotBuyReq. Any field other than 1 goes to extension data, so a message carrying
    /// extra fields still parses.
    /// </summary>
    private static GpSlotBuyReq Read(GpSlotBuyReq object_, ProtoReader reader)
    {
int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSlotBuyReq(), reader);
                    object_.slotId = reader.ReadInt32();
                    continue;
                default:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSlotBuyReq(), reader);
                    reader.AppendExtensionData((IExtensible) object_);
                    continue;
            }
        }
        if (object_ == null)
            ProtoReader.NoteObject(object_ = new GpSlotBuyReq(), reader);
        return object_;
    }


    /// <summary>
    /// Encodes GpSlotBuyRsp with resources as repeated field 1 and slotId as field 2.
    /// </summary>
    private static void Write(GpSlotBuyRsp object_, ProtoWriter writer)
    {
        if (object_.GetType() != typeof (GpSlotBuyRsp))
            ThrowUnexpectedSubtype(typeof (GpSlotBuyRsp), object_.GetType());
        List<int> resources = object_.resources;
        // A null list writes nothing for field 1, and an empty list does the same because the loop
        // body never runs.
        if (resources != null)
        {
            int en = resources.Count;
            for (int i = 0; i < en; i++)
            {
                int value = resources[i];
                // Each element gets its own header, so the list goes out unpacked; for example,
                // values 3 and 5 become 08 03 08 05. The reader below accepts this as well as the
                // packed form.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        int slotId = object_.slotId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(slotId, writer);
        ProtoWriter.AppendExtensionData((IExtensible) object_, writer);
    }


    /// <summary>
    /// Decodes GpSlotBuyRsp. Field 1 is handled like the repeated skins field of GpSkinBuyRsp,
    /// accepting both unpacked and packed encodings.
    /// </summary>
    private static GpSlotBuyRsp Read(GpSlotBuyRsp object_, ProtoReader reader)
    {
int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSlotBuyRsp(), reader);
                    List<int> resources = object_.resources;
                    if (resources == null)
                        resources = new List<int>();
                    if (reader.WireType != WireType.String)
                    {
                        int atTag = reader.FieldNumber;
                        do
                        {
                            resources.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(atTag));
                        break;
                    }
                    // Packed values are read until the length prefix is used up, so a zero-length
                    // block adds nothing.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        resources.Add(reader.ReadInt32());
                    ProtoReader.EndSubItem(token, reader);
                    break;
                case 2:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSlotBuyRsp(), reader);
                    object_.slotId = reader.ReadInt32();
                    continue;
                default:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSlotBuyRsp(), reader);
                    reader.AppendExtensionData((IExtensible) object_);
                    continue;
            }
        }
        if (object_ == null)
            ProtoReader.NoteObject(object_ = new GpSlotBuyRsp(), reader);
        return object_;
    }


    /// <summary>
    /// Encodes GpSlotClearReq as slotId in field 1.
    /// </summary>
    private static void Write(GpSlotClearReq object_, ProtoWriter writer)
    {
        if (object_.GetType() != typeof (GpSlotClearReq))
            ThrowUnexpectedSubtype(typeof (GpSlotClearReq), object_.GetType());
        int slotId = object_.slotId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(slotId, writer);
        ProtoWriter.AppendExtensionData((IExtensible) object_, writer);
    }


    /// <summary>
    /// Decodes GpSlotClearReq, storing field 1 in slotId and keeping any other field as extension
    /// data.
    /// </summary>
    private static GpSlotClearReq Read(GpSlotClearReq object_, ProtoReader reader)
    {
int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSlotClearReq(), reader);
                    object_.slotId = reader.ReadInt32();
                    continue;
                default:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSlotClearReq(), reader);
                    reader.AppendExtensionData((IExtensible) object_);
                    continue;
            }
        }
        if (object_ == null)
            ProtoReader.NoteObject(object_ = new GpSlotClearReq(), reader);
        return object_;
    }


    /// <summary>
    /// Encodes GpSlotClearRsp as three always-written varints: slotId as 1, deletedCharacterId as 2
    /// and delectedCharacterCount as 3.
    /// </summary>
    private static void Write(GpSlotClearRsp object_, ProtoWriter writer)
    {
        if (object_.GetType() != typeof (GpSlotClearRsp))
            ThrowUnexpectedSubtype(typeof (GpSlotClearRsp), object_.GetType());
        int slotId = object_.slotId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(slotId, writer);
        int deletedCharacterId = object_.deletedCharacterId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(deletedCharacterId, writer);
        int delectedCharacterCount = object_.delectedCharacterCount;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(delectedCharacterCount, writer);
        ProtoWriter.AppendExtensionData((IExtensible) object_, writer);
    }


    /// <summary>
    /// Decodes GpSlotClearRsp. The three field numbers map back to the same members the writer
    /// takes them from, so a round trip keeps all three values.
    /// </summary>
    private static GpSlotClearRsp Read(GpSlotClearRsp object_, ProtoReader reader)
    {
int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSlotClearRsp(), reader);
                    object_.slotId = reader.ReadInt32();
                    continue;
                case 2:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSlotClearRsp(), reader);
                    object_.deletedCharacterId = reader.ReadInt32();
                    continue;
                case 3:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSlotClearRsp(), reader);
                    object_.delectedCharacterCount = reader.ReadInt32();
                    continue;
                default:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpSlotClearRsp(), reader);
                    reader.AppendExtensionData((IExtensible) object_);
                    continue;
            }
        }
        if (object_ == null)
            ProtoReader.NoteObject(object_ = new GpSlotClearRsp(), reader);
        return object_;
    }


    /// <summary>
    /// Encodes GpTankUseReq with consume as field 1 and character_id as field 2.
    /// </summary>
    private static void Write(GpTankUseReq object_, ProtoWriter writer)
    {
        if (object_.GetType() != typeof (GpTankUseReq))
            ThrowUnexpectedSubtype(typeof (GpTankUseReq), object_.GetType());
        int consume = object_.consume;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(consume, writer);
        int character_id = object_.character_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(character_id, writer);
        ProtoWriter.AppendExtensionData((IExtensible) object_, writer);
    }


    /// <summary>
    /// Decodes GpTankUseReq. Fields may arrive in any order because each header is dispatched on
    /// its own.
    /// </summary>
    private static GpTankUseReq Read(GpTankUseReq object_, ProtoReader reader)
    {
int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpTankUseReq(), reader);
                    object_.consume = reader.ReadInt32();
                    continue;
                case 2:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpTankUseReq(), reader);
                    object_.character_id = reader.ReadInt32();
                    continue;
                default:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpTankUseReq(), reader);
                    reader.AppendExtensionData((IExtensible) object_);
                    continue;
            }
        }
        if (object_ == null)
            ProtoReader.NoteObject(object_ = new GpTankUseReq(), reader);
        return object_;
    }


    /// <summary>
    /// Encodes GpTankUseRsp with remain as field 1 and hp_value as field 2.
    /// </summary>
    private static void Write(GpTankUseRsp object_, ProtoWriter writer)
    {
        if (object_.GetType() != typeof (GpTankUseRsp))
            ThrowUnexpectedSubtype(typeof (GpTankUseRsp), object_.GetType());
        int remain = object_.remain;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(remain, writer);
        int hp_value = object_.hp_value;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(hp_value, writer);
        ProtoWriter.AppendExtensionData((IExtensible) object_, writer);
    }


    /// <summary>
    /// Decodes GpTankUseRsp. If the input holds only unknown fields, the object is still created in
    /// the default branch and those fields go to its extension data.
    /// </summary>
    private static GpTankUseRsp Read(GpTankUseRsp object_, ProtoReader reader)
    {
int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpTankUseRsp(), reader);
                    object_.remain = reader.ReadInt32();
                    continue;
                case 2:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpTankUseRsp(), reader);
                    object_.hp_value = reader.ReadInt32();
                    continue;
                default:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpTankUseRsp(), reader);
                    reader.AppendExtensionData((IExtensible) object_);
                    continue;
            }
        }
        if (object_ == null)
            ProtoReader.NoteObject(object_ = new GpTankUseRsp(), reader);
        return object_;
    }


    /// <summary>
    /// Encodes GpTriggerFlagsReq as a single varint, trigger_flags in field 1. The full Int32 is
    /// written, so negative values and high bits decode back to the same number.
    /// </summary>
    private static void Write(GpTriggerFlagsReq object_, ProtoWriter writer)
    {
        if (object_.GetType() != typeof (GpTriggerFlagsReq))
            ThrowUnexpectedSubtype(typeof (GpTriggerFlagsReq), object_.GetType());
        int trigger_flags = object_.trigger_flags;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(trigger_flags, writer);
        ProtoWriter.AppendExtensionData((IExtensible) object_, writer);
    }


    /// <summary>
    /// Decodes GpTriggerFlagsReq. A missing field 1 leaves trigger_flags at the value the target
    /// already holds.
    /// </summary>
    private static GpTriggerFlagsReq Read(GpTriggerFlagsReq object_, ProtoReader reader)
    {
int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpTriggerFlagsReq(), reader);
                    object_.trigger_flags = reader.ReadInt32();
                    continue;
                default:
                    if (object_ == null)
                        ProtoReader.NoteObject(object_ = new GpTriggerFlagsReq(), reader);
                    reader.AppendExtensionData((IExtensible) object_);
                    continue;
            }
        }
        if (object_ == null)
            ProtoReader.NoteObject(object_ = new GpTriggerFlagsReq(), reader);
        return object_;
    }

}
