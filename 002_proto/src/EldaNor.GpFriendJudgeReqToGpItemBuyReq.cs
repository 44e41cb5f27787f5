/*
 * Reads and writes a group of friend-check, game-message, guardian-keeper and item-purchase
 * messages in protobuf wire format, using paired static Write and Read overloads on a TypeModel
 * subclass. Each Write rejects any runtime type other than the exact message type, emits known
 * fields in ascending field-number order as a header followed by a value, skips optional fields
 * whose Specified flag is false, and ends by replaying stored unknown fields. Each Read loops over
 * field headers until the reader reports the end, creates the target object only when it first
 * needs it, and moves unknown fields into extension data so a later Write sends them again. Nested
 * messages are framed by StartSubItem/EndSubItem token pairs, and message-list fields recurse into
 * the overload for the element type.
 */
using System;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class EldaNor : TypeModel
{
    #region Read/Write methods
    /// <summary>
    /// Writes up to three fields: each sn_number string as field 1, then socialType as field 2 and
    /// platformType as field 3, each only when its Specified flag is set. Field order on the wire
    /// follows the order of the blocks below, not the order of properties on the object.
    /// </summary>
    static void Write(com.belnera.smash.proto.GpFriendJudgeReq instance, ProtoBuf.ProtoWriter writer)
    {
        // Types are compared by reference, so a subclass is rejected just like an unrelated type,
        // before any byte is written.
        if((object)instance.GetType() != (object)typeof(com.belnera.smash.proto.GpFriendJudgeReq))
        {
            ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpFriendJudgeReq), instance.GetType());
        }
        {
            // Repeated strings use one header per element rather than one packed block: ["a","b"]
            // gives 0A 01 61 0A 01 62. A null list and an empty list both write nothing, so a
            // reader cannot tell them apart.
            List<string> list = instance.sn_number;
            if(null != list)
            {
                foreach (string value in list)
                {
                    // The tag byte is (field << 3) | wire type, so field 1 with WireType.String is
                    // (1 << 3) | 2 = 0x0A, followed by a length prefix and the UTF-8 bytes.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(value, writer);
                }
            }
        }
        // A socialType assigned without setting socialTypeSpecified is not sent at all, and the
        // receiving side sees the field as absent.
        if(instance.socialTypeSpecified)
        {
            com.belnera.smash.proto.SocialNetworkType value = instance.socialType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // Only the values 1 to 4 are accepted. An enum left at its default of 0 while the flag
            // is true falls to the default case and throws. The field header has already been
            // written at that point, so the writer holds a partial field.
            switch(value)
            {
                case (com.belnera.smash.proto.SocialNetworkType)(1):
                    ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                    break;
                case (com.belnera.smash.proto.SocialNetworkType)(2):
                    ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                    break;
                case (com.belnera.smash.proto.SocialNetworkType)(3):
                    ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                    break;
                case (com.belnera.smash.proto.SocialNetworkType)(4):
                    ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        // Field 3 follows the same rules as field 2; its tag byte is (3 << 3) | 0 = 0x18, so
        // platform value 2 is written as 18 02.
        if(instance.platformTypeSpecified)
        {
            com.belnera.smash.proto.PlatformType value = instance.platformType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            switch(value)
            {
                case (com.belnera.smash.proto.PlatformType)(1):
                    ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                    break;
                case (com.belnera.smash.proto.PlatformType)(2):
                    ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                    break;
                case (com.belnera.smash.proto.PlatformType)(3):
                    ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                    break;
                case (com.belnera.smash.proto.PlatformType)(4):
                    ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        // Fields that Read could not match to a known number are written back here, after all
        // known fields, so an unchanged message round-trips with them intact.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Fills the given instance or, when it is null, a new one, and returns it; with an existing
    /// instance, the fields read overwrite or extend what is already there. A stream with no fields
    /// still returns a non-null empty object.
    /// </summary>
    static com.belnera.smash.proto.GpFriendJudgeReq Read(com.belnera.smash.proto.GpFriendJudgeReq instance, ProtoBuf.ProtoReader reader)
    {
        // These locals carry the decoded enum from the inner switch to the assignment. Because
        // they are declared outside the loop, a second occurrence of the field simply replaces the
        // value.
        com.belnera.smash.proto.SocialNetworkType socialNetworkType = default(com.belnera.smash.proto.SocialNetworkType);
        com.belnera.smash.proto.PlatformType platformType = default(com.belnera.smash.proto.PlatformType);
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which
        // ends the loop. Every case ends with continue so control always goes back for the next
        // header.
        while((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    // The object is created only when a field arrives, and NoteObject registers it
                    // with the reader. The same pair of steps repeats in every case and after the
                    // loop, so whichever branch runs first creates the object.
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpFriendJudgeReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    List<string> list = instance.sn_number;
                    if(list == null)
                        list = new List<string>();
                    // The current field number is kept so that TryReadFieldHeader consumes the
                    // next header only if it repeats this field. Three back-to-back field-1
                    // strings are therefore read in one pass of this case with three ReadString
                    // calls; the next different header returns control to the outer loop.
                    int field = reader.FieldNumber;
                    do
                        list.Add(reader.ReadString());
                    while (reader.TryReadFieldHeader(field));
                    continue;
                case 2:
                {
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpFriendJudgeReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // The varint is decoded as an int and then checked against the four known
                    // values. A 5 from a sender with a larger enum throws here; it does not go to
                    // extension data.
                    int enumValue = reader.ReadInt32();
                    switch(enumValue)
                    {
                        case (int)1:
                            socialNetworkType = (com.belnera.smash.proto.SocialNetworkType)1;
                            break;
                        case (int)2:
                            socialNetworkType = (com.belnera.smash.proto.SocialNetworkType)2;
                            break;
                        case (int)3:
                            socialNetworkType = (com.belnera.smash.proto.SocialNetworkType)3;
                            break;
                        case (int)4:
                            socialNetworkType = (com.belnera.smash.proto.SocialNetworkType)4;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(com.belnera.smash.proto.SocialNetworkType), enumValue);
                            break;
                    }
                    // Setting the value and its flag together means that a Write after this Read
                    // sends field 2 again. If field 2 occurs twice, the last occurrence wins.
                    instance.socialType = socialNetworkType;
                    instance.socialTypeSpecified = true;
                    continue;
                }
                case 3:
                {
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpFriendJudgeReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    int enumValue = reader.ReadInt32();
                    switch(enumValue)
                    {
                        case (int)1:
                            platformType = (com.belnera.smash.proto.PlatformType)1;
                            break;
                        case (int)2:
                            platformType = (com.belnera.smash.proto.PlatformType)2;
                            break;
                        case (int)3:
                            platformType = (com.belnera.smash.proto.PlatformType)3;
                            break;
                        case (int)4:
                            platformType = (com.belnera.smash.proto.PlatformType)4;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(com.belnera.smash.proto.PlatformType), enumValue);
                            break;
                    }
                    instance.platformType = platformType;
                    instance.platformTypeSpecified = true;
                    continue;
                }
                // An unknown field number, such as 7, is copied raw into the instance's extension
                // data instead of being discarded, so Write can emit it again later.
                default:
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpFriendJudgeReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        // This covers input with zero fields: the loop body never ran, so the object is created
        // here to keep the return value non-null.
        if(instance == null)
        {
            instance = new com.belnera.smash.proto.GpFriendJudgeReq();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Same layout as the request, except that field 1 holds nested FriendItem messages instead of
    /// strings. Fields 2 and 3 use the same Specified-flag and 1-to-4 enum rules.
    /// </summary>
    static void Write(com.belnera.smash.proto.GpFriendJudgeRsp instance, ProtoBuf.ProtoWriter writer)
    {
        if((object)instance.GetType() != (object)typeof(com.belnera.smash.proto.GpFriendJudgeRsp))
        {
            ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpFriendJudgeRsp), instance.GetType());
        }
        {
            List<com.belnera.smash.proto.FriendItem> list = instance.friends;
            if(null != list)
            {
                foreach (com.belnera.smash.proto.FriendItem value in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // Each FriendItem gets its own 0x0A header and its own length prefix. The
                    // token from StartSubItem must reach the matching EndSubItem, which closes the
                    // element and records its length, before the next element starts.
                    var __token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    // Overload resolution on the static type selects the FriendItem Write, which
                    // writes only the element's own fields inside the frame opened above.
                    Write(value, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(__token, writer);
                }
            }
        }
        if(instance.socialTypeSpecified)
        {
            com.belnera.smash.proto.SocialNetworkType value = instance.socialType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            switch(value)
            {
                case (com.belnera.smash.proto.SocialNetworkType)(1):
                    ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                    break;
                case (com.belnera.smash.proto.SocialNetworkType)(2):
                    ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                    break;
                case (com.belnera.smash.proto.SocialNetworkType)(3):
                    ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                    break;
                case (com.belnera.smash.proto.SocialNetworkType)(4):
                    ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        if(instance.platformTypeSpecified)
        {
            com.belnera.smash.proto.PlatformType value = instance.platformType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            switch(value)
            {
                case (com.belnera.smash.proto.PlatformType)(1):
                    ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                    break;
                case (com.belnera.smash.proto.PlatformType)(2):
                    ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                    break;
                case (com.belnera.smash.proto.PlatformType)(3):
                    ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                    break;
                case (com.belnera.smash.proto.PlatformType)(4):
                    ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Mirrors the request reader. For field 1, each nested FriendItem is decoded by its own Read
    /// overload inside a sub-item window.
    /// </summary>
    static com.belnera.smash.proto.GpFriendJudgeRsp Read(com.belnera.smash.proto.GpFriendJudgeRsp instance, ProtoBuf.ProtoReader reader)
    {
        com.belnera.smash.proto.SocialNetworkType socialNetworkType = default(com.belnera.smash.proto.SocialNetworkType);
        com.belnera.smash.proto.PlatformType platformType = default(com.belnera.smash.proto.PlatformType);
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpFriendJudgeRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    List<com.belnera.smash.proto.FriendItem> list = instance.friends;
                    if(list == null)
                        list = new List<com.belnera.smash.proto.FriendItem>();
                    int field = reader.FieldNumber;
                    do
                    {
                        List<com.belnera.smash.proto.FriendItem> _l = list;
						// StartSubItem limits the reader to this element's length, so the inner
						// Read's header loop stops at the element's end rather than consuming the
						// rest of the response.
						var __token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Passing null makes the FriendItem overload create a new element on every
						// iteration, so no two list entries share an object.
						com.belnera.smash.proto.FriendItem value = Read((com.belnera.smash.proto.FriendItem)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(__token, reader);
						_l.Add(value);
                    }
                    while (reader.TryReadFieldHeader(field));
                    continue;
                case 2:
                {
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpFriendJudgeRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    int enumValue = reader.ReadInt32();
                    switch(enumValue)
                    {
                        case (int)1:
                            socialNetworkType = (com.belnera.smash.proto.SocialNetworkType)1;
                            break;
                        case (int)2:
                            socialNetworkType = (com.belnera.smash.proto.SocialNetworkType)2;
                            break;
                        case (int)3:
                            socialNetworkType = (com.belnera.smash.proto.SocialNetworkType)3;
                            break;
                        case (int)4:
                            socialNetworkType = (com.belnera.smash.proto.SocialNetworkType)4;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(com.belnera.smash.proto.SocialNetworkType), enumValue);
                            break;
                    }
                    instance.socialType = socialNetworkType;
                    instance.socialTypeSpecified = true;
                    continue;
                }
                case 3:
                {
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpFriendJudgeRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    int enumValue = reader.ReadInt32();
                    switch(enumValue)
                    {
                        case (int)1:
                            platformType = (com.belnera.smash.proto.PlatformType)1;
                            break;
                        case (int)2:
                            platformType = (com.belnera.smash.proto.PlatformType)2;
                            break;
                        case (int)3:
                            platformType = (com.belnera.smash.proto.PlatformType)3;
                            break;
                        case (int)4:
                            platformType = (com.belnera.smash.proto.PlatformType)4;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(com.belnera.smash.proto.PlatformType), enumValue);
                            break;
                    }
                    instance.platformType = platformType;
                    instance.platformTypeSpecified = true;
                    continue;
                }
                default:
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpFriendJudgeRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            instance = new com.belnera.smash.proto.GpFriendJudgeRsp();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes a single repeated field: every GameMessage goes out as its own length-delimited field
    /// 1, in list order, followed by any stored unknown fields.
    /// </summary>
    static void Write(com.belnera.smash.proto.GpGameMessageRsp instance, ProtoBuf.ProtoWriter writer)
    {
        if((object)instance.GetType() != (object)typeof(com.belnera.smash.proto.GpGameMessageRsp))
        {
            ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpGameMessageRsp), instance.GetType());
        }
        {
            List<com.belnera.smash.proto.GameMessage> list = instance.game_messages;
            if(null != list)
            {
                foreach (com.belnera.smash.proto.GameMessage value in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var __token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    Write(value, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(__token, writer);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Only field 1 is known. Every run of consecutive field-1 entries is decoded element by
    /// element, and all other field numbers go to extension data.
    /// </summary>
    static com.belnera.smash.proto.GpGameMessageRsp Read(com.belnera.smash.proto.GpGameMessageRsp instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpGameMessageRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    List<com.belnera.smash.proto.GameMessage> list = instance.game_messages;
                    if(list == null)
                        list = new List<com.belnera.smash.proto.GameMessage>();
                    int field = reader.FieldNumber;
                    do
                    {
                        List<com.belnera.smash.proto.GameMessage> _l = list;
						// Opening the sub-item before the inner Read and closing it after keeps
						// the reader aligned: EndSubItem checks that the element's bytes were
						// fully consumed before the next header is read.
						var __token = ProtoBuf.ProtoReader.StartSubItem(reader);
						com.belnera.smash.proto.GameMessage value = Read((com.belnera.smash.proto.GameMessage)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(__token, reader);
						_l.Add(value);
                    }
                    while (reader.TryReadFieldHeader(field));
                    continue;
                default:
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpGameMessageRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            instance = new com.belnera.smash.proto.GpGameMessageRsp();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// character_id has no Specified flag, so it is always written, even when it is 0: a value of
    /// 12 becomes 08 0C, and 0 becomes 08 00.
    /// </summary>
    static void Write(com.belnera.smash.proto.GpGuardianKeeperReq instance, ProtoBuf.ProtoWriter writer)
    {
        if((object)instance.GetType() != (object)typeof(com.belnera.smash.proto.GpGuardianKeeperReq))
        {
            ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpGuardianKeeperReq), instance.GetType());
        }
        {
            int value = instance.character_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // WriteInt32 uses a plain varint, so a negative id is sign-extended and takes ten
            // bytes instead of one.
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    static com.belnera.smash.proto.GpGuardianKeeperReq Read(com.belnera.smash.proto.GpGuardianKeeperReq instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpGuardianKeeperReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // If field 1 appears more than once, each read overwrites the last, so the
                    // final value in the stream is kept.
                    instance.character_id = reader.ReadInt32();
                    continue;
                default:
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpGuardianKeeperReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            instance = new com.belnera.smash.proto.GpGuardianKeeperReq();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes two independent repeated fields, characters as field 1 and prices as field 2. No step
    /// here links the lengths of the two lists or pairs their entries.
    /// </summary>
    static void Write(com.belnera.smash.proto.GpGuardianKeeperRsp instance, ProtoBuf.ProtoWriter writer)
    {
        if((object)instance.GetType() != (object)typeof(com.belnera.smash.proto.GpGuardianKeeperRsp))
        {
            ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpGuardianKeeperRsp), instance.GetType());
        }
        {
            List<com.belnera.smash.proto.CharacterDesc> list = instance.characters;
            if(null != list)
            {
                foreach (com.belnera.smash.proto.CharacterDesc value in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var __token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                    Write(value, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(__token, writer);
                }
            }
        }
        {
            // Prices are written unpacked, with one header per entry: [5, 300] becomes 10 05 10 AC
            // 02, because 300 encodes as the varint AC 02.
            List<int> list = instance.prices;
            if(null != list)
            {
                foreach (int value in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(value, writer);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Field 2 is accepted in either the packed or the unpacked form, so lists written by either
    /// style of encoder decode to the same values.
    /// </summary>
    static com.belnera.smash.proto.GpGuardianKeeperRsp Read(com.belnera.smash.proto.GpGuardianKeeperRsp instance, ProtoBuf.ProtoReader reader)
    {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpGuardianKeeperRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    List<com.belnera.smash.proto.CharacterDesc> list = instance.characters;
                    if(list == null)
                        list = new List<com.belnera.smash.proto.CharacterDesc>();
                    // As in the other list readers, each element is framed and decoded separately;
                    // consecutive field-1 headers are consumed without leaving this case.
                    int field = reader.FieldNumber;
                    do
                    {
                        List<com.belnera.smash.proto.CharacterDesc> _l = list;
						var __token = ProtoBuf.ProtoReader.StartSubItem(reader);
						com.belnera.smash.proto.CharacterDesc value = Read((com.belnera.smash.proto.CharacterDesc)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(__token, reader);
						_l.Add(value);
                    }
                    while (reader.TryReadFieldHeader(field));
                    continue;
                }
                case 2:
                {
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpGuardianKeeperRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    List<int> list = instance.prices;
                    if(list == null)
                        list = new List<int>();
                    // A length-delimited header on field 2 means a packed block. The same [5, 300]
                    // arrives as 12 03 05 AC 02: tag 0x12 is (2 << 3) | 2, and the block is 3
                    // bytes long.
                    if(reader.WireType == ProtoBuf.WireType.String)
                    {
						var __token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// HasSubValue stays true while bytes remain inside the packed block's
						// length, so the loop reads exactly the varints it holds, here 5 and then
						// 300.
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
							list.Add(reader.ReadInt32());
						ProtoBuf.ProtoReader.EndSubItem(__token, reader);
                    }
                    else
                    {
                        // Otherwise each price carries its own varint header, and runs of them are
                        // gathered the same way as the repeated strings of the friend request.
                        int field = reader.FieldNumber;
                        do
                            list.Add(reader.ReadInt32());
                        while (reader.TryReadFieldHeader(field));
                    }
                    continue;
                }
                default:
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpGuardianKeeperRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            instance = new com.belnera.smash.proto.GpGuardianKeeperRsp();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes tid, count and resType unconditionally as fields 1 to 3, then character_id as field 4
    /// only when character_idSpecified is set.
    /// </summary>
    static void Write(com.belnera.smash.proto.GpItemBuyReq instance, ProtoBuf.ProtoWriter writer)
    {
        if((object)instance.GetType() != (object)typeof(com.belnera.smash.proto.GpItemBuyReq))
        {
            ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.GpItemBuyReq), instance.GetType());
        }
        {
            // tid and count are sent even when they are zero, so the wire always carries them: tid
            // 7 with count 1 gives 08 07 10 01.
            int value = instance.tid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = instance.count;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            com.belnera.smash.proto.ResourceType value = instance.resType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            // ResourceType accepts 0 to 3, so unlike the social and platform enums the default
            // value 0 is valid here. A value of 4 or higher throws after the field header has been
            // written.
            switch(value)
            {
                case (com.belnera.smash.proto.ResourceType)(0):
                    ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                    break;
                case (com.belnera.smash.proto.ResourceType)(1):
                    ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                    break;
                case (com.belnera.smash.proto.ResourceType)(2):
                    ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                    break;
                case (com.belnera.smash.proto.ResourceType)(3):
                    ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        // character_id is optional: when the flag is false, field 4 is omitted and the receiver
        // sees no character.
        if(instance.character_idSpecified)
        {
            int value = instance.character_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the four known fields in any order. Only character_id records whether it was present;
    /// tid, count and resType keep their prior values when absent.
    /// </summary>
    static com.belnera.smash.proto.GpItemBuyReq Read(com.belnera.smash.proto.GpItemBuyReq instance, ProtoBuf.ProtoReader reader)
    {
        com.belnera.smash.proto.ResourceType resourceType = default(com.belnera.smash.proto.ResourceType);
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpItemBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    instance.tid = reader.ReadInt32();
                    continue;
                case 2:
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpItemBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    instance.count = reader.ReadInt32();
                    continue;
                case 3:
                {
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpItemBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // Values outside 0 to 3 throw, so a resource type the switch does not list
                    // cannot be stored.
                    int enumValue = reader.ReadInt32();
                    switch(enumValue)
                    {
                        case (int)0:
                            resourceType = (com.belnera.smash.proto.ResourceType)0;
                            break;
                        case (int)1:
                            resourceType = (com.belnera.smash.proto.ResourceType)1;
                            break;
                        case (int)2:
                            resourceType = (com.belnera.smash.proto.ResourceType)2;
                            break;
                        case (int)3:
                            resourceType = (com.belnera.smash.proto.ResourceType)3;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(com.belnera.smash.proto.ResourceType), enumValue);
                            break;
                    }
                    // resType has no presence flag, so a message without field 3 leaves resType at
                    // whatever value the instance already had.
                    instance.resType = resourceType;
                    continue;
                }
                case 4:
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpItemBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // Setting character_idSpecified with the value lets a later Write include
                    // field 4 again. A message that never carries field 4 leaves the flag
                    // untouched.
                    instance.character_id = reader.ReadInt32();
                    instance.character_idSpecified = true;
                    continue;
                default:
                    if(instance == null)
                    {
                        instance = new com.belnera.smash.proto.GpItemBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData(instance);
                    continue;
            }
        }
        // An empty purchase request still produces an object, with tid, count and resType at the
        // values the new instance starts with.
        if(instance == null)
        {
            instance = new com.belnera.smash.proto.GpItemBuyReq();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
    #endregion
}
