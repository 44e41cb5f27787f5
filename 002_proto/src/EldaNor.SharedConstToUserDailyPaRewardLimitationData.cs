/*
 * Encodes and decodes a fixed set of message types and two enums in the protocol buffers wire
 * format, with one static Write/Read pair per type chosen by overload on the value's type. Each
 * Write emits its fields in field-number order and then writes back any unknown fields kept on the
 * object. Each Read loops over field headers, creates the object when the first field arrives, and
 * keeps unrecognised fields as extension data. Nested messages are framed as length-prefixed
 * sub-items, and every StartSubItem must be paired with its EndSubItem on the same path.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.belnera.smash.proto;

public sealed partial class EldaNor : TypeModel {
    /// <summary>
    /// Accepts only the listed numbers and casts them straight to SharedConst, so case order does
    /// not matter; any other number, such as 2, goes to ThrowEnumException.
    /// </summary>
    private static SharedConst Read(SharedConst value, ProtoReader reader) {
        int number = reader.ReadInt32();
        switch (number) {
            case 25:
            case 3:
            case -1:
            case 0:
            case 10:
            case 57:
            case 59:
            case 115:
            case 119:
            case 100000:
            case 9:
            case 21:
            case 12:
            case 166:
            case 100:
            case 5:
            case 4:
            case 1:
            case 7:
            case 24:
                return (SharedConst)number;
            default:
                reader.ThrowEnumException(typeof(SharedConst), number);
                // Gives the method a return value on every path, because the compiler cannot see
                // that the call above throws.
                return default(SharedConst);
        }
    }

    private static void Write(SkillNodeData value, ProtoWriter writer) {
        // Requires the exact type: an instance of a derived class is rejected, because only this
        // type's fields would be written.
        if (value.GetType() != typeof(SkillNodeData)) {
            ThrowUnexpectedSubtype(typeof(SkillNodeData), value.GetType());
        }
        // Both fields are always written, even when zero; nodeId 5 and data 0 encode as 08 05 10
        // 00, since a varint header is the field number shifted left three bits.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.nodeId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.data, writer);
        // Re-emits fields that Read did not recognise, so they survive a read-then-write round
        // trip.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static SkillNodeData Read(SkillNodeData value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The object is created only when the first field header arrives, which lets a caller
            // pass an existing instance to have fields merged into it.
            if (value == null) {
                value = new SkillNodeData();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.nodeId = reader.ReadInt32();
                    break;
                case 2:
                    value.data = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty message has no fields, so the loop never runs; creating the object here means
        // Read never returns null.
        if (value == null) {
            value = new SkillNodeData();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(SkillTreeData value, ProtoWriter writer) {
        if (value.GetType() != typeof(SkillTreeData)) {
            ThrowUnexpectedSubtype(typeof(SkillTreeData), value.GetType());
        }
        // A null list writes nothing for field 1. Each node gets its own field-1 header and
        // length-prefixed body rather than a packed block.
        List<SkillNodeData> nodes = value.nodeDatas;
        if (nodes != null) {
            foreach (SkillNodeData node in nodes) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(node, writer);
                Write(node, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.skillPoint, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static SkillTreeData Read(SkillTreeData value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new SkillTreeData();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    // A null list is replaced with a fresh one before nodes are added.
                    List<SkillNodeData> nodes = value.nodeDatas;
                    if (nodes == null) {
                        nodes = new List<SkillNodeData>();
                    }
                    // Remembers the field number so the loop below can keep consuming consecutive
                    // entries for the same field in one pass. A later, non-adjacent field-1 entry
                    // comes back through this case.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The typed null picks the SkillNodeData overload and makes each element a
                        // new object rather than a merge into an earlier one.
                        SkillNodeData node = Read((SkillNodeData)null, reader);
                        // Must follow the element read so the reader moves to the end of that
                        // element's length-prefixed body before the next header is read.
                        ProtoReader.EndSubItem(token, reader);
                        nodes.Add(node);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 2:
                    value.skillPoint = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new SkillTreeData();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(SlotInfoData value, ProtoWriter writer) {
        if (value.GetType() != typeof(SlotInfoData)) {
            ThrowUnexpectedSubtype(typeof(SlotInfoData), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.slotId, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static SlotInfoData Read(SlotInfoData value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new SlotInfoData();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.id = reader.ReadInt32();
                    break;
                case 2:
                    value.slotId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new SlotInfoData();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(SocialNetworkType value, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        int number = (int)value;
        // Only 1 through 4 are written. The field header has already been written when a value
        // such as 0 or 5 is rejected.
        if (number >= 1 && number <= 4) {
            ProtoWriter.WriteInt32(number, writer);
        } else {
            ProtoWriter.ThrowEnumException(writer, value);
        }
    }

    private static SocialNetworkType Read(SocialNetworkType value, ProtoReader reader) {
        // Reads a bare varint with no field header of its own, then applies the same 1 to 4 range
        // that Write enforces.
        int number = reader.ReadInt32();
        if (number < 1 || number > 4) {
            reader.ThrowEnumException(typeof(SocialNetworkType), number);
            return default(SocialNetworkType);
        }
        return (SocialNetworkType)number;
    }

    private static void Write(StatisticData value, ProtoWriter writer) {
        if (value.GetType() != typeof(StatisticData)) {
            ThrowUnexpectedSubtype(typeof(StatisticData), value.GetType());
        }
        SubItemToken token;
        ManualStatisticData manual = value.manual_statistic;
        // A null sub-message is skipped entirely, so after a round trip that property keeps
        // whatever value a fresh StatisticData starts with.
        if (manual != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            token = ProtoWriter.StartSubItem(manual, writer);
            Write(manual, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        AiStatisticData ai = value.ai_statistic;
        if (ai != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            token = ProtoWriter.StartSubItem(ai, writer);
            Write(ai, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static StatisticData Read(StatisticData value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new StatisticData();
                ProtoReader.NoteObject(value, reader);
            }
            SubItemToken token;
            switch (field) {
                case 1:
                    token = ProtoReader.StartSubItem(reader);
                    // Passes the current instance into the nested Read, and the result replaces
                    // the property only when it is non-null.
                    ManualStatisticData manual = Read(value.manual_statistic, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (manual != null) {
                        value.manual_statistic = manual;
                    }
                    break;
                case 2:
                    token = ProtoReader.StartSubItem(reader);
                    AiStatisticData ai = Read(value.ai_statistic, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (ai != null) {
                        value.ai_statistic = ai;
                    }
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new StatisticData();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(SyncMessageIdRsp value, ProtoWriter writer) {
        if (value.GetType() != typeof(SyncMessageIdRsp)) {
            ThrowUnexpectedSubtype(typeof(SyncMessageIdRsp), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.msgId, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static SyncMessageIdRsp Read(SyncMessageIdRsp value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new SyncMessageIdRsp();
                ProtoReader.NoteObject(value, reader);
            }
            // With only one known field, a plain if replaces the switch; every other field number
            // goes to extension data.
            if (field == 1) {
                value.msgId = reader.ReadInt32();
            } else {
                reader.AppendExtensionData(value);
            }
        }
        if (value == null) {
            value = new SyncMessageIdRsp();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(UserDailyPaRewardLimitationData value, ProtoWriter writer) {
        if (value.GetType() != typeof(UserDailyPaRewardLimitationData)) {
            ThrowUnexpectedSubtype(typeof(UserDailyPaRewardLimitationData), value.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // limit_date is written as a 64-bit varint. A negative number in the next field is encoded
        // as a ten-byte varint, because WriteInt32 sign-extends it to 64 bits.
        ProtoWriter.WriteInt64(value.limit_date, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.number, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static UserDailyPaRewardLimitationData Read(UserDailyPaRewardLimitationData value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new UserDailyPaRewardLimitationData();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    // Must stay ReadInt64 to match the WriteInt64 used for this field.
                    value.limit_date = reader.ReadInt64();
                    break;
                case 2:
                    value.number = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new UserDailyPaRewardLimitationData();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
