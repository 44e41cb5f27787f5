/*
 * Converts four message types to and from protobuf wire format through protobuf-net's ProtoWriter
 * and ProtoReader: a login request, a login response, a record of victory and defeat counts, and
 * an envelope Message that holds a head and a body sub-message. Each Write rejects subtypes, then
 * writes fields in ascending field-number order as a header followed by the value. It skips null
 * strings and byte arrays, and fields whose Specified flag is false, then appends any retained
 * extension data. Each Read loops over field headers, creates its target on the first field it
 * meets, and routes unknown field numbers into extension data. Message delegates to the
 * MessageHead and MessageBody overloads inside balanced StartSubItem/EndSubItem pairs.
 */
#pragma warning disable CS0612, CS0618, CS1591, CS3021
using global::System;
using pb = global::ProtoBuf;

public sealed partial class EldaNor : pb::Meta.TypeModel
{

    /// <summary>
    /// Fields 1 to 3 are written whenever they are non-null. Fields 4 and 5 need both their
    /// Specified flag set and a non-null value.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private static void Write(global::com.belnera.smash.proto.LoginWeiboReq obj, pb::ProtoWriter dest)
    {
        // The check is on the exact runtime type, so a derived instance throws through
        // ThrowUnexpectedSubtype before any byte is written for this object.
        if (((object)obj).GetType() != typeof(global::com.belnera.smash.proto.LoginWeiboReq))
        {
            pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.LoginWeiboReq), ((object)obj).GetType());
        }

        // A null string leaves the field out entirely, while an empty string is still written as a
        // header plus a zero length. On read, an absent field leaves sn_id at whatever the target
        // already held.
        global::System.String tmp1 = obj.sn_id;
        if (tmp1 != null)
        {
            pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, dest);
            pb::ProtoWriter.WriteString(tmp1, dest);
        }

        global::System.String tmp2 = obj.serial_number;
        if (tmp2 != null)
        {
            pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, dest);
            pb::ProtoWriter.WriteString(tmp2, dest);
        }

        global::System.String tmp3 = obj.user_name;
        if (tmp3 != null)
        {
            pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.String, dest);
            pb::ProtoWriter.WriteString(tmp3, dest);
        }

        // If buildNameSpecified is true but buildName is null, nothing is written. A reader of
        // this output then leaves buildNameSpecified false, so the flag does not survive that
        // round trip.
        if (obj.buildNameSpecified)
        {
            global::System.String tmp4 = obj.buildName;
            if (tmp4 != null)
            {
                pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.String, dest);
                pb::ProtoWriter.WriteString(tmp4, dest);
            }

        }
        if (obj.versionSpecified)
        {
            global::System.String tmp6 = obj.version;
            if (tmp6 != null)
            {
                pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.String, dest);
                pb::ProtoWriter.WriteString(tmp6, dest);
            }

        }

        // Unknown fields that the default case of Read stored on the object are written after the
        // known fields, so they survive a read followed by a write.
        pb::ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// obj may be null or an existing instance. With an existing instance, the incoming fields
    /// overwrite its members, and members absent from the stream keep their values.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private static global::com.belnera.smash.proto.LoginWeiboReq Read(global::com.belnera.smash.proto.LoginWeiboReq obj, pb::ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the input, or at the end of the current
        // sub-item when called inside StartSubItem. That return value is the only way the loop
        // exits.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:

                    // The instance is created only when a field actually arrives. NoteObject then
                    // registers it with the reader before any member is assigned.
                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboReq(); pb::ProtoReader.NoteObject(obj, source); }
                    {
                        global::System.String tmp = source.ReadString();
                        // A null result from ReadString keeps the previous value instead of
                        // clearing it.
                        if (tmp != null) obj.sn_id = tmp;
                    }
                    continue;
                case 2:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboReq(); pb::ProtoReader.NoteObject(obj, source); }
                    {
                        global::System.String tmp2 = source.ReadString();
                        if (tmp2 != null) obj.serial_number = tmp2;
                    }
                    continue;
                case 3:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboReq(); pb::ProtoReader.NoteObject(obj, source); }
                    {
                        global::System.String tmp4 = source.ReadString();
                        if (tmp4 != null) obj.user_name = tmp4;
                    }
                    continue;
                case 4:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboReq(); pb::ProtoReader.NoteObject(obj, source); }
                    {
                        global::System.String tmp6 = source.ReadString();
                        if (tmp6 != null) obj.buildName = tmp6;
                    }
                    // The flag is set whenever field 4 appears on the wire, even if the read
                    // string was null and buildName was left unchanged.
                    obj.buildNameSpecified = true;
                    continue;
                case 5:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboReq(); pb::ProtoReader.NoteObject(obj, source); }
                    {
                        global::System.String tmp8 = source.ReadString();
                        if (tmp8 != null) obj.version = tmp8;
                    }
                    obj.versionSpecified = true;
                    continue;
                // Field numbers not handled above are handed to AppendExtensionData, which keeps
                // them on the object so Write can emit them again.
                default:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboReq(); pb::ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    continue;
            }
        // With empty input the loop never runs, so this line still returns a fresh instance. The
        // method never returns null.
        if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboReq(); pb::ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Unlike the other members, user_id has no presence flag and is written unconditionally. A
    /// zero user_id still costs a header byte and a zero byte.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private static void Write(global::com.belnera.smash.proto.LoginWeiboRsp obj, pb::ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(global::com.belnera.smash.proto.LoginWeiboRsp))
        {
            pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.LoginWeiboRsp), ((object)obj).GetType());
        }

        global::System.String tmp1 = obj.sn_id;
        if (tmp1 != null)
        {
            pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, dest);
            pb::ProtoWriter.WriteString(tmp1, dest);
        }

        global::System.Int32 tmp2 = obj.user_id;
        // Variant encoding of a negative Int32 is sign-extended to 64 bits under protobuf rules.
        // For example, -1 takes ten bytes on the wire, while 300 takes two.
        pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, dest);
        pb::ProtoWriter.WriteInt32(tmp2, dest);

        global::System.String tmp3 = obj.session_id;
        if (tmp3 != null)
        {
            pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.String, dest);
            pb::ProtoWriter.WriteString(tmp3, dest);
        }

        // encryptionMethod is a value type, so only its Specified flag gates it. With the flag set
        // and a value of 0, the field is still written.
        if (obj.encryptionMethodSpecified)
        {
            global::System.Int32 tmp4 = obj.encryptionMethod;
            pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.Variant, dest);
            pb::ProtoWriter.WriteInt32(tmp4, dest);
        }
        if (obj.encryptionKeySpecified)
        {
            // The key is written as length-prefixed bytes. An empty array produces a header and a
            // zero length, and a null array produces nothing even when the flag is set.
            global::System.Byte[] tmp6 = obj.encryptionKey;
            if (tmp6 != null)
            {
                pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.String, dest);
                pb::ProtoWriter.WriteBytes(tmp6, dest);
            }

        }

        pb::ProtoWriter.AppendExtensionData(obj, dest);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private static global::com.belnera.smash.proto.LoginWeiboRsp Read(global::com.belnera.smash.proto.LoginWeiboRsp obj, pb::ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboRsp(); pb::ProtoReader.NoteObject(obj, source); }
                    {
                        global::System.String tmp = source.ReadString();
                        if (tmp != null) obj.sn_id = tmp;
                    }
                    continue;
                case 2:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboRsp(); pb::ProtoReader.NoteObject(obj, source); }
                    // Each occurrence of field 2 overwrites user_id, so if the stream repeats the
                    // field, the last value wins.
                    obj.user_id = source.ReadInt32();
                    continue;
                case 3:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboRsp(); pb::ProtoReader.NoteObject(obj, source); }
                    {
                        global::System.String tmp3 = source.ReadString();
                        if (tmp3 != null) obj.session_id = tmp3;
                    }
                    continue;
                case 4:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboRsp(); pb::ProtoReader.NoteObject(obj, source); }
                    // Any field 4 on the wire marks the method as specified, including an explicit
                    // 0.
                    obj.encryptionMethod = source.ReadInt32();
                    obj.encryptionMethodSpecified = true;
                    continue;
                case 5:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboRsp(); pb::ProtoReader.NoteObject(obj, source); }
                    {
                        // The existing key is passed to AppendBytes, which appends the incoming
                        // bytes to it. When reading into an instance that already holds a 2-byte
                        // key, a 3-byte field 5 yields a 5-byte key rather than replacing it.
                        global::System.Byte[] tmp5 = obj.encryptionKey;
                        global::System.Byte[] tmp6 = pb::ProtoReader.AppendBytes(tmp5, source);
                        if (tmp6 != null) obj.encryptionKey = tmp6;
                    }
                    obj.encryptionKeySpecified = true;
                    continue;
                default:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboRsp(); pb::ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    continue;
            }
        if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.LoginWeiboRsp(); pb::ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Both counts are written unconditionally, including zeros, because they carry no Specified
    /// flags.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private static void Write(global::com.belnera.smash.proto.ManualStatisticData obj, pb::ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(global::com.belnera.smash.proto.ManualStatisticData))
        {
            pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.ManualStatisticData), ((object)obj).GetType());
        }

        global::System.Int32 tmp1 = obj.victory_count;
        pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, dest);
        pb::ProtoWriter.WriteInt32(tmp1, dest);

        global::System.Int32 tmp2 = obj.defeated_count;
        pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, dest);
        pb::ProtoWriter.WriteInt32(tmp2, dest);

        pb::ProtoWriter.AppendExtensionData(obj, dest);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private static global::com.belnera.smash.proto.ManualStatisticData Read(global::com.belnera.smash.proto.ManualStatisticData obj, pb::ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.ManualStatisticData(); pb::ProtoReader.NoteObject(obj, source); }
                    // Repeated occurrences of a field overwrite one another. For example, field 1
                    // arriving with 3 and then 5 leaves victory_count at 5.
                    obj.victory_count = source.ReadInt32();
                    continue;
                case 2:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.ManualStatisticData(); pb::ProtoReader.NoteObject(obj, source); }
                    obj.defeated_count = source.ReadInt32();
                    continue;
                default:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.ManualStatisticData(); pb::ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    continue;
            }
        if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.ManualStatisticData(); pb::ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// head and body are each written as a length-delimited sub-message. The nested Write calls
    /// resolve by argument type to the MessageHead and MessageBody overloads of this same partial
    /// class.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private static void Write(global::com.belnera.smash.proto.Message obj, pb::ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(global::com.belnera.smash.proto.Message))
        {
            pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.Message), ((object)obj).GetType());
        }

        global::com.belnera.smash.proto.MessageHead head = obj.head;
        if (head != null)
        {
            pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, dest);
            // The token from StartSubItem must be passed to the matching EndSubItem after the
            // nested Write. EndSubItem completes the length prefix for the bytes written in
            // between, so skipping or reordering the pair corrupts the output.
            pb::SubItemToken token1 = pb::ProtoWriter.StartSubItem(head, dest);
            Write(head, dest);
            pb::ProtoWriter.EndSubItem(token1, dest);
        }

        global::com.belnera.smash.proto.MessageBody body = obj.body;
        if (body != null)
        {
            pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, dest);
            pb::SubItemToken token2 = pb::ProtoWriter.StartSubItem(body, dest);
            Write(body, dest);
            pb::ProtoWriter.EndSubItem(token2, dest);
        }

        // Extension data is written after head and body, so unknown fields read earlier go back
        // out at the end of the message.
        pb::ProtoWriter.AppendExtensionData(obj, dest);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private static global::com.belnera.smash.proto.Message Read(global::com.belnera.smash.proto.Message obj, pb::ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.Message(); pb::ProtoReader.NoteObject(obj, source); }
                    {
                        // The existing head is passed in, so a second field 1 in the stream merges
                        // into the same head object instead of replacing it.
                        global::com.belnera.smash.proto.MessageHead head = obj.head;
                        // StartSubItem limits the reader to this field's length-delimited bytes.
                        // The nested Read therefore sees ReadFieldHeader return zero at the
                        // sub-item boundary and stops there.
                        global::ProtoBuf.SubItemToken token = pb::ProtoReader.StartSubItem(source);
                        head = Read(head, source);
                        pb::ProtoReader.EndSubItem(token, source);
                        // If the nested Read returns null, the current head is kept.
                        if (head != null) obj.head = head;
                    }
                    continue;
                case 2:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.Message(); pb::ProtoReader.NoteObject(obj, source); }
                    {
                        global::com.belnera.smash.proto.MessageBody body = obj.body;
                        global::ProtoBuf.SubItemToken token2 = pb::ProtoReader.StartSubItem(source);
                        body = Read(body, source);
                        pb::ProtoReader.EndSubItem(token2, source);
                        // The body is treated the same way as the head: an existing body is merged
                        // into, and a null result leaves obj.body unchanged.
                        if (body != null) obj.body = body;
                    }
                    continue;
                default:

                    if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.Message(); pb::ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    continue;
            }
        // A Message with no fields still comes back as a new instance whose head and body are left
        // as the constructor set them.
        if ((object)obj == (object)null) { obj = new global::com.belnera.smash.proto.Message(); pb::ProtoReader.NoteObject(obj, source); }
        return obj;
    }
}

#pragma warning restore CS0612, CS0618, CS1591, CS3021
