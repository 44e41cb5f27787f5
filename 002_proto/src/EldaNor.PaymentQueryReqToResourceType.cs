/*
 * Converts payment-query messages, payment, character, requirement-progress and resource-statistic
 * records, and several enums to and from protobuf wire format, using protobuf-net's ProtoReader
 * and ProtoWriter. Each message Write emits its fields in field-number order. Each message Read
 * loops over field headers and fills an instance that it creates on the first field or at the end,
 * so Read never returns null. Fields a Read does not recognise are kept as extension data, and
 * AppendExtensionData at the end of the matching Write emits them again, so unknown fields survive
 * a read-then-write round trip. Nested messages and enums go through the overloaded Read or Write
 * for their type, with sub-messages framed by paired StartSubItem and EndSubItem tokens.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using com.belnera.smash.proto;

// The serializers for knownTypes 169 (PaymentQueryReq, Read) to 178 (ResourceType), between
// EldaNor.MessageIdToPaymentQueryReq.cs and EldaNor.RewardToSharedConst.cs, written in the style
// of the chunks around them from the 001 contracts. PaymentsData, RecentCharacterData and
// ResourceStatisticData follow their contracts in 001, whose members are the ones the game reads.
public sealed partial class EldaNor
{
    /// <summary>
    /// Reads until ReadFieldHeader returns 0 at the end of the message. When a non-null instance is
    /// passed in, fields present on the wire overwrite its members and absent ones keep their
    /// current values, so the call merges rather than replaces.
    /// </summary>
    private static com.belnera.smash.proto.PaymentQueryReq Read(com.belnera.smash.proto.PaymentQueryReq instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily on the first field and registered with the reader
            // through NoteObject as the object being built.
            if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.PaymentQueryReq(), source);
            switch (num)
            {
                case 1:
                    instance.id = source.ReadInt32();
                    continue;
                case 2:
                    instance.paymentType = source.ReadString();
                    continue;
                case 3:
                    instance.orderID = source.ReadString();
                    continue;
                case 4:
                    instance.param1 = source.ReadString();
                    continue;
                case 5:
                    instance.param2 = source.ReadString();
                    continue;
                case 6:
                    instance.param3 = source.ReadString();
                    continue;
                // Any field number other than 1 to 6 is stored as extension data on the instance
                // instead of being dropped.
                default:
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // An empty message, with no fields before the end, still yields a fresh instance here, so
        // callers get an object with default members rather than null.
        if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.PaymentQueryReq(), source);
        return instance;
    }

    /// <summary>
    /// Field 1 is written unconditionally, so an id of 0 still appears on the wire, while field 3
    /// is skipped when user_data is null.
    /// </summary>
    private static void Write(com.belnera.smash.proto.PaymentQueryRsp instance, ProtoWriter dest) {
        // Only the exact type is accepted; a subclass instance makes ThrowUnexpectedSubtype throw
        // before anything is written.
        if (instance.GetType() != typeof(com.belnera.smash.proto.PaymentQueryRsp)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.PaymentQueryRsp), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.id, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        // The state is mapped to wire values inline, so PAYMENT_FAILURE goes out as 2, and a value
        // outside the three named members throws through ThrowEnumException after the field-2
        // header has already been written.
        switch (instance.state)
        {
            case PaymentState.PAYMENT_PROCESSING: ProtoWriter.WriteInt32(0, dest); break;
            case PaymentState.PAYMENT_SUCCESS: ProtoWriter.WriteInt32(1, dest); break;
            case PaymentState.PAYMENT_FAILURE: ProtoWriter.WriteInt32(2, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, instance.state); break;
        }
        com.belnera.smash.proto.UserData userData = instance.user_data;
        if (userData != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            // StartSubItem returns a token that EndSubItem needs to close the length-prefixed
            // sub-message, and the nested Write must run between the two calls.
            SubItemToken token = ProtoWriter.StartSubItem(userData, dest);
            Write(userData, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Re-emits any unknown fields that an earlier Read stored on this instance.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static com.belnera.smash.proto.PaymentQueryRsp Read(com.belnera.smash.proto.PaymentQueryRsp instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.PaymentQueryRsp(), source);
            switch (num)
            {
                case 1:
                    instance.id = source.ReadInt32();
                    continue;
                case 2:
                    // The enum Read returns its argument only on the path after
                    // ThrowEnumException, so the default passed here never reaches state; for
                    // example, wire value 1 sets state to PAYMENT_SUCCESS.
                    instance.state = Read(default(PaymentState), source);
                    continue;
                case 3:
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // The existing user_data is passed in so the nested Read can merge into it,
                    // and the result is assigned back only when it is non-null.
                    com.belnera.smash.proto.UserData userData = Read(instance.user_data, source);
                    ProtoReader.EndSubItem(token, source);
                    if (userData != null) instance.user_data = userData;
                    continue;
                default:
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.PaymentQueryRsp(), source);
        return instance;
    }

    /// <summary>
    /// payment_sid is always written as field 1, including when it is 0.
    /// </summary>
    private static void Write(com.belnera.smash.proto.PaymentsData instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(com.belnera.smash.proto.PaymentsData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.PaymentsData), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.payment_sid, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static com.belnera.smash.proto.PaymentsData Read(com.belnera.smash.proto.PaymentsData instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.PaymentsData(), source);
            // With only one known field, an if takes the place of a switch; every other field
            // number goes to extension data.
            if (num == 1) instance.payment_sid = source.ReadInt32();
            else source.AppendExtensionData(instance);
        }
        if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.PaymentsData(), source);
        return instance;
    }

    /// <summary>
    /// Accepts only the underlying values 0, 1 and 2. Anything else, such as a value cast from 3,
    /// throws through ThrowEnumException after the field-1 header is written.
    /// </summary>
    private static void Write(com.belnera.smash.proto.PaymentState obj, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (((int)(obj))) {
        case 0:
        case 1:
        case 2:
            ProtoWriter.WriteInt32(((int)obj), writer);
            break;
        default:
            ProtoWriter.ThrowEnumException(writer, obj);
            break;
        }
    }

    /// <summary>
    /// Maps wire values 0, 1 and 2 to the three states. The return of obj after ThrowEnumException
    /// only gives that path a return value, because the call throws for unknown values.
    /// </summary>
    private static com.belnera.smash.proto.PaymentState Read(com.belnera.smash.proto.PaymentState obj, ProtoReader reader) {
        int wireValue = reader.ReadInt32();
        switch (wireValue) {
        case 0: return com.belnera.smash.proto.PaymentState.PAYMENT_PROCESSING;
        case 1: return com.belnera.smash.proto.PaymentState.PAYMENT_SUCCESS;
        case 2: return com.belnera.smash.proto.PaymentState.PAYMENT_FAILURE;
        default:
            reader.ThrowEnumException(typeof(com.belnera.smash.proto.PaymentState), wireValue);
            return obj;
        }
    }

    /// <summary>
    /// The valid range starts at 1, so a PlatformType whose underlying value is 0 is rejected here
    /// rather than written.
    /// </summary>
    private static void Write(com.belnera.smash.proto.PlatformType obj, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (((int)(obj))) {
        case 1:
        case 2:
        case 3:
        case 4:
            ProtoWriter.WriteInt32(((int)obj), writer);
            break;
        default:
            ProtoWriter.ThrowEnumException(writer, obj);
            break;
        }
    }

    /// <summary>
    /// Wire value 0 is not a known platform and throws, the same as any value above 4; for example,
    /// 4 reads as APPLE.
    /// </summary>
    private static com.belnera.smash.proto.PlatformType Read(com.belnera.smash.proto.PlatformType obj, ProtoReader reader) {
        int wireValue = reader.ReadInt32();
        switch (wireValue) {
        case 1: return com.belnera.smash.proto.PlatformType.GOOGLE;
        case 2: return com.belnera.smash.proto.PlatformType.AMAZON;
        case 3: return com.belnera.smash.proto.PlatformType.NIBIRU;
        case 4: return com.belnera.smash.proto.PlatformType.APPLE;
        default:
            reader.ThrowEnumException(typeof(com.belnera.smash.proto.PlatformType), wireValue);
            return obj;
        }
    }

    /// <summary>
    /// No named members are written, so the output consists only of extension data carried over
    /// from an earlier Read.
    /// </summary>
    private static void Write(com.belnera.smash.proto.RecentCharacterData instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(com.belnera.smash.proto.RecentCharacterData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.RecentCharacterData), instance.GetType());
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static com.belnera.smash.proto.RecentCharacterData Read(com.belnera.smash.proto.RecentCharacterData instance, ProtoReader source) {
        // Every field, whatever its number, goes to extension data, since this reader maps no
        // field numbers to members.
        while (source.ReadFieldHeader() > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.RecentCharacterData(), source);
            source.AppendExtensionData(instance);
        }
        if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.RecentCharacterData(), source);
        return instance;
    }

    /// <summary>
    /// varPool is written as field 1 only when it is non-null. isCompleted is always written as
    /// field 2, so false still appears on the wire.
    /// </summary>
    private static void Write(com.belnera.smash.proto.RequirementProgressData instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(com.belnera.smash.proto.RequirementProgressData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.RequirementProgressData), instance.GetType());
        com.belnera.smash.proto.VarPoolData varPool = instance.varPool;
        if (varPool != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(varPool, dest);
            Write(varPool, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(instance.isCompleted, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static com.belnera.smash.proto.RequirementProgressData Read(com.belnera.smash.proto.RequirementProgressData instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.RequirementProgressData(), source);
            switch (num)
            {
                case 1:
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // As with user_data, the existing varPool is passed in so the nested Read can
                    // merge into it rather than replace it.
                    com.belnera.smash.proto.VarPoolData varPool = Read(instance.varPool, source);
                    ProtoReader.EndSubItem(token, source);
                    if (varPool != null) instance.varPool = varPool;
                    continue;
                case 2:
                    instance.isCompleted = source.ReadBoolean();
                    continue;
                default:
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.RequirementProgressData(), source);
        return instance;
    }

    /// <summary>
    /// Valid values are 1 to 5, so 0 or anything above 5 throws.
    /// </summary>
    private static void Write(com.belnera.smash.proto.ResearchType obj, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (((int)(obj))) {
        case 1:
        case 2:
        case 3:
        case 4:
        case 5:
            ProtoWriter.WriteInt32(((int)obj), writer);
            break;
        default:
            ProtoWriter.ThrowEnumException(writer, obj);
            break;
        }
    }

    /// <summary>
    /// Wire values 1 to 5 map in order from SPECIALS to ALL; for example, 5 becomes ALL and 6
    /// throws.
    /// </summary>
    private static com.belnera.smash.proto.ResearchType Read(com.belnera.smash.proto.ResearchType obj, ProtoReader reader) {
        int wireValue = reader.ReadInt32();
        switch (wireValue) {
        case 1: return com.belnera.smash.proto.ResearchType.SPECIALS;
        case 2: return com.belnera.smash.proto.ResearchType.COMBOS;
        case 3: return com.belnera.smash.proto.ResearchType.ATTACK_SEQUENCES;
        case 4: return com.belnera.smash.proto.ResearchType.GENES;
        case 5: return com.belnera.smash.proto.ResearchType.ALL;
        default:
            reader.ThrowEnumException(typeof(com.belnera.smash.proto.ResearchType), wireValue);
            return obj;
        }
    }

    /// <summary>
    /// Each list element gets its own field-1 header and varint, the unpacked form. A null or empty
    /// list writes no field 1 at all, while missionCompleteNumber is always written as field 2.
    /// </summary>
    private static void Write(com.belnera.smash.proto.ResourceStatisticData instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(com.belnera.smash.proto.ResourceStatisticData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.ResourceStatisticData), instance.GetType());
        List<int> resourcesAll = instance.resourcesAll;
        if (resourcesAll != null)
        {
            foreach (int resource in resourcesAll)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(resource, dest);
            }
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.missionCompleteNumber, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static com.belnera.smash.proto.ResourceStatisticData Read(com.belnera.smash.proto.ResourceStatisticData instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.ResourceStatisticData(), source);
            switch (num)
            {
                case 1:
                    // Like the other int lists, the reader also takes the packed form.
                    if (source.WireType == WireType.String)
                    {
                        // The packed block is one length-delimited item, and HasSubValue stays
                        // true while bytes remain inside it. A block holding the varints 5 and 7
                        // therefore adds 5 and then 7 to resourcesAll.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source)) instance.resourcesAll.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(token, source);
                        continue;
                    }
                    // In the unpacked form each value has its own header. TryReadFieldHeader moves
                    // on only when the next header is field 1 again, so a run of consecutive
                    // field-1 values is read in one pass and a following field 2 is left for the
                    // outer loop.
                    int field = source.FieldNumber;
                    // Items are appended to the existing list, so values already in a merged
                    // instance are kept and the new ones follow them.
                    do instance.resourcesAll.Add(source.ReadInt32());
                    while (source.TryReadFieldHeader(field));
                    continue;
                case 2:
                    instance.missionCompleteNumber = source.ReadInt32();
                    continue;
                default:
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new com.belnera.smash.proto.ResourceStatisticData(), source);
        return instance;
    }

    /// <summary>
    /// Unlike PlatformType and ResearchType, 0 is valid here: values 0 to 3 are written and
    /// anything else throws.
    /// </summary>
    private static void Write(com.belnera.smash.proto.ResourceType obj, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (((int)(obj))) {
        case 0:
        case 1:
        case 2:
        case 3:
            ProtoWriter.WriteInt32(((int)obj), writer);
            break;
        default:
            ProtoWriter.ThrowEnumException(writer, obj);
            break;
        }
    }

    /// <summary>
    /// Wire values 0 to 3 map in order from SOFT_CURRENCY to COUNT, so COUNT is read like any other
    /// member, and 4 throws.
    /// </summary>
    private static com.belnera.smash.proto.ResourceType Read(com.belnera.smash.proto.ResourceType obj, ProtoReader reader) {
        int wireValue = reader.ReadInt32();
        switch (wireValue) {
        case 0: return com.belnera.smash.proto.ResourceType.SOFT_CURRENCY;
        case 1: return com.belnera.smash.proto.ResourceType.HARD_CURRENCY;
        case 2: return com.belnera.smash.proto.ResourceType.REAL_CURRENCY;
        case 3: return com.belnera.smash.proto.ResourceType.COUNT;
        default:
            reader.ThrowEnumException(typeof(com.belnera.smash.proto.ResourceType), wireValue);
            return obj;
        }
    }
}
