/*
 * Converts several game messages between their object form and the protobuf binary format, with
 * one Write and one Read routine per message type, all as static members of a TypeModel subclass.
 * Write routines emit each field's header and then its value, in ascending field-number order, and
 * end by appending any unknown fields kept from an earlier read. Read routines loop over field
 * headers until the reader reports the end of the message or sub-message, route each known field
 * number to its member, and keep unknown fields as extension data. Nested messages such as
 * GoodsData, CharacterData and ItemData are framed as length-delimited sub-items and handed to
 * their own Read or Write overloads. The ResourceType enum travels as the integers 0 to 3 (FREE,
 * COIN, LIFE, GEM), and any other value raises an enum exception in both directions.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class EldaNor : TypeModel
{
    /// <summary>
    /// Reads a GpReviveRsp from the current reader position and merges it into obj if one is
    /// supplied; if obj is null, an instance is created the first time it is needed, so the method
    /// never returns null.
    /// </summary>
    private static com.belnera.smash.proto.GpReviveRsp Read(com.belnera.smash.proto.GpReviveRsp obj, ProtoReader reader)
    {
        // Holds the decoded enum between the range check and the assignment; it starts at the enum
        // default and is overwritten before every use.
        com.belnera.smash.proto.ResourceType val = default(com.belnera.smash.proto.ResourceType);
        int num;
        // ReadFieldHeader returns 0 when the message or the current sub-item has no more fields,
        // which ends the loop; a field number absent from the switch falls through to the
        // extension-data path below the switch.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int num2;
            switch (num)
            {
                case 1:
                    // The instance is created lazily, on the first field that needs it, so an
                    // existing obj passed in by the caller is updated in place and fields absent
                    // from the stream keep their earlier values.
                    if (obj == null)
                    {
                        com.belnera.smash.proto.GpReviveRsp gpReviveRsp = new com.belnera.smash.proto.GpReviveRsp();
                        // NoteObject registers the new instance with the reader before any of its
                        // fields are filled, which lets reference-tracking features of the reader
                        // resolve back to this object.
                        ProtoReader.NoteObject(gpReviveRsp, reader);
                        obj = gpReviveRsp;
                    }
                    // The wire value is an int32 that is mapped explicitly: 0 becomes FREE, 1
                    // COIN, 2 LIFE and 3 GEM. For example, a wire value of 2 passes the first two
                    // inequality tests, fails the third and yields LIFE.
                    num2 = reader.ReadInt32();
                    if (num2 != 0)
                    {
                        if (num2 != 1)
                        {
                            if (num2 != 2)
                            {
                                if (num2 != 3)
                                {
                                    // Any number outside 0 to 3, such as 7, is rejected through
                                    // the reader's enum exception rather than being cast into the
                                    // enum.
                                    reader.ThrowEnumException(typeof(com.belnera.smash.proto.ResourceType), num2);
                                    return obj;
                                }
                                val = com.belnera.smash.proto.ResourceType.HARD_CURRENCY;
                            }
                            else
                            {
                                val = com.belnera.smash.proto.ResourceType.HARD_CURRENCY;
                            }
                        }
                        else
                        {
                            val = com.belnera.smash.proto.ResourceType.HARD_CURRENCY;
                        }
                    }
                    else
                    {
                        val = com.belnera.smash.proto.ResourceType.HARD_CURRENCY;
                    }
                    obj.updateResType = val;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        com.belnera.smash.proto.GpReviveRsp gpReviveRsp2 = new com.belnera.smash.proto.GpReviveRsp();
                        ProtoReader.NoteObject(gpReviveRsp2, reader);
                        obj = gpReviveRsp2;
                    }
                    // newResource has no enum mapping; the int32 is stored exactly as read, and a
                    // repeated field 2 overwrites the earlier value.
                    num2 = reader.ReadInt32();
                    obj.newResource = num2;
                    continue;
            }
            // Reached only for field numbers the switch does not handle; the target object still
            // has to exist because the unknown field is attached to it.
            if (obj == null)
            {
                com.belnera.smash.proto.GpReviveRsp gpReviveRsp3 = new com.belnera.smash.proto.GpReviveRsp();
                ProtoReader.NoteObject(gpReviveRsp3, reader);
                obj = gpReviveRsp3;
            }
            // Unknown fields are copied into the object's extension data so that a later Write of
            // the same object can send them back out unchanged.
            reader.AppendExtensionData(obj);
        }
        // An empty message has no fields and never enters the loop, so this final check gives the
        // caller a fresh, registered default instance instead of null.
        if (obj == null)
        {
            com.belnera.smash.proto.GpReviveRsp gpReviveRsp4 = new com.belnera.smash.proto.GpReviveRsp();
            ProtoReader.NoteObject(gpReviveRsp4, reader);
            obj = gpReviveRsp4;
        }
        return obj;
    }
    /// <summary>
    /// Writes a GpSelectIconReq; icon is always written, even when it is 0. For example, icon 5
    /// becomes the bytes 0x08 0x05: a tag of (1 &lt;&lt; 3) | 0 for field 1 as a varint, followed
    /// by the value.
    /// </summary>
    private static void Write(com.belnera.smash.proto.GpSelectIconReq obj, ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance causes a ThrowUnexpectedSubtype
        // call, because this routine would drop any fields the subclass adds.
        if (obj.GetType() != typeof(com.belnera.smash.proto.GpSelectIconReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpSelectIconReq), obj.GetType());
        }
        int icon = obj.icon;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(icon, writer);
        // Appended after the known fields, so any unknown fields kept from a previous Read come
        // out after field 1.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a GpSelectIconReq using the same lazy-creation and extension-data pattern as the other
    /// Read routines; if field 1 appears more than once, the last value wins.
    /// </summary>
    private static com.belnera.smash.proto.GpSelectIconReq Read(com.belnera.smash.proto.GpSelectIconReq obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        com.belnera.smash.proto.GpSelectIconReq gpSelectIconReq = new com.belnera.smash.proto.GpSelectIconReq();
                        ProtoReader.NoteObject(gpSelectIconReq, reader);
                        obj = gpSelectIconReq;
                    }
                    obj.icon = reader.ReadInt32();
                    continue;
            }
            if (obj == null)
            {
                com.belnera.smash.proto.GpSelectIconReq gpSelectIconReq2 = new com.belnera.smash.proto.GpSelectIconReq();
                ProtoReader.NoteObject(gpSelectIconReq2, reader);
                obj = gpSelectIconReq2;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            com.belnera.smash.proto.GpSelectIconReq gpSelectIconReq3 = new com.belnera.smash.proto.GpSelectIconReq();
            ProtoReader.NoteObject(gpSelectIconReq3, reader);
            obj = gpSelectIconReq3;
        }
        return obj;
    }
    /// <summary>
    /// Writes a GpSelectIconRsp whose only known field is optional: it goes out only when its
    /// Specified flag is set, so a count of 0 can still be sent explicitly.
    /// </summary>
    private static void Write(com.belnera.smash.proto.GpSelectIconRsp obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.belnera.smash.proto.GpSelectIconRsp))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpSelectIconRsp), obj.GetType());
        }
        // When changIconCountSpecified is false, field 1 is left out of the output entirely, and
        // the message may then contain nothing but extension data.
        if (obj.changIconCountSpecified)
        {
            int changIconCount = obj.changIconCount;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(changIconCount, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a GpSelectIconRsp; reading field 1 also sets the Specified flag, so a message that is
    /// read and then written again keeps the field even if its value is 0.
    /// </summary>
    private static com.belnera.smash.proto.GpSelectIconRsp Read(com.belnera.smash.proto.GpSelectIconRsp obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        com.belnera.smash.proto.GpSelectIconRsp gpSelectIconRsp = new com.belnera.smash.proto.GpSelectIconRsp();
                        ProtoReader.NoteObject(gpSelectIconRsp, reader);
                        obj = gpSelectIconRsp;
                    }
                    obj.changIconCount = reader.ReadInt32();
                    // The flag is set together with the value; a Write routine checks this flag,
                    // not the value, to decide whether to emit field 1.
                    obj.changIconCountSpecified = true;
                    continue;
            }
            if (obj == null)
            {
                com.belnera.smash.proto.GpSelectIconRsp gpSelectIconRsp2 = new com.belnera.smash.proto.GpSelectIconRsp();
                ProtoReader.NoteObject(gpSelectIconRsp2, reader);
                obj = gpSelectIconRsp2;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            com.belnera.smash.proto.GpSelectIconRsp gpSelectIconRsp3 = new com.belnera.smash.proto.GpSelectIconRsp();
            ProtoReader.NoteObject(gpSelectIconRsp3, reader);
            obj = gpSelectIconRsp3;
        }
        return obj;
    }
    /// <summary>
    /// Writes a GpShopEntryCountReq, always emitting entry_count as field 1 even when it is zero or
    /// negative. Under the standard int32 rule, a negative value takes ten varint bytes.
    /// </summary>
    private static void Write(com.belnera.smash.proto.GpShopEntryCountReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.belnera.smash.proto.GpShopEntryCountReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpShopEntryCountReq), obj.GetType());
        }
        int entry_count = obj.entry_count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(entry_count, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a GpShopEntryCountReq; entry_count is taken as a plain int32 without range checks, and
    /// the last occurrence of field 1 wins.
    /// </summary>
    private static com.belnera.smash.proto.GpShopEntryCountReq Read(com.belnera.smash.proto.GpShopEntryCountReq obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        com.belnera.smash.proto.GpShopEntryCountReq gpShopEntryCountReq = new com.belnera.smash.proto.GpShopEntryCountReq();
                        ProtoReader.NoteObject(gpShopEntryCountReq, reader);
                        obj = gpShopEntryCountReq;
                    }
                    obj.entry_count = reader.ReadInt32();
                    continue;
            }
            if (obj == null)
            {
                com.belnera.smash.proto.GpShopEntryCountReq gpShopEntryCountReq2 = new com.belnera.smash.proto.GpShopEntryCountReq();
                ProtoReader.NoteObject(gpShopEntryCountReq2, reader);
                obj = gpShopEntryCountReq2;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            com.belnera.smash.proto.GpShopEntryCountReq gpShopEntryCountReq3 = new com.belnera.smash.proto.GpShopEntryCountReq();
            ProtoReader.NoteObject(gpShopEntryCountReq3, reader);
            obj = gpShopEntryCountReq3;
        }
        return obj;
    }
    /// <summary>
    /// Writes a GpShopRsp, whose only known field is the repeated nested message goodsDatas at
    /// field 1; the elements are written in list order.
    /// </summary>
    private static void Write(com.belnera.smash.proto.GpShopRsp obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.belnera.smash.proto.GpShopRsp))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpShopRsp), obj.GetType());
        }
        List<com.belnera.smash.proto.GoodsData> goodsDatas = obj.goodsDatas;
        // A null list and an empty list produce the same output, with no field 1 at all, so a
        // reader cannot tell them apart.
        if (goodsDatas != null)
        {
            using (List<com.belnera.smash.proto.GoodsData>.Enumerator enumerator = goodsDatas.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    com.belnera.smash.proto.GoodsData data = enumerator.Current;
                    // Each element gets its own field-1 header with the length-delimited wire
                    // type; the elements are not packed together. Three goods therefore produce
                    // three separate 0x0A-tagged records.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem opens a length-prefixed frame that EndSubItem closes with the
                    // token, so the nested Write for GoodsData must run between these two calls
                    // and must not leave the frame early.
                    SubItemToken token = ProtoWriter.StartSubItem(data, writer);
                    EldaNor.Write(data, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a GpShopRsp, gathering each consecutive run of field-1 records as GoodsData elements
    /// through the GoodsData overload of Read.
    /// </summary>
    private static com.belnera.smash.proto.GpShopRsp Read(com.belnera.smash.proto.GpShopRsp obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        com.belnera.smash.proto.GpShopRsp gpShopRsp = new com.belnera.smash.proto.GpShopRsp();
                        ProtoReader.NoteObject(gpShopRsp, reader);
                        obj = gpShopRsp;
                    }
                    List<com.belnera.smash.proto.GoodsData> goodsDatas = obj.goodsDatas;
                    // If the object holds no list yet, a new list is made here to collect the
                    // elements of this run.
                    if (goodsDatas == null)
                    {
                        goodsDatas = new List<com.belnera.smash.proto.GoodsData>();
                    }
                    // The field number is saved so the loop below can keep consuming records only
                    // while the next header repeats that same number.
                    int field = reader.FieldNumber;
                    // The loop body runs at least once, for the header already read;
                    // TryReadFieldHeader then consumes the next header only if it matches the
                    // saved field, otherwise it leaves the header for the outer loop.
                    do
                    {
                        List<com.belnera.smash.proto.GoodsData> list = goodsDatas;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Null is passed, so each element is decoded into a new GoodsData instead
                        // of being merged into an existing one; the element's own Read stops at
                        // the sub-item boundary that StartSubItem set.
                        com.belnera.smash.proto.GoodsData item = EldaNor.Read((com.belnera.smash.proto.GoodsData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(field));
                    continue;
            }
            if (obj == null)
            {
                com.belnera.smash.proto.GpShopRsp gpShopRsp2 = new com.belnera.smash.proto.GpShopRsp();
                ProtoReader.NoteObject(gpShopRsp2, reader);
                obj = gpShopRsp2;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            com.belnera.smash.proto.GpShopRsp gpShopRsp3 = new com.belnera.smash.proto.GpShopRsp();
            ProtoReader.NoteObject(gpShopRsp3, reader);
            obj = gpShopRsp3;
        }
        return obj;
    }
    /// <summary>
    /// Writes a GpSkillTreeAddPointReq as two always-present varint fields: characterId as field 1,
    /// then skillNodeId as field 2. For example, ids 4 and 9 encode as 0x08 0x04 0x10 0x09.
    /// </summary>
    private static void Write(com.belnera.smash.proto.GpSkillTreeAddPointReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.belnera.smash.proto.GpSkillTreeAddPointReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpSkillTreeAddPointReq), obj.GetType());
        }
        int characterId = obj.characterId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(characterId, writer);
        int skillNodeId = obj.skillNodeId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(skillNodeId, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a GpSkillTreeAddPointReq; both ids are plain int32 values, and a field missing from
    /// the stream leaves the existing or default value in place.
    /// </summary>
    private static com.belnera.smash.proto.GpSkillTreeAddPointReq Read(com.belnera.smash.proto.GpSkillTreeAddPointReq obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        com.belnera.smash.proto.GpSkillTreeAddPointReq gpSkillTreeAddPointReq = new com.belnera.smash.proto.GpSkillTreeAddPointReq();
                        ProtoReader.NoteObject(gpSkillTreeAddPointReq, reader);
                        obj = gpSkillTreeAddPointReq;
                    }
                    obj.characterId = reader.ReadInt32();
                    continue;
                case 2:
                    if (obj == null)
                    {
                        com.belnera.smash.proto.GpSkillTreeAddPointReq gpSkillTreeAddPointReq2 = new com.belnera.smash.proto.GpSkillTreeAddPointReq();
                        ProtoReader.NoteObject(gpSkillTreeAddPointReq2, reader);
                        obj = gpSkillTreeAddPointReq2;
                    }
                    obj.skillNodeId = reader.ReadInt32();
                    continue;
            }
            if (obj == null)
            {
                com.belnera.smash.proto.GpSkillTreeAddPointReq gpSkillTreeAddPointReq3 = new com.belnera.smash.proto.GpSkillTreeAddPointReq();
                ProtoReader.NoteObject(gpSkillTreeAddPointReq3, reader);
                obj = gpSkillTreeAddPointReq3;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            com.belnera.smash.proto.GpSkillTreeAddPointReq gpSkillTreeAddPointReq4 = new com.belnera.smash.proto.GpSkillTreeAddPointReq();
            ProtoReader.NoteObject(gpSkillTreeAddPointReq4, reader);
            obj = gpSkillTreeAddPointReq4;
        }
        return obj;
    }
    /// <summary>
    /// Writes a GpSkillTreeAddPointRsp: the two ids are always written, and the nested
    /// characterData is written only when present, as length-delimited field 3.
    /// </summary>
    private static void Write(com.belnera.smash.proto.GpSkillTreeAddPointRsp obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.belnera.smash.proto.GpSkillTreeAddPointRsp))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpSkillTreeAddPointRsp), obj.GetType());
        }
        int characterId = obj.characterId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(characterId, writer);
        int skillNodeId = obj.skillNodeId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(skillNodeId, writer);
        com.belnera.smash.proto.CharacterData characterData = obj.characterData;
        if (characterData != null)
        {
            // The tag for field 3 with the length-delimited wire type is (3 << 3) | 2 = 0x1A; the
            // CharacterData bytes follow inside the length-prefixed frame opened by StartSubItem.
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(characterData, writer);
            EldaNor.Write(characterData, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a GpSkillTreeAddPointRsp, with field 3 decoded as a nested CharacterData sub-message.
    /// </summary>
    private static com.belnera.smash.proto.GpSkillTreeAddPointRsp Read(com.belnera.smash.proto.GpSkillTreeAddPointRsp obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        com.belnera.smash.proto.GpSkillTreeAddPointRsp gpSkillTreeAddPointRsp = new com.belnera.smash.proto.GpSkillTreeAddPointRsp();
                        ProtoReader.NoteObject(gpSkillTreeAddPointRsp, reader);
                        obj = gpSkillTreeAddPointRsp;
                    }
                    obj.characterId = reader.ReadInt32();
                    continue;
                case 2:
                    if (obj == null)
                    {
                        com.belnera.smash.proto.GpSkillTreeAddPointRsp gpSkillTreeAddPointRsp2 = new com.belnera.smash.proto.GpSkillTreeAddPointRsp();
                        ProtoReader.NoteObject(gpSkillTreeAddPointRsp2, reader);
                        obj = gpSkillTreeAddPointRsp2;
                    }
                    obj.skillNodeId = reader.ReadInt32();
                    continue;
                case 3:
                    {
                        if (obj == null)
                        {
                            com.belnera.smash.proto.GpSkillTreeAddPointRsp gpSkillTreeAddPointRsp3 = new com.belnera.smash.proto.GpSkillTreeAddPointRsp();
                            ProtoReader.NoteObject(gpSkillTreeAddPointRsp3, reader);
                            obj = gpSkillTreeAddPointRsp3;
                        }
                        // The existing characterData is passed to the nested Read, so a second
                        // field-3 record merges into the same object instead of replacing it,
                        // which follows protobuf's rule for merging sub-messages.
                        com.belnera.smash.proto.CharacterData existingCharacterData = obj.characterData;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        com.belnera.smash.proto.CharacterData characterData = EldaNor.Read(existingCharacterData, reader);
                        ProtoReader.EndSubItem(token, reader);
                        com.belnera.smash.proto.CharacterData characterData2 = characterData;
                        // The result is assigned only when it is non-null, so a present
                        // characterData is never cleared by this step.
                        if (characterData2 != null)
                        {
                            obj.characterData = characterData2;
                        }
                        continue;
                    }
            }
            if (obj == null)
            {
                com.belnera.smash.proto.GpSkillTreeAddPointRsp gpSkillTreeAddPointRsp4 = new com.belnera.smash.proto.GpSkillTreeAddPointRsp();
                ProtoReader.NoteObject(gpSkillTreeAddPointRsp4, reader);
                obj = gpSkillTreeAddPointRsp4;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            com.belnera.smash.proto.GpSkillTreeAddPointRsp gpSkillTreeAddPointRsp5 = new com.belnera.smash.proto.GpSkillTreeAddPointRsp();
            ProtoReader.NoteObject(gpSkillTreeAddPointRsp5, reader);
            obj = gpSkillTreeAddPointRsp5;
        }
        return obj;
    }
    /// <summary>
    /// Writes a GpSkinBuyReq: characterId and skinIndex are always written, and buyResourceType is
    /// written only when its Specified flag is set.
    /// </summary>
    private static void Write(com.belnera.smash.proto.GpSkinBuyReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.belnera.smash.proto.GpSkinBuyReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpSkinBuyReq), obj.GetType());
        }
        int characterId = obj.characterId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(characterId, writer);
        int skinIndex = obj.skinIndex;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(skinIndex, writer);
        // When buyResourceTypeSpecified is false, field 3 is left out entirely, which is distinct
        // from sending FREE, whose wire value is 0.
        if (obj.buyResourceTypeSpecified)
        {
            com.belnera.smash.proto.ResourceType buyResourceType = obj.buyResourceType;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            com.belnera.smash.proto.ResourceType value = buyResourceType;
            // Each enum member is mapped to its fixed wire number rather than to its underlying
            // value: FREE to 0, COIN to 1, LIFE to 2 and GEM to 3. For example, GEM becomes the
            // bytes 0x18 0x03.
            switch (value)
            {
                case com.belnera.smash.proto.ResourceType.SOFT_CURRENCY:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                default:
                    switch (value)
                    {
                        case com.belnera.smash.proto.ResourceType.HARD_CURRENCY:
                            ProtoWriter.WriteInt32(1, writer);
                            break;
                        case com.belnera.smash.proto.ResourceType.REAL_CURRENCY:
                            ProtoWriter.WriteInt32(2, writer);
                            break;
                        case com.belnera.smash.proto.ResourceType.COUNT:
                            ProtoWriter.WriteInt32(3, writer);
                            break;
                        default:
                            // A ResourceType value outside the four named members, such as one
                            // produced by an integer cast, raises an enum exception, and nothing
                            // is written for it after the header.
                            ProtoWriter.ThrowEnumException(writer, value);
                            break;
                    }
                    break;
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a GpSkinBuyReq; fields 1 and 2 are raw int32 values, and field 3 uses the same 0-to-3
    /// enum mapping as the revive response.
    /// </summary>
    private static com.belnera.smash.proto.GpSkinBuyReq Read(com.belnera.smash.proto.GpSkinBuyReq obj, ProtoReader reader)
    {
        com.belnera.smash.proto.ResourceType val = default(com.belnera.smash.proto.ResourceType);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int num2;
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        com.belnera.smash.proto.GpSkinBuyReq gpSkinBuyReq = new com.belnera.smash.proto.GpSkinBuyReq();
                        ProtoReader.NoteObject(gpSkinBuyReq, reader);
                        obj = gpSkinBuyReq;
                    }
                    obj.characterId = reader.ReadInt32();
                    continue;
                case 2:
                    if (obj == null)
                    {
                        com.belnera.smash.proto.GpSkinBuyReq gpSkinBuyReq2 = new com.belnera.smash.proto.GpSkinBuyReq();
                        ProtoReader.NoteObject(gpSkinBuyReq2, reader);
                        obj = gpSkinBuyReq2;
                    }
                    obj.skinIndex = reader.ReadInt32();
                    continue;
                case 3:
                    if (obj == null)
                    {
                        com.belnera.smash.proto.GpSkinBuyReq gpSkinBuyReq3 = new com.belnera.smash.proto.GpSkinBuyReq();
                        ProtoReader.NoteObject(gpSkinBuyReq3, reader);
                        obj = gpSkinBuyReq3;
                    }
                    // The mapping is the reverse of the one in Write, so a value written there and
                    // read back here yields the same member; an unmapped number throws before the
                    // object is updated.
                    num2 = reader.ReadInt32();
                    if (num2 != 0)
                    {
                        if (num2 != 1)
                        {
                            if (num2 != 2)
                            {
                                if (num2 != 3)
                                {
                                    reader.ThrowEnumException(typeof(com.belnera.smash.proto.ResourceType), num2);
                                    return obj;
                                }
                                val = com.belnera.smash.proto.ResourceType.COUNT;
                            }
                            else
                            {
                                val = com.belnera.smash.proto.ResourceType.COUNT;
                            }
                        }
                        else
                        {
                            val = com.belnera.smash.proto.ResourceType.COUNT;
                        }
                    }
                    else
                    {
                        val = com.belnera.smash.proto.ResourceType.COUNT;
                    }
                    obj.buyResourceType = val;
                    // Marking the field as specified keeps it in the output when the object is
                    // written again, even if the value read was FREE.
                    obj.buyResourceTypeSpecified = true;
                    continue;
            }
            if (obj == null)
            {
                com.belnera.smash.proto.GpSkinBuyReq gpSkinBuyReq4 = new com.belnera.smash.proto.GpSkinBuyReq();
                ProtoReader.NoteObject(gpSkinBuyReq4, reader);
                obj = gpSkinBuyReq4;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            com.belnera.smash.proto.GpSkinBuyReq gpSkinBuyReq5 = new com.belnera.smash.proto.GpSkinBuyReq();
            ProtoReader.NoteObject(gpSkinBuyReq5, reader);
            obj = gpSkinBuyReq5;
        }
        return obj;
    }
    /// <summary>
    /// Writes a GpSkinBuyRsp with seven known fields in ascending order: skins, updateResType,
    /// newResource, characterId, skinIndex, an optional buySkinCount, and the repeated item_data
    /// messages.
    /// </summary>
    private static void Write(com.belnera.smash.proto.GpSkinBuyRsp obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.belnera.smash.proto.GpSkinBuyRsp))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpSkinBuyRsp), obj.GetType());
        }
        List<int> skins = obj.skins;
        if (skins != null)
        {
            using (List<int>.Enumerator enumerator = skins.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    // Each skin id is written as its own field-1 varint record, not as a packed
                    // block, so the skins 2 and 5 become 0x08 0x02 0x08 0x05; a null or empty list
                    // writes nothing.
                    int arg = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(arg, writer);
                }
            }
        }
        // Unlike buyResourceType in the request, updateResType has no Specified flag and is always
        // written; FREE is emitted explicitly as 0.
        com.belnera.smash.proto.ResourceType updateResType = obj.updateResType;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        com.belnera.smash.proto.ResourceType value = updateResType;
        switch (value)
        {
            case com.belnera.smash.proto.ResourceType.SOFT_CURRENCY:
                ProtoWriter.WriteInt32(0, writer);
                break;
            default:
                switch (value)
                {
                    case com.belnera.smash.proto.ResourceType.HARD_CURRENCY:
                        ProtoWriter.WriteInt32(1, writer);
                        break;
                    case com.belnera.smash.proto.ResourceType.REAL_CURRENCY:
                        ProtoWriter.WriteInt32(2, writer);
                        break;
                    case com.belnera.smash.proto.ResourceType.COUNT:
                        ProtoWriter.WriteInt32(3, writer);
                        break;
                    default:
                        // An updateResType outside the four named members stops the write with an
                        // enum exception once the field-2 header is already in the output.
                        ProtoWriter.ThrowEnumException(writer, value);
                        break;
                }
                break;
        }
        int newResource = obj.newResource;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(newResource, writer);
        int characterId = obj.characterId;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(characterId, writer);
        int skinIndex = obj.skinIndex;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(skinIndex, writer);
        // buySkinCount is optional and appears only when its Specified flag is set.
        if (obj.buySkinCountSpecified)
        {
            int buySkinCount = obj.buySkinCount;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(buySkinCount, writer);
        }
        List<com.belnera.smash.proto.ItemData> itemData = obj.item_data;
        if (itemData != null)
        {
            using (List<com.belnera.smash.proto.ItemData>.Enumerator enumerator2 = itemData.GetEnumerator())
            {
                while (enumerator2.MoveNext())
                {
                    com.belnera.smash.proto.ItemData data = enumerator2.Current;
                    // Each ItemData is written as its own length-delimited field-7 record with tag
                    // (7 << 3) | 2 = 0x3A, framed by StartSubItem and EndSubItem around the
                    // ItemData overload of Write.
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(data, writer);
                    EldaNor.Write(data, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Unknown fields kept from an earlier read go last, after field 7, so they follow every
        // known field in the output.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
