/*
 * Serializes and deserializes several game message types and enums in the protocol buffers wire
 * format through protobuf-net's ProtoReader and ProtoWriter, as static overloads on a TypeModel
 * subclass. Each message Read loops over field headers, creates the target object only when the
 * first field arrives (or at the end if none did), copies each known field in, and keeps unknown
 * field numbers as extension data. Each message Write checks for the exact type, emits its fields
 * in field-number order, then appends any stored extension data so unknown fields survive a
 * read-write round trip. Nested messages go through StartSubItem/EndSubItem around a call to the
 * matching overload, and enums are mapped to fixed wire integers by explicit switches in both
 * directions.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EldaNor : TypeModel
{
    /// <summary>
    /// Merges a CharacterDesc message from source into instance, or into a new object if instance
    /// is null, and returns it. Fields 1 to 23 (except 15) map to named members; nested messages 7
    /// and 9 recurse into the matching Read overloads, and field 10 is a repeated int that may
    /// arrive packed or unpacked. Optional scalars from 11 upward also set their Specified flag so
    /// presence is kept apart from a zero value.
    /// </summary>
    private static com.belnera.smash.proto.CharacterDesc Read(com.belnera.smash.proto.CharacterDesc instance, global::ProtoBuf.ProtoReader source)
    {
        // Holds the element value decoded in case 18; it is declared outside the loop and is only
        // meaningful after that case has assigned it.
        com.belnera.smash.proto.ElementType ext = default(global::com.belnera.smash.proto.ElementType);
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop; if a scalar field number appears twice, the later value overwrites the
        // earlier one.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    // Every case creates the object lazily on its first field, so a caller passing
                    // an existing instance gets a merge into it rather than a fresh object.
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        // NoteObject registers the newly created object with the reader right
                        // after construction, before any fields are filled in, so reference
                        // tracking can resolve it.
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Reads a varint as a 32-bit integer and assigns it directly; no range check
                    // is made on user_id or any other plain int field below.
                    int data = source.ReadInt32();
                    instance.user_id = data;
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string data = source.ReadString();
                    // Only a non-null string overwrites user_name, so a previously set name on a
                    // merged instance is kept if the reader yields null.
                    if (data != null)
                    {
                        instance.user_name = data;
                    }
                    break;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.character_id = data;
                    break;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.index = data;
                    break;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.level = data;
                    break;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.name = data;
                    break;
                }
                case 7:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The current attributes object, possibly null, is handed to the nested Read
                    // so the sub-message merges into it instead of replacing it outright.
                    global::com.belnera.smash.proto.CharacterAttributesData data = instance.attributes;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested Read stops at the sub-message boundary rather than
                    // consuming the rest of CharacterDesc.
                    SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.belnera.smash.proto.CharacterAttributesData data2 = Read(data, source);
                    // EndSubItem must pair with the token from StartSubItem; it restores the outer
                    // reading limit so the loop continues with the next CharacterDesc field.
                    global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                    global::com.belnera.smash.proto.CharacterAttributesData reference1 = data2;
                    // Assigns only a non-null result, so an existing attributes object is never
                    // cleared by this branch.
                    if (reference1 != null)
                    {
                        instance.attributes = reference1;
                    }
                    break;
                }
                case 8:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.icon = data;
                    break;
                }
                case 9:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Same merge-into-existing pattern as field 7, applied to the nested statistic
                    // message.
                    global::com.belnera.smash.proto.StatisticData data3 = instance.statistic;
                    SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.belnera.smash.proto.StatisticData data4 = Read(data3, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                    global::com.belnera.smash.proto.StatisticData reference2 = data4;
                    if (reference2 != null)
                    {
                        instance.statistic = reference2;
                    }
                    break;
                }
                case 10:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Starts from the instance's current list so values from an earlier occurrence
                    // of field 10 are kept and new ones appended after them; a new list is made
                    // when none exists yet.
                    List<int> list1 = instance.specials_enable_ids;
                    if (list1 == null)
                    {
                        list1 = new List<int>();
                    }
                    // A length-delimited wire type means the packed form, one block holding
                    // several varints; any other wire type is the unpacked form, one header per
                    // element.
                    if (source.WireType != WireType.String)
                    {
                        // Remembers field 10 so TryReadFieldHeader keeps consuming consecutive
                        // headers with the same number; for unpacked 3 then 5 under field 10, the
                        // do-while reads 3, sees another field-10 header, reads 5, then stops at
                        // the next different field.
                        int num1 = source.FieldNumber;
                        do
                        {
                            list1.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(num1));
                    }
                    else
                    {
                        // In the packed form the whole list sits inside one length prefix, e.g.
                        // the block for 3 and 5 holds two one-byte varints, and the sub-item token
                        // bounds reading to it.
                        SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue returns false once the block's bytes are used up, so an
                        // empty packed block adds nothing.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list1.Add(source.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
                    }
                    break;
                }
                case 11:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // From field 11 onward each scalar also sets its Specified flag, recording
                    // that the field was present on the wire even when its value is 0.
                    int data = source.ReadInt32();
                    instance.point = data;
                    instance.pointSpecified = true;
                    break;
                }
                case 12:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.vip_flag = data;
                    instance.vip_flagSpecified = true;
                    break;
                }
                case 13:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.skin = data;
                    instance.skinSpecified = true;
                    break;
                }
                case 14:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.class_division = data;
                    instance.class_divisionSpecified = true;
                    break;
                }
                // No case handles field number 15, so such a field falls through to the default
                // branch and is kept as extension data.
                case 16:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.score = data;
                    instance.scoreSpecified = true;
                    break;
                }
                case 17:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.fight_type = data;
                    instance.fight_typeSpecified = true;
                    break;
                }
                case 18:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Decodes the element enum inline with the same mapping as the ElementType
                    // Read overload rather than calling it.
                    int num2 = source.ReadInt32();
                    switch (num2)
                    {
                        case 0:
                        {
                            // Wire value 0 maps to ICE; e.g. wire value 2 lands in the TOXIN case,
                            // is stored in ext, and then in elementType.
                            ext = global::com.belnera.smash.proto.ElementType.ICE;
                            break;
                        }
                        case 1:
                        {
                            ext = global::com.belnera.smash.proto.ElementType.SHOCK;
                            break;
                        }
                        case 2:
                        {
                            ext = global::com.belnera.smash.proto.ElementType.TOXIN;
                            break;
                        }
                        case 3:
                        {
                            ext = global::com.belnera.smash.proto.ElementType.FIRE;
                            break;
                        }
                        default:
                        {
                            // Any value outside 0 to 3 makes ThrowEnumException raise an
                            // exception, so elementType is never set from an unknown number.
                            source.ThrowEnumException(typeof(global::com.belnera.smash.proto.ElementType), num2);
                            break;
                        }
                    }
                    // Assignment happens after the switch, so only a successfully mapped value
                    // reaches elementType along with its Specified flag.
                    instance.elementType = ext;
                    instance.elementTypeSpecified = true;
                    break;
                }
                case 19:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.arena = data;
                    instance.arenaSpecified = true;
                    break;
                }
                case 20:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.requiredLevel = data;
                    instance.requiredLevelSpecified = true;
                    break;
                }
                case 21:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.baseXp = data;
                    instance.baseXpSpecified = true;
                    break;
                }
                case 22:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.fame = data;
                    instance.fameSpecified = true;
                    break;
                }
                case 23:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.costSoftCurrency = data;
                    instance.costSoftCurrencySpecified = true;
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterDesc();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Unknown field numbers are stored on the instance as extension data so a
                    // later Write can emit them again instead of losing them.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // A message with no fields at all, such as an empty sub-message, still yields a new
        // registered object, so this method never returns null.
        if (instance == null)
        {
            global::com.belnera.smash.proto.CharacterDesc created = new global::com.belnera.smash.proto.CharacterDesc();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes a CharacterExtInfo message with its single field; the caller owns any enclosing
    /// length prefix.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.CharacterExtInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Requires the exact declared type; a subclass instance makes ThrowUnexpectedSubtype raise
        // an exception instead of being written with only the base fields.
        if (instance.GetType() != typeof(global::com.belnera.smash.proto.CharacterExtInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.CharacterExtInfo), instance.GetType());
        }
        // exp_max has no Specified flag, so field 1 is always written, including when the value is
        // 0.
        int exp_max = instance.exp_max;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(exp_max, dest);
        // Emits any unknown fields captured during a previous Read after the known ones, so they
        // survive a read-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges a CharacterExtInfo message into instance or a new object; field 1 fills exp_max and
    /// any other field number goes to extension data.
    /// </summary>
    private static global::com.belnera.smash.proto.CharacterExtInfo Read(global::com.belnera.smash.proto.CharacterExtInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterExtInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.exp_max = data;
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterExtInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // With no fields read, a fresh registered object is returned instead of null.
        if (instance == null)
        {
            global::com.belnera.smash.proto.CharacterExtInfo created = new global::com.belnera.smash.proto.CharacterExtInfo();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes a CharacterLimitationData message: limit_date as a 64-bit varint under field 1, then
    /// defeat_number as a 32-bit varint under field 2, both unconditionally.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.CharacterLimitationData instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.belnera.smash.proto.CharacterLimitationData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.CharacterLimitationData), instance.GetType());
        }
        // Written with WriteInt64, so the full long range of limit_date is kept; Read mirrors this
        // with ReadInt64.
        long limit_date = instance.limit_date;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(limit_date, dest);
        int defeat_number = instance.defeat_number;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(defeat_number, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges a CharacterLimitationData message, mirroring the Write overload's field numbers and
    /// integer widths.
    /// </summary>
    private static global::com.belnera.smash.proto.CharacterLimitationData Read(global::com.belnera.smash.proto.CharacterLimitationData instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterLimitationData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Field 1 is read as a 64-bit value to match the 64-bit write of limit_date.
                    long data = source.ReadInt64();
                    instance.limit_date = data;
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterLimitationData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.defeat_number = data;
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.CharacterLimitationData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            global::com.belnera.smash.proto.CharacterLimitationData created = new global::com.belnera.smash.proto.CharacterLimitationData();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes a CharacterRequestType as its own field 1 varint using fixed wire numbers, so the
    /// wire value does not depend on the enum's underlying values.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.CharacterRequestType instance, global::ProtoBuf.ProtoWriter dest)
    {
        // The header is emitted before the value is checked, so an unmapped enum value throws
        // after the header has already gone to dest.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (instance)
        {
            case global::com.belnera.smash.proto.CharacterRequestType.NORMAL_REQ:
            {
                // NORMAL_REQ goes on the wire as 1 and TUTORIAL_REQ as 2; no member is written as
                // 0.
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            }
            case global::com.belnera.smash.proto.CharacterRequestType.TUTORIAL_REQ:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            }
            default:
            {
                // Any value without a case, such as a cast integer, makes ThrowEnumException raise
                // an exception.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
                break;
            }
        }
    }

    /// <summary>
    /// Decodes one varint into CharacterRequestType; the instance argument is not used, since an
    /// enum has nothing to merge into.
    /// </summary>
    private static global::com.belnera.smash.proto.CharacterRequestType Read(global::com.belnera.smash.proto.CharacterRequestType instance, global::ProtoBuf.ProtoReader source)
    {
        int num1 = source.ReadInt32();
        switch (num1)
        {
            case 1:
            {
                return global::com.belnera.smash.proto.CharacterRequestType.NORMAL_REQ;
            }
            case 2:
            {
                return global::com.belnera.smash.proto.CharacterRequestType.TUTORIAL_REQ;
            }
        }
        // Wire values other than 1 and 2, including 0, make ThrowEnumException raise an exception,
        // so the default return exists only so every path returns a value.
        source.ThrowEnumException(typeof(global::com.belnera.smash.proto.CharacterRequestType), num1);
        return default(global::com.belnera.smash.proto.CharacterRequestType);
    }

    /// <summary>
    /// Writes a Cup as a field 1 varint: Golden as 0, Silver as 1, Cuprum as 2.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.Cup instance, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (instance)
        {
            case global::com.belnera.smash.proto.Cup.Golden:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            }
            case global::com.belnera.smash.proto.Cup.Silver:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            }
            case global::com.belnera.smash.proto.Cup.Cuprum:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            }
            default:
            {
                // An unmapped Cup value makes ThrowEnumException raise an exception after the
                // header has been written.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
                break;
            }
        }
    }

    /// <summary>
    /// Maps wire values 0, 1 and 2 back to Golden, Silver and Cuprum; e.g. wire 1 returns Silver,
    /// and wire 3 reaches ThrowEnumException.
    /// </summary>
    private static global::com.belnera.smash.proto.Cup Read(global::com.belnera.smash.proto.Cup instance, global::ProtoBuf.ProtoReader source)
    {
        int num1 = source.ReadInt32();
        switch (num1)
        {
            case 0:
            {
                return global::com.belnera.smash.proto.Cup.Golden;
            }
            case 1:
            {
                return global::com.belnera.smash.proto.Cup.Silver;
            }
            case 2:
            {
                return global::com.belnera.smash.proto.Cup.Cuprum;
            }
        }
        source.ThrowEnumException(typeof(global::com.belnera.smash.proto.Cup), num1);
        return default(global::com.belnera.smash.proto.Cup);
    }

    /// <summary>
    /// Writes a DailyRewardData message: three optional counters guarded by their Specified flags,
    /// then two repeated int fields, then extension data.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.DailyRewardData instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.belnera.smash.proto.DailyRewardData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.DailyRewardData), instance.GetType());
        }
        // A scalar is emitted only when its Specified flag is set, so an unset counter is left off
        // the wire entirely rather than written as 0.
        if (instance.continuousLoginCountSpecified)
        {
            int continuousLoginCount = instance.continuousLoginCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(continuousLoginCount, dest);
        }
        if (instance.cumulativeLoginCountSpecified)
        {
            int cumulativeLoginCount = instance.cumulativeLoginCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(cumulativeLoginCount, dest);
        }
        if (instance.dailyRewardTimeSpecified)
        {
            int dailyRewardTime = instance.dailyRewardTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(dailyRewardTime, dest);
        }
        // Repeated ints are written unpacked, one field-4 header per element; a null list writes
        // nothing, and the Read overload accepts this form as well as the packed one.
        List<int> dailyRewardTag = instance.dailyRewardTag;
        if (dailyRewardTag != null)
        {
            foreach (int item in dailyRewardTag)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
            }
        }
        List<int> milestoneBonusTag = instance.milestoneBonusTag;
        if (milestoneBonusTag != null)
        {
            foreach (int item in milestoneBonusTag)
            {
                // milestoneBonusTag uses the same unpacked layout under field 5.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
            }
        }
        // Unknown fields saved by Read are written last, after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges a DailyRewardData message; fields 1 to 3 set their values and Specified flags, and
    /// fields 4 and 5 append ints to their lists.
    /// </summary>
    private static global::com.belnera.smash.proto.DailyRewardData Read(global::com.belnera.smash.proto.DailyRewardData instance, global::ProtoBuf.ProtoReader source)
    {
        // One local list variable serves both repeated fields; each case reloads it from its own
        // member before appending.
        List<int> list2;
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.DailyRewardData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.continuousLoginCount = data;
                    instance.continuousLoginCountSpecified = true;
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.DailyRewardData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.cumulativeLoginCount = data;
                    instance.cumulativeLoginCountSpecified = true;
                    break;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.DailyRewardData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int data = source.ReadInt32();
                    instance.dailyRewardTime = data;
                    instance.dailyRewardTimeSpecified = true;
                    break;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.DailyRewardData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Starts from the existing dailyRewardTag list, creating a new one when it is
                    // null, so repeated occurrences of field 4 accumulate in order.
                    list2 = instance.dailyRewardTag;
                    if (list2 == null)
                    {
                        list2 = new List<int>();
                    }
                    // Same packed or unpacked split as in CharacterDesc: a length-delimited wire
                    // type means one block of varints, otherwise one header per value.
                    if (source.WireType != WireType.String)
                    {
                        // Field 4's number is kept so consecutive unpacked field-4 headers are
                        // consumed in one pass.
                        int num2 = source.FieldNumber;
                        do
                        {
                            list2.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(num2));
                    }
                    else
                    {
                        // The packed block is bounded by a sub-item token, and EndSubItem restores
                        // the outer limit afterwards.
                        SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list2.Add(source.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                    }
                    break;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.DailyRewardData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Field 5 follows exactly the same steps for milestoneBonusTag.
                    list2 = instance.milestoneBonusTag;
                    if (list2 == null)
                    {
                        list2 = new List<int>();
                    }
                    if (source.WireType != WireType.String)
                    {
                        int num3 = source.FieldNumber;
                        do
                        {
                            list2.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(num3));
                    }
                    else
                    {
                        SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list2.Add(source.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                    }
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        instance = new global::com.belnera.smash.proto.DailyRewardData();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Unknown field numbers are preserved as extension data for a later Write.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // An empty message still yields a new registered instance, never null.
        if (instance == null)
        {
            global::com.belnera.smash.proto.DailyRewardData created = new global::com.belnera.smash.proto.DailyRewardData();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes an ElementType as a field 1 varint: ICE 0, SHOCK 1, TOXIN 2, FIRE 3, the same mapping
    /// CharacterDesc field 18 reads inline.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.ElementType instance, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (instance)
        {
            case global::com.belnera.smash.proto.ElementType.ICE:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            }
            case global::com.belnera.smash.proto.ElementType.SHOCK:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            }
            case global::com.belnera.smash.proto.ElementType.TOXIN:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            }
            case global::com.belnera.smash.proto.ElementType.FIRE:
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            }
            default:
            {
                // A value outside the four mapped members makes ThrowEnumException raise an
                // exception after the header has been written.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
                break;
            }
        }
    }

    /// <summary>
    /// Maps wire values 0 to 3 back to ICE, SHOCK, TOXIN and FIRE; the instance argument is
    /// ignored.
    /// </summary>
    private static global::com.belnera.smash.proto.ElementType Read(global::com.belnera.smash.proto.ElementType instance, global::ProtoBuf.ProtoReader source)
    {
        int num1 = source.ReadInt32();
        switch (num1)
        {
            case 0:
            {
                return global::com.belnera.smash.proto.ElementType.ICE;
            }
            case 1:
            {
                return global::com.belnera.smash.proto.ElementType.SHOCK;
            }
            case 2:
            {
                return global::com.belnera.smash.proto.ElementType.TOXIN;
            }
            case 3:
            {
                return global::com.belnera.smash.proto.ElementType.FIRE;
            }
        }
        // Any other wire value makes ThrowEnumException raise an exception; the default return
        // only gives every path a value.
        source.ThrowEnumException(typeof(global::com.belnera.smash.proto.ElementType), num1);
        return default(global::com.belnera.smash.proto.ElementType);
    }

    /// <summary>
    /// Writes an EmailItems message: each attachment as a nested field-1 message, then expire_time
    /// and time unconditionally, then extension data.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.EmailItems instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.belnera.smash.proto.EmailItems))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.EmailItems), instance.GetType());
        }
        // A null attachments list writes no field 1 at all; each element of a non-null list gets
        // its own header and sub-message.
        List<global::com.belnera.smash.proto.ItemData> attachments = instance.attachments;
        if (attachments != null)
        {
            foreach (global::com.belnera.smash.proto.ItemData attachment in attachments)
            {
                // Field 1 uses the length-delimited wire type because each attachment is a nested
                // message.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem begins the attachment's length-prefixed block, the ItemData Write
                // overload fills it, and EndSubItem closes it; the three calls must stay paired in
                // this order.
                global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(attachment, dest);
                Write(attachment, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
            }
        }
        // expire_time and time have no Specified flags and are always written, including when 0.
        int expire_time = instance.expire_time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(expire_time, dest);
        int time = instance.time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(time, dest);
        // Extension data from an earlier Read is emitted after the known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
