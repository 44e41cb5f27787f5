/*
 * Continues the EldaNor protobuf-net overloads for achievement tag, purchase, bag unlock,
 * character rename, character creation and character data messages. Reads branch on the field
 * number with if/else chains but keep the same contract as switch-based ones. They loop until
 * ReadFieldHeader returns zero, create and register the instance with NoteObject on the first
 * field when none was passed in, and store unrecognised fields as extension data. Writes reject
 * subclasses, emit fields in ascending number, gate optional ones on Specified flags and finish
 * with AppendExtensionData. Resource types are mapped to wire numbers 0 to 3 by nested
 * comparisons.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EldaNor : TypeModel
{
    /// <summary>
    /// Fills a GpAchievementTagRsp whose fields 1 and 2 are both repeated ints. Each of those
    /// branches ends with continue, so the trailing creation and extension-data code runs only for
    /// other field numbers; without it, control would fall into the extension-data step right after
    /// a known field was read.
    /// </summary>
    private static global::com.belnera.smash.proto.GpAchievementTagRsp Read(global::com.belnera.smash.proto.GpAchievementTagRsp instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // list and i are scratch variables shared by both branches; each branch assigns them
            // before use, so no value carries over between iterations.
            System.Collections.Generic.List<int> list;
            int i;
            if (num == 1)
            {
                // The instance is created only when the caller passed null and no earlier field
                // created it; NoteObject registers it before any element is added.
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpAchievementTagRsp gpAchievementTagRsp = new global::com.belnera.smash.proto.GpAchievementTagRsp();
                    ProtoReader.NoteObject(gpAchievementTagRsp, reader);
                    instance = gpAchievementTagRsp;
                }
                list = instance.achievementTag;
                if (list == null)
                {
                    list = new System.Collections.Generic.List<int>();
                }
                // Any wire type other than String means plain varint entries.
                // TryReadFieldHeader(i) advances only while the next header carries the same field
                // number, so a run of three field-1 entries is absorbed in one pass and a
                // different header is left for the outer loop.
                if (reader.WireType != global::ProtoBuf.WireType.String)
                {
                    i = reader.FieldNumber;
                    do
                    {
                        list.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(i));
                }
                else
                {
                    // Wire type String means a packed block. StartSubItem bounds the reader to the
                    // block's length, and HasSubValue turns false once it is consumed, so a 3-byte
                    // block holding 4, 6 and 8 yields three adds.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                    {
                        list.Add(reader.ReadInt32());
                    }
                    // EndSubItem must receive the token from StartSubItem; skipping it would leave
                    // the reader bounded to the packed block and misread every later field.
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if (num == 2)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpAchievementTagRsp gpAchievementTagRsp2 = new global::com.belnera.smash.proto.GpAchievementTagRsp();
                    ProtoReader.NoteObject(gpAchievementTagRsp2, reader);
                    instance = gpAchievementTagRsp2;
                }
                list = instance.achievementSyncTag;
                if (list == null)
                {
                    list = new System.Collections.Generic.List<int>();
                }
                // The packed-or-unpacked choice is made per occurrence, so one message may mix
                // both encodings for this field, and the values are appended in wire order.
                if (reader.WireType != global::ProtoBuf.WireType.String)
                {
                    i = reader.FieldNumber;
                    do
                    {
                        list.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(i));
                }
                else
                {
                    global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                    {
                        list.Add(reader.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                }
                continue;
            }
            // Any field number other than 1 or 2 lands here and is preserved as extension data.
            if (instance == null)
            {
                global::com.belnera.smash.proto.GpAchievementTagRsp gpAchievementTagRsp3 = new global::com.belnera.smash.proto.GpAchievementTagRsp();
                ProtoReader.NoteObject(gpAchievementTagRsp3, reader);
                instance = gpAchievementTagRsp3;
            }
            reader.AppendExtensionData(instance);
        }
        // An empty message still returns a new, registered instance instead of null.
        if (instance == null)
        {
            global::com.belnera.smash.proto.GpAchievementTagRsp gpAchievementTagRsp4 = new global::com.belnera.smash.proto.GpAchievementTagRsp();
            ProtoReader.NoteObject(gpAchievementTagRsp4, reader);
            instance = gpAchievementTagRsp4;
        }
        return instance;
    }

    /// <summary>
    /// Each of the three string fields is written only when its Specified flag is set and the
    /// string is non-null, so a flag alone does not force a field onto the wire.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.GpAmazonPurchaseReq instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.belnera.smash.proto.GpAmazonPurchaseReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.GpAmazonPurchaseReq), instance.GetType());
        }
        if (instance.userIdSpecified)
        {
            string value = instance.userId;
            if (value != null)
            {
                // Strings use wire type String: a length prefix followed by the UTF-8 bytes.
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        if (instance.recepitSpecified)
        {
            string value2 = instance.recepit;
            if (value2 != null)
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(value2, writer);
            }
        }
        if (instance.skuSpecified)
        {
            string value3 = instance.sku;
            if (value3 != null)
            {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(value3, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Each known field stores its string and sets the Specified flag. A null result from
    /// ReadString keeps the earlier value but still sets the flag, so presence is recorded whenever
    /// the field number appears.
    /// </summary>
    private static global::com.belnera.smash.proto.GpAmazonPurchaseReq Read(global::com.belnera.smash.proto.GpAmazonPurchaseReq instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpAmazonPurchaseReq gpAmazonPurchaseReq = new global::com.belnera.smash.proto.GpAmazonPurchaseReq();
                    ProtoReader.NoteObject(gpAmazonPurchaseReq, reader);
                    instance = gpAmazonPurchaseReq;
                }
                string text = reader.ReadString();
                if (text != null)
                {
                    instance.userId = text;
                }
                instance.userIdSpecified = true;
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpAmazonPurchaseReq gpAmazonPurchaseReq2 = new global::com.belnera.smash.proto.GpAmazonPurchaseReq();
                    ProtoReader.NoteObject(gpAmazonPurchaseReq2, reader);
                    instance = gpAmazonPurchaseReq2;
                }
                string text = reader.ReadString();
                if (text != null)
                {
                    instance.recepit = text;
                }
                instance.recepitSpecified = true;
            }
            else if (num == 3)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpAmazonPurchaseReq gpAmazonPurchaseReq3 = new global::com.belnera.smash.proto.GpAmazonPurchaseReq();
                    ProtoReader.NoteObject(gpAmazonPurchaseReq3, reader);
                    instance = gpAmazonPurchaseReq3;
                }
                string text = reader.ReadString();
                if (text != null)
                {
                    instance.sku = text;
                }
                instance.skuSpecified = true;
            }
            else
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpAmazonPurchaseReq gpAmazonPurchaseReq4 = new global::com.belnera.smash.proto.GpAmazonPurchaseReq();
                    ProtoReader.NoteObject(gpAmazonPurchaseReq4, reader);
                    instance = gpAmazonPurchaseReq4;
                }
                // Unknown fields of this request are kept on the instance, so a later Write of the
                // same object emits them again.
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            global::com.belnera.smash.proto.GpAmazonPurchaseReq gpAmazonPurchaseReq5 = new global::com.belnera.smash.proto.GpAmazonPurchaseReq();
            ProtoReader.NoteObject(gpAmazonPurchaseReq5, reader);
            instance = gpAmazonPurchaseReq5;
        }
        return instance;
    }

    /// <summary>
    /// crystal and totalCrystal are both optional; with neither flag set only extension data, if
    /// any, is written, which can leave the message empty.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.GpAmazonPurchaseRsp instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.belnera.smash.proto.GpAmazonPurchaseRsp))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.GpAmazonPurchaseRsp), instance.GetType());
        }
        if (instance.crystalSpecified)
        {
            int value = instance.crystal;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        if (instance.totalCrystalSpecified)
        {
            int value2 = instance.totalCrystal;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(value2, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reading field 1 or 2 sets the matching Specified flag even for a value of 0, so an explicit
    /// zero round-trips through the Write above instead of being dropped.
    /// </summary>
    private static global::com.belnera.smash.proto.GpAmazonPurchaseRsp Read(global::com.belnera.smash.proto.GpAmazonPurchaseRsp instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpAmazonPurchaseRsp gpAmazonPurchaseRsp = new global::com.belnera.smash.proto.GpAmazonPurchaseRsp();
                    ProtoReader.NoteObject(gpAmazonPurchaseRsp, reader);
                    instance = gpAmazonPurchaseRsp;
                }
                // The varint is read as Int32 and stored directly, with no range check.
                int num2 = reader.ReadInt32();
                instance.crystal = num2;
                instance.crystalSpecified = true;
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpAmazonPurchaseRsp gpAmazonPurchaseRsp2 = new global::com.belnera.smash.proto.GpAmazonPurchaseRsp();
                    ProtoReader.NoteObject(gpAmazonPurchaseRsp2, reader);
                    instance = gpAmazonPurchaseRsp2;
                }
                int num2 = reader.ReadInt32();
                instance.totalCrystal = num2;
                instance.totalCrystalSpecified = true;
            }
            else
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpAmazonPurchaseRsp gpAmazonPurchaseRsp3 = new global::com.belnera.smash.proto.GpAmazonPurchaseRsp();
                    ProtoReader.NoteObject(gpAmazonPurchaseRsp3, reader);
                    instance = gpAmazonPurchaseRsp3;
                }
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            global::com.belnera.smash.proto.GpAmazonPurchaseRsp gpAmazonPurchaseRsp4 = new global::com.belnera.smash.proto.GpAmazonPurchaseRsp();
            ProtoReader.NoteObject(gpAmazonPurchaseRsp4, reader);
            instance = gpAmazonPurchaseRsp4;
        }
        return instance;
    }

    /// <summary>
    /// bagId has no presence flag and is written on every call, so 0 still produces a field-1
    /// entry.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.GpBagUnlockReq instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.belnera.smash.proto.GpBagUnlockReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.GpBagUnlockReq), instance.GetType());
        }
        // With Variant wire type, WriteInt32 follows the standard int32 encoding, so a negative
        // bagId takes ten bytes.
        int value = instance.bagId;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// A missing field 1 leaves bagId at whatever the new or supplied instance already holds.
    /// </summary>
    private static global::com.belnera.smash.proto.GpBagUnlockReq Read(global::com.belnera.smash.proto.GpBagUnlockReq instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpBagUnlockReq gpBagUnlockReq = new global::com.belnera.smash.proto.GpBagUnlockReq();
                    ProtoReader.NoteObject(gpBagUnlockReq, reader);
                    instance = gpBagUnlockReq;
                }
                int num2 = reader.ReadInt32();
                instance.bagId = num2;
            }
            else
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpBagUnlockReq gpBagUnlockReq2 = new global::com.belnera.smash.proto.GpBagUnlockReq();
                    ProtoReader.NoteObject(gpBagUnlockReq2, reader);
                    instance = gpBagUnlockReq2;
                }
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            global::com.belnera.smash.proto.GpBagUnlockReq gpBagUnlockReq3 = new global::com.belnera.smash.proto.GpBagUnlockReq();
            ProtoReader.NoteObject(gpBagUnlockReq3, reader);
            instance = gpBagUnlockReq3;
        }
        return instance;
    }

    /// <summary>
    /// newBagFlag, updateResType and newResource are always written; only inventoryPurchaseCount,
    /// field 4, depends on its flag.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.GpBagUnlockRsp instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.belnera.smash.proto.GpBagUnlockRsp))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.GpBagUnlockRsp), instance.GetType());
        }
        int value = instance.newBagFlag;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value, writer);
        global::com.belnera.smash.proto.ResourceType updateResType = instance.updateResType;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // The nested comparisons implement the same table as the GoodsData buyResType field:
        // SOFT_CURRENCY 0, HARD_CURRENCY 1, REAL_CURRENCY 2, COUNT 3. Any other value throws after
        // the field-2 header, before newResource is written.
        global::com.belnera.smash.proto.ResourceType resourceType = updateResType;
        if (resourceType != global::com.belnera.smash.proto.ResourceType.SOFT_CURRENCY)
        {
            if (resourceType != global::com.belnera.smash.proto.ResourceType.HARD_CURRENCY)
            {
                if (resourceType != global::com.belnera.smash.proto.ResourceType.REAL_CURRENCY)
                {
                    if (resourceType != global::com.belnera.smash.proto.ResourceType.COUNT)
                    {
                        ProtoWriter.ThrowEnumException(writer, resourceType);
                    }
                    else
                    {
                        ProtoWriter.WriteInt32(3, writer);
                    }
                }
                else
                {
                    ProtoWriter.WriteInt32(2, writer);
                }
            }
            else
            {
                ProtoWriter.WriteInt32(1, writer);
            }
        }
        else
        {
            ProtoWriter.WriteInt32(0, writer);
        }
        // Because newResource follows the enum field, a throw in the mapping above leaves the
        // stream holding only field 1 and the field-2 header.
        int value2 = instance.newResource;
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value2, writer);
        if (instance.inventoryPurchaseCountSpecified)
        {
            int value3 = instance.inventoryPurchaseCount;
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(value3, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Fields 1 and 3 are plain ints, field 2 is decoded through the resource table, and field 4
    /// also sets inventoryPurchaseCountSpecified.
    /// </summary>
    private static global::com.belnera.smash.proto.GpBagUnlockRsp Read(global::com.belnera.smash.proto.GpBagUnlockRsp instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpBagUnlockRsp gpBagUnlockRsp = new global::com.belnera.smash.proto.GpBagUnlockRsp();
                    ProtoReader.NoteObject(gpBagUnlockRsp, reader);
                    instance = gpBagUnlockRsp;
                }
                int num2 = reader.ReadInt32();
                instance.newBagFlag = num2;
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpBagUnlockRsp gpBagUnlockRsp2 = new global::com.belnera.smash.proto.GpBagUnlockRsp();
                    ProtoReader.NoteObject(gpBagUnlockRsp2, reader);
                    instance = gpBagUnlockRsp2;
                }
                int num2 = reader.ReadInt32();
                global::com.belnera.smash.proto.ResourceType updateResType;
                // Inverse table: 0 to 3 map back to the four members, so a wire value of 2 becomes
                // REAL_CURRENCY. For any other number ThrowEnumException throws, so the default
                // assignment after it only keeps updateResType definitely assigned and is not
                // stored.
                if (num2 != 0)
                {
                    if (num2 != 1)
                    {
                        if (num2 != 2)
                        {
                            if (num2 != 3)
                            {
                                reader.ThrowEnumException(typeof(global::com.belnera.smash.proto.ResourceType), num2);
                                updateResType = default(global::com.belnera.smash.proto.ResourceType);
                            }
                            else
                            {
                                updateResType = global::com.belnera.smash.proto.ResourceType.COUNT;
                            }
                        }
                        else
                        {
                            updateResType = global::com.belnera.smash.proto.ResourceType.REAL_CURRENCY;
                        }
                    }
                    else
                    {
                        updateResType = global::com.belnera.smash.proto.ResourceType.HARD_CURRENCY;
                    }
                }
                else
                {
                    updateResType = global::com.belnera.smash.proto.ResourceType.SOFT_CURRENCY;
                }
                // The decoded member overwrites updateResType; a field 2 seen twice keeps the
                // later value.
                instance.updateResType = updateResType;
            }
            else if (num == 3)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpBagUnlockRsp gpBagUnlockRsp3 = new global::com.belnera.smash.proto.GpBagUnlockRsp();
                    ProtoReader.NoteObject(gpBagUnlockRsp3, reader);
                    instance = gpBagUnlockRsp3;
                }
                int num2 = reader.ReadInt32();
                instance.newResource = num2;
            }
            else if (num == 4)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpBagUnlockRsp gpBagUnlockRsp4 = new global::com.belnera.smash.proto.GpBagUnlockRsp();
                    ProtoReader.NoteObject(gpBagUnlockRsp4, reader);
                    instance = gpBagUnlockRsp4;
                }
                int num2 = reader.ReadInt32();
                instance.inventoryPurchaseCount = num2;
                // The flag lets Write re-emit field 4 only for responses that carried it.
                instance.inventoryPurchaseCountSpecified = true;
            }
            else
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpBagUnlockRsp gpBagUnlockRsp5 = new global::com.belnera.smash.proto.GpBagUnlockRsp();
                    ProtoReader.NoteObject(gpBagUnlockRsp5, reader);
                    instance = gpBagUnlockRsp5;
                }
                // Field numbers beyond 4 are stored as extension data rather than dropped.
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            global::com.belnera.smash.proto.GpBagUnlockRsp gpBagUnlockRsp6 = new global::com.belnera.smash.proto.GpBagUnlockRsp();
            ProtoReader.NoteObject(gpBagUnlockRsp6, reader);
            instance = gpBagUnlockRsp6;
        }
        return instance;
    }

    /// <summary>
    /// character_id and nick_name are both ints, written as varints on every call, with no presence
    /// flags.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.GpChangeCharacterNameReq instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.belnera.smash.proto.GpChangeCharacterNameReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.GpChangeCharacterNameReq), instance.GetType());
        }
        int value = instance.character_id;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value, writer);
        int value2 = instance.nick_name;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value2, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// This message has no Specified flags, so an absent field simply leaves the instance's current
    /// value, and afterwards presence cannot be told apart from a default.
    /// </summary>
    private static global::com.belnera.smash.proto.GpChangeCharacterNameReq Read(global::com.belnera.smash.proto.GpChangeCharacterNameReq instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpChangeCharacterNameReq gpChangeCharacterNameReq = new global::com.belnera.smash.proto.GpChangeCharacterNameReq();
                    ProtoReader.NoteObject(gpChangeCharacterNameReq, reader);
                    instance = gpChangeCharacterNameReq;
                }
                int num2 = reader.ReadInt32();
                instance.character_id = num2;
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpChangeCharacterNameReq gpChangeCharacterNameReq2 = new global::com.belnera.smash.proto.GpChangeCharacterNameReq();
                    ProtoReader.NoteObject(gpChangeCharacterNameReq2, reader);
                    instance = gpChangeCharacterNameReq2;
                }
                int num2 = reader.ReadInt32();
                instance.nick_name = num2;
            }
            else
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpChangeCharacterNameReq gpChangeCharacterNameReq3 = new global::com.belnera.smash.proto.GpChangeCharacterNameReq();
                    ProtoReader.NoteObject(gpChangeCharacterNameReq3, reader);
                    instance = gpChangeCharacterNameReq3;
                }
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            global::com.belnera.smash.proto.GpChangeCharacterNameReq gpChangeCharacterNameReq4 = new global::com.belnera.smash.proto.GpChangeCharacterNameReq();
            ProtoReader.NoteObject(gpChangeCharacterNameReq4, reader);
            instance = gpChangeCharacterNameReq4;
        }
        return instance;
    }

    /// <summary>
    /// Same two leading fields as the request, plus changeNameCount as field 3; all three are
    /// always written, even when zero.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.GpChangeCharacterNameRsp instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.belnera.smash.proto.GpChangeCharacterNameRsp))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.GpChangeCharacterNameRsp), instance.GetType());
        }
        int value = instance.character_id;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value, writer);
        int value2 = instance.nick_name;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value2, writer);
        int value3 = instance.changeNameCount;
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value3, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Each of fields 1 to 3 overwrites its member, so a field repeated on the wire keeps only the
    /// last value read.
    /// </summary>
    private static global::com.belnera.smash.proto.GpChangeCharacterNameRsp Read(global::com.belnera.smash.proto.GpChangeCharacterNameRsp instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpChangeCharacterNameRsp gpChangeCharacterNameRsp = new global::com.belnera.smash.proto.GpChangeCharacterNameRsp();
                    ProtoReader.NoteObject(gpChangeCharacterNameRsp, reader);
                    instance = gpChangeCharacterNameRsp;
                }
                int num2 = reader.ReadInt32();
                instance.character_id = num2;
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpChangeCharacterNameRsp gpChangeCharacterNameRsp2 = new global::com.belnera.smash.proto.GpChangeCharacterNameRsp();
                    ProtoReader.NoteObject(gpChangeCharacterNameRsp2, reader);
                    instance = gpChangeCharacterNameRsp2;
                }
                int num2 = reader.ReadInt32();
                instance.nick_name = num2;
            }
            else if (num == 3)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpChangeCharacterNameRsp gpChangeCharacterNameRsp3 = new global::com.belnera.smash.proto.GpChangeCharacterNameRsp();
                    ProtoReader.NoteObject(gpChangeCharacterNameRsp3, reader);
                    instance = gpChangeCharacterNameRsp3;
                }
                int num2 = reader.ReadInt32();
                instance.changeNameCount = num2;
            }
            else
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpChangeCharacterNameRsp gpChangeCharacterNameRsp4 = new global::com.belnera.smash.proto.GpChangeCharacterNameRsp();
                    ProtoReader.NoteObject(gpChangeCharacterNameRsp4, reader);
                    instance = gpChangeCharacterNameRsp4;
                }
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            global::com.belnera.smash.proto.GpChangeCharacterNameRsp gpChangeCharacterNameRsp5 = new global::com.belnera.smash.proto.GpChangeCharacterNameRsp();
            ProtoReader.NoteObject(gpChangeCharacterNameRsp5, reader);
            instance = gpChangeCharacterNameRsp5;
        }
        return instance;
    }

    /// <summary>
    /// character_index and nick_name are always written, slot and skin only when flagged, so a
    /// request with slotSpecified false omits field 3 entirely.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.GpCharacterCreateReq instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.belnera.smash.proto.GpCharacterCreateReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.GpCharacterCreateReq), instance.GetType());
        }
        int value = instance.character_index;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value, writer);
        int value2 = instance.nick_name;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value2, writer);
        // Only the flag is tested, not the value, so a slot of 0 with the flag set is still
        // written.
        if (instance.slotSpecified)
        {
            int value3 = instance.slot;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(value3, writer);
        }
        if (instance.skinSpecified)
        {
            int value4 = instance.skin;
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(value4, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Fields 3 and 4 raise slotSpecified and skinSpecified, so a request read here and written
    /// again keeps exactly the optional fields it arrived with.
    /// </summary>
    private static global::com.belnera.smash.proto.GpCharacterCreateReq Read(global::com.belnera.smash.proto.GpCharacterCreateReq instance, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpCharacterCreateReq gpCharacterCreateReq = new global::com.belnera.smash.proto.GpCharacterCreateReq();
                    ProtoReader.NoteObject(gpCharacterCreateReq, reader);
                    instance = gpCharacterCreateReq;
                }
                int num2 = reader.ReadInt32();
                instance.character_index = num2;
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpCharacterCreateReq gpCharacterCreateReq2 = new global::com.belnera.smash.proto.GpCharacterCreateReq();
                    ProtoReader.NoteObject(gpCharacterCreateReq2, reader);
                    instance = gpCharacterCreateReq2;
                }
                int num2 = reader.ReadInt32();
                instance.nick_name = num2;
            }
            else if (num == 3)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpCharacterCreateReq gpCharacterCreateReq3 = new global::com.belnera.smash.proto.GpCharacterCreateReq();
                    ProtoReader.NoteObject(gpCharacterCreateReq3, reader);
                    instance = gpCharacterCreateReq3;
                }
                int num2 = reader.ReadInt32();
                // Raising the flag here keeps a received slot 0 distinguishable from a missing
                // slot.
                instance.slot = num2;
                instance.slotSpecified = true;
            }
            else if (num == 4)
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpCharacterCreateReq gpCharacterCreateReq4 = new global::com.belnera.smash.proto.GpCharacterCreateReq();
                    ProtoReader.NoteObject(gpCharacterCreateReq4, reader);
                    instance = gpCharacterCreateReq4;
                }
                int num2 = reader.ReadInt32();
                instance.skin = num2;
                instance.skinSpecified = true;
            }
            else
            {
                if (instance == null)
                {
                    global::com.belnera.smash.proto.GpCharacterCreateReq gpCharacterCreateReq5 = new global::com.belnera.smash.proto.GpCharacterCreateReq();
                    ProtoReader.NoteObject(gpCharacterCreateReq5, reader);
                    instance = gpCharacterCreateReq5;
                }
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            global::com.belnera.smash.proto.GpCharacterCreateReq gpCharacterCreateReq6 = new global::com.belnera.smash.proto.GpCharacterCreateReq();
            ProtoReader.NoteObject(gpCharacterCreateReq6, reader);
            instance = gpCharacterCreateReq6;
        }
        return instance;
    }

    /// <summary>
    /// Required fields 1, 2 and 5 surround two optional ones, and the order stays ascending
    /// whichever flags are set: with only fight_typeSpecified true, the fields go out as 1, 2, 4,
    /// 5.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.GpCharacterDataReq instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.belnera.smash.proto.GpCharacterDataReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.GpCharacterDataReq), instance.GetType());
        }
        int value = instance.user_id;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value, writer);
        int value2 = instance.character_index;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value2, writer);
        if (instance.selfCharacterIdSpecified)
        {
            int value3 = instance.selfCharacterId;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(value3, writer);
        }
        if (instance.fight_typeSpecified)
        {
            int value4 = instance.fight_type;
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(value4, writer);
        }
        // my_character_index is written unconditionally after the optional fields, keeping field 5
        // last among the known fields.
        int value5 = instance.my_character_index;
        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value5, writer);
        // Extension data is emitted last, after field 5.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
}
