/*
 * Converts ladder records and ladder requests to and from the protobuf wire format by hand. Each
 * message type has one Write and one Read overload, and the overload is picked by the static type
 * of the value argument. A Write emits field headers and values in ascending field order and calls
 * the matching Write overload for each nested message between StartSubItem and EndSubItem. Each
 * Read takes an optional existing instance to fill, creates one when given null, and never returns
 * null. The only state the methods share is the ProtoWriter or ProtoReader passed down, and every
 * sub-item token must be ended on that same object in the order it was started. Unknown fields are
 * kept as extension data, so reading and then writing an object carries them through.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.belnera.smash.proto;

public sealed partial class EldaNor : TypeModel
{
    /// <summary>
    /// Fills the value from fields 1 to 3, each a plain varint integer. It can be called with null,
    /// and the object is then created only once a field header has been seen.
    /// </summary>
    private static LadderBlockElement Read(LadderBlockElement value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current sub-message or stream, which ends
        // the loop. For example, the tag byte 8 is field 1 with varint wire type, since 8 = (1 <<
        // 3) | 0.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new LadderBlockElement();
                // NoteObject registers the new instance with the reader as soon as it exists,
                // before any of its fields are set.
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.offset = reader.ReadInt32();
                    break;
                case 2:
                    value.buffer_count = reader.ReadInt32();
                    break;
                case 3:
                    value.element_count = reader.ReadInt32();
                    break;
                default:
                    // Fields with any other number are stored on the object as extension data
                    // instead of being dropped, so a Write that calls AppendExtensionData can emit
                    // them again.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // A zero-length message has no headers, so the loop never runs. This branch still yields
        // an empty instance, which is why the method never returns null.
        if (value == null)
        {
            value = new LadderBlockElement();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes every list element as its own field 1 entry, each a length-delimited sub-message. A
    /// null or empty list writes no field at all.
    /// </summary>
    private static void Write(LadderBufferData value, ProtoWriter writer)
    {
        // Only the exact type is accepted. An instance of a derived class goes to
        // ThrowUnexpectedSubtype, because only this type's own fields are written below.
        if (value.GetType() != typeof(LadderBufferData))
        {
            ThrowUnexpectedSubtype(typeof(LadderBufferData), value.GetType());
        }
        List<LadderBufferElement> elements = value.ladder_buffer_elements;
        if (elements != null)
        {
            foreach (LadderBufferElement element in elements)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // The token from StartSubItem must be passed to EndSubItem, which closes the
                // length-delimited entry after the element's fields are written. The nested Write
                // in between must use the same writer.
                SubItemToken token = ProtoWriter.StartSubItem(element, writer);
                Write(element, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields kept from an earlier read are written after all the known ones.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static LadderBufferData Read(LadderBufferData value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new LadderBufferData();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    List<LadderBufferElement> elements = value.ladder_buffer_elements;
                    if (elements == null)
                    {
                        elements = new List<LadderBufferElement>();
                    }
                    // The field number is kept so the do-while can go on consuming entries while
                    // the next header repeats it. For example, three field-1 entries back to back
                    // are read in one pass through this case, and the outer loop resumes at the
                    // first header with another number.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each element starts from a null seed, so every entry becomes a fresh
                        // object. Because Read never returns null, nothing null is added to the
                        // list.
                        LadderBufferElement element = Read((LadderBufferElement)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        elements.Add(element);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new LadderBufferData();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the ladder entry as fields 1 to 11 in ascending order. The integer fields are always
    /// written, even when zero, while user_name, statistic and attributes are skipped when null.
    /// </summary>
    private static void Write(LadderBufferElement value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(LadderBufferElement))
        {
            ThrowUnexpectedSubtype(typeof(LadderBufferElement), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Int32 goes out as a varint. Zero takes one byte, and a negative value such as -1 is
        // sign-extended to ten bytes.
        ProtoWriter.WriteInt32(value.points, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.level, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.name, writer);
        string userName = value.user_name;
        if (userName != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(userName, writer);
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.slot, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.user_id, writer);
        // One token variable serves both optional sub-messages, because each one is ended before
        // the next begins.
        SubItemToken token;
        StatisticData statistic = value.statistic;
        if (statistic != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            token = ProtoWriter.StartSubItem(statistic, writer);
            Write(statistic, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        // last_game is unsigned, so it is written with WriteUInt32. For example, 300 is encoded as
        // the two varint bytes 0xAC 0x02.
        ProtoWriter.WriteUInt32(value.last_game, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.index, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.icon, writer);
        CharacterAttributesData attributes = value.attributes;
        if (attributes != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            token = ProtoWriter.StartSubItem(attributes, writer);
            Write(attributes, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Accepts fields in any order and in any number. When the same scalar field appears twice, the
    /// later value wins, because each case simply assigns.
    /// </summary>
    private static LadderBufferElement Read(LadderBufferElement value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new LadderBufferElement();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.points = reader.ReadInt32();
                    break;
                case 2:
                    value.level = reader.ReadInt32();
                    break;
                case 3:
                    value.name = reader.ReadInt32();
                    break;
                case 4:
                {
                    // A null string leaves any user_name already on the object in place rather
                    // than clearing it.
                    string userName = reader.ReadString();
                    if (userName != null)
                    {
                        value.user_name = userName;
                    }
                    break;
                }
                case 5:
                    value.slot = reader.ReadInt32();
                    break;
                case 6:
                    value.user_id = reader.ReadInt32();
                    break;
                case 7:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The current statistic is passed in as the seed instead of null. The result
                    // is stored only when it is not null, so an absent result never overwrites an
                    // existing object.
                    StatisticData statistic = Read(value.statistic, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (statistic != null)
                    {
                        value.statistic = statistic;
                    }
                    break;
                }
                case 8:
                    // Read as unsigned to match the writer, so values above int.MaxValue survive a
                    // write and read unchanged.
                    value.last_game = reader.ReadUInt32();
                    break;
                case 9:
                    value.index = reader.ReadInt32();
                    break;
                case 10:
                    value.icon = reader.ReadInt32();
                    break;
                case 11:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Seeded and guarded the same way as statistic above.
                    CharacterAttributesData attributes = Read(value.attributes, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (attributes != null)
                    {
                        value.attributes = attributes;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new LadderBufferElement();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes only fields 2 and 3. This type has no field 1 on the wire.
    /// </summary>
    private static void Write(LadderDeleteStruts value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(LadderDeleteStruts))
        {
            ThrowUnexpectedSubtype(typeof(LadderDeleteStruts), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.slot_index, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.point, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Mirrors the two-field writer. A field 1 arriving from the wire falls to default and is kept
    /// as extension data.
    /// </summary>
    private static LadderDeleteStruts Read(LadderDeleteStruts value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new LadderDeleteStruts();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 2:
                    value.slot_index = reader.ReadInt32();
                    break;
                case 3:
                    value.point = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new LadderDeleteStruts();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the player slot message as fields 1 to 5. user_id, slot_index and icon are always
    /// written, while user_name and character_data are written only when set.
    /// </summary>
    private static void Write(LadderMessageStruts value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(LadderMessageStruts))
        {
            ThrowUnexpectedSubtype(typeof(LadderMessageStruts), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.user_id, writer);
        string userName = value.user_name;
        if (userName != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(userName, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.slot_index, writer);
        CharacterData characterData = value.character_data;
        if (characterData != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(characterData, writer);
            Write(characterData, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.icon, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// When a non-null seed is passed, as the request readers below do, fields missing from the
    /// wire keep the values already on the object.
    /// </summary>
    private static LadderMessageStruts Read(LadderMessageStruts value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new LadderMessageStruts();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.user_id = reader.ReadInt32();
                    break;
                case 2:
                {
                    string userName = reader.ReadString();
                    if (userName != null)
                    {
                        value.user_name = userName;
                    }
                    break;
                }
                case 3:
                    value.slot_index = reader.ReadInt32();
                    break;
                case 4:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The existing character_data is passed as the seed, and a null result never
                    // replaces it.
                    CharacterData characterData = Read(value.character_data, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (characterData != null)
                    {
                        value.character_data = characterData;
                    }
                    break;
                }
                case 5:
                    value.icon = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new LadderMessageStruts();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the enum as field 1 holding the integer 1. v1 is the only value with a wire number,
    /// and any other value raises an enum error after the field header has already been written.
    /// </summary>
    private static void Write(LadderVersion value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        if (value == LadderVersion.LADDER_CURRENT_VERSION)
        {
            ProtoWriter.WriteInt32(1, writer);
        }
        else
        {
            ProtoWriter.ThrowEnumException(writer, value);
        }
    }

    /// <summary>
    /// Reads only the varint value, with no field header of its own, so the caller must already
    /// have read the header. Only the number 1 maps to v1.
    /// </summary>
    private static LadderVersion Read(LadderVersion value, ProtoReader reader)
    {
        int raw = reader.ReadInt32();
        if (raw == 1)
        {
            return LadderVersion.LADDER_CURRENT_VERSION;
        }
        // ThrowEnumException reports the unknown number. The return after it is there only because
        // every path of the method must return a value.
        reader.ThrowEnumException(typeof(LadderVersion), raw);
        return default(LadderVersion);
    }

    /// <summary>
    /// Wraps a single ladder message as field 1. When ladder_msg is null, the output holds only
    /// extension data, which may be nothing.
    /// </summary>
    private static void Write(LbCreateReq value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(LbCreateReq))
        {
            ThrowUnexpectedSubtype(typeof(LbCreateReq), value.GetType());
        }
        LadderMessageStruts ladderMessage = value.ladder_msg;
        if (ladderMessage != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(ladderMessage, writer);
            Write(ladderMessage, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static LbCreateReq Read(LbCreateReq value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new LbCreateReq();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing value.ladder_msg means a repeated field 1 is read into the existing
                    // message. A later occurrence then overwrites only the members it carries.
                    LadderMessageStruts ladderMessage = Read(value.ladder_msg, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (ladderMessage != null)
                    {
                        value.ladder_msg = ladderMessage;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new LbCreateReq();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes user_id, then each delete entry as its own field 2 sub-message. A null list writes no
    /// field 2 at all.
    /// </summary>
    private static void Write(LbDeleteLadderReq value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(LbDeleteLadderReq))
        {
            ThrowUnexpectedSubtype(typeof(LbDeleteLadderReq), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.user_id, writer);
        List<LadderDeleteStruts> deletes = value.ladder_delete_struts;
        if (deletes != null)
        {
            foreach (LadderDeleteStruts delete in deletes)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(delete, writer);
                Write(delete, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// user_id is read as field 1, and a run of consecutive field-2 entries is read in one pass of
    /// the inner loop.
    /// </summary>
    private static LbDeleteLadderReq Read(LbDeleteLadderReq value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new LbDeleteLadderReq();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.user_id = reader.ReadInt32();
                    break;
                case 2:
                {
                    List<LadderDeleteStruts> deletes = value.ladder_delete_struts;
                    if (deletes == null)
                    {
                        deletes = new List<LadderDeleteStruts>();
                    }
                    // Kept so TryReadFieldHeader only continues the run while the next header is
                    // still field 2.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // A null seed gives each delete entry a fresh, never-null object.
                        LadderDeleteStruts delete = Read((LadderDeleteStruts)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        deletes.Add(delete);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new LbDeleteLadderReq();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Same layout as the create request, with current_point added as field 2. current_point is
    /// always written, even when it is zero.
    /// </summary>
    private static void Write(LbUpdateReq value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(LbUpdateReq))
        {
            ThrowUnexpectedSubtype(typeof(LbUpdateReq), value.GetType());
        }
        LadderMessageStruts ladderMessage = value.ladder_msg;
        if (ladderMessage != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(ladderMessage, writer);
            Write(ladderMessage, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.current_point, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }
}
