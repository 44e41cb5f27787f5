/*
 * Converts login request and response messages to and from protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as static members of a TypeModel subclass. Each
 * Write first checks that the object is exactly the declared type. It then always emits field 1,
 * the login type, through a fixed enum-to-number table, followed by the remaining fields in
 * ascending field-number order, with optional fields guarded by their Specified flags. Each Write
 * ends by replaying stored extension data. Each Read loops over field headers until the reader
 * returns zero, creates the target object lazily and registers it with the reader, and sets each
 * property together with its flag, keeping unknown numbers as extension data. The login-type table
 * is repeated in every method and must stay identical in all copies for values to round-trip.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EldaNor : TypeModel
{
    /// <summary>
    /// Writes a LoginReq. Fields 1 and 2 depend only on their values, while fields 3 to 5 also need
    /// their Specified flags, so a non-null buildName with buildNameSpecified false is left out of
    /// the output.
    /// </summary>
    private static void Write(com.belnera.smash.proto.LoginReq obj, ProtoWriter writer)
    {
        // Exact-type check: a subclass of LoginReq is refused through ThrowUnexpectedSubtype
        // rather than written as its base, because this method handles only LoginReq's own fields.
        if (obj.GetType() != typeof (global::com.belnera.smash.proto.LoginReq))
            TypeModel.ThrowUnexpectedSubtype(typeof (global::com.belnera.smash.proto.LoginReq), obj.GetType());
        global::com.belnera.smash.proto.LoginType loginType = obj.loginType;
        // The login type is always written as field 1, even when it holds the enum's default, so
        // every LoginReq written here carries it.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Each enum member maps to an explicit wire number rather than being cast: LOGIN_COMMON
        // goes out as 1, and the other four members go out as 6, 7, 8 and 9 in the order listed.
        // The Read methods invert this exact table, so any change must be repeated in every copy.
        switch (loginType)
        {
            case global::com.belnera.smash.proto.LoginType.LOGIN_COMMON:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_APPLE:
                ProtoWriter.WriteInt32(9, writer);
                break;
            // An enum value outside the five cases, such as one cast from an arbitrary integer, is
            // reported through ThrowEnumException. By this point the header for field 1 has
            // already been written.
            default:
                ProtoWriter.ThrowEnumException(writer, (object) loginType);
                break;
        }
        string loginName = obj.loginName;
        // loginName has no Specified flag, so null alone decides whether field 2 is emitted. An
        // empty string is still written as a zero-length field.
        if (loginName != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(loginName, writer);
        }
        // Both conditions must hold: the flag marks the field as set, and the null check keeps
        // WriteString from receiving null.
        if (obj.buildNameSpecified)
        {
            string buildName = obj.buildName;
            if (buildName != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(buildName, writer);
            }
        }
        if (obj.versionSpecified)
        {
            string version = obj.version;
            if (version != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(version, writer);
            }
        }
        // A boolean cannot be null, so useSerialSuffix depends only on its flag. When the flag is
        // set, false is written explicitly as field 5.
        if (obj.useSerialSuffixSpecified)
        {
            bool useSerialSuffix = obj.useSerialSuffix;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(useSerialSuffix, writer);
        }
        // Extension data comes last, so unknown fields captured when the object was read are
        // written back after the known ones. This lets the message round-trip fields that are not
        // modelled here.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads fields into obj, or into a new LoginReq if obj is null, until ReadFieldHeader returns
    /// zero. The caller must use the returned object, since obj may have been replaced.
    /// </summary>
    private static global::com.belnera.smash.proto.LoginReq Read(global::com.belnera.smash.proto.LoginReq obj, ProtoReader reader)
    {
        // Holds the decoded enum between the switch and the assignment. It is shared by every
        // occurrence of field 1, so a later field 1 overwrites an earlier one.
        global::com.belnera.smash.proto.LoginType loginType = default(global::com.belnera.smash.proto.LoginType);
        int num;
        // Fields may arrive in any order and may repeat. Each case simply assigns, so for a
        // repeated scalar or string the last occurrence wins.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is created only when the first field arrives, and NoteObject
                    // registers it with the reader before its fields are filled. The same block
                    // repeats in every case.
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginReq loginReq = new global::com.belnera.smash.proto.LoginReq();
                        ProtoReader.NoteObject((object) loginReq, reader);
                        obj = loginReq;
                    }
                    int num1 = reader.ReadInt32();
                    // Inverse of the table in Write: wire 1 becomes LOGIN_COMMON, and 6, 7, 8 and
                    // 9 become the remaining members. A value such as 2 or 5 falls to the default
                    // case.
                    switch (num1)
                    {
                        case 1:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_COMMON;
                            break;
                        case 6:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE;
                            break;
                        case 7:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON;
                            break;
                        case 8:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU;
                            break;
                        case 9:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_APPLE;
                            break;
                        // An unlisted number is reported through ThrowEnumException together with
                        // the enum type and the raw value, instead of being stored as an undefined
                        // enum.
                        default:
                            reader.ThrowEnumException(typeof (global::com.belnera.smash.proto.LoginType), num1);
                            break;
                    }
                    obj.loginType = loginType;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginReq loginReq = new global::com.belnera.smash.proto.LoginReq();
                        ProtoReader.NoteObject((object) loginReq, reader);
                        obj = loginReq;
                    }
                    string str1 = reader.ReadString();
                    // A null result leaves loginName as it was; only a non-null string is stored,
                    // and no flag is involved.
                    if (str1 != null)
                    {
                        obj.loginName = str1;
                        continue;
                    }
                    continue;
                case 3:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginReq loginReq = new global::com.belnera.smash.proto.LoginReq();
                        ProtoReader.NoteObject((object) loginReq, reader);
                        obj = loginReq;
                    }
                    // Fields 3 and 4 set their Specified flag even when the string read is null,
                    // so presence on the wire, not the value, marks the field as set.
                    string str2 = reader.ReadString();
                    if (str2 != null)
                        obj.buildName = str2;
                    obj.buildNameSpecified = true;
                    continue;
                case 4:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginReq loginReq = new global::com.belnera.smash.proto.LoginReq();
                        ProtoReader.NoteObject((object) loginReq, reader);
                        obj = loginReq;
                    }
                    string str3 = reader.ReadString();
                    if (str3 != null)
                        obj.version = str3;
                    obj.versionSpecified = true;
                    continue;
                case 5:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginReq loginReq = new global::com.belnera.smash.proto.LoginReq();
                        ProtoReader.NoteObject((object) loginReq, reader);
                        obj = loginReq;
                    }
                    // Field 5 stores both the boolean and its flag. A LoginReq read here and
                    // passed back to the Write above therefore emits field 5 again, even when the
                    // value is false.
                    bool flag = reader.ReadBoolean();
                    obj.useSerialSuffix = flag;
                    obj.useSerialSuffixSpecified = true;
                    continue;
                // Field numbers not handled above, such as 6 or higher, are kept on obj as
                // extension data instead of being skipped. The Write method later replays them
                // through AppendExtensionData.
                default:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginReq loginReq = new global::com.belnera.smash.proto.LoginReq();
                        ProtoReader.NoteObject((object) loginReq, reader);
                        obj = loginReq;
                    }
                    reader.AppendExtensionData((IExtensible) obj);
                    continue;
            }
        }
        // An empty message has no field headers, so the loop never runs. This block still returns
        // a registered, newly constructed LoginReq rather than null.
        if (obj == null)
        {
            global::com.belnera.smash.proto.LoginReq loginReq = new global::com.belnera.smash.proto.LoginReq();
            ProtoReader.NoteObject((object) loginReq, reader);
            obj = loginReq;
        }
        return obj;
    }

    /// <summary>
    /// Writes a LoginRsp. Field 1 is handled as in LoginReq, then sessionId goes out as field 2 and
    /// userId as field 3. Seven optional fields, numbered 4 to 10, follow, each guarded by its
    /// Specified flag.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.LoginRsp obj, ProtoWriter writer)
    {
        // Same exact-type rule as the LoginReq writer: subclasses are refused.
        if (obj.GetType() != typeof (global::com.belnera.smash.proto.LoginRsp))
            TypeModel.ThrowUnexpectedSubtype(typeof (global::com.belnera.smash.proto.LoginRsp), obj.GetType());
        global::com.belnera.smash.proto.LoginType loginType = obj.loginType;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Same five-entry enum table as the other methods; the numbers must agree with the Read
        // side.
        switch (loginType)
        {
            case global::com.belnera.smash.proto.LoginType.LOGIN_COMMON:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_APPLE:
                ProtoWriter.WriteInt32(9, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, (object) loginType);
                break;
        }
        string sessionId = obj.sessionId;
        // Like loginName in LoginReq, sessionId has no flag, so only null suppresses field 2.
        if (sessionId != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(sessionId, writer);
        }
        // userId is written as field 3 unconditionally, so a value of 0 still produces a header
        // and a one-byte varint.
        int userId = obj.userId;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(userId, writer);
        // encryptionMethod is an int and depends only on its flag; with the flag set, 0 is written
        // as a field.
        if (obj.encryptionMethodSpecified)
        {
            int encryptionMethod = obj.encryptionMethod;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(encryptionMethod, writer);
        }
        // The key is written as length-prefixed bytes. An empty array still produces field 5 with
        // length 0, while null produces nothing even when the flag is set.
        if (obj.encryptionKeySpecified)
        {
            byte[] encryptionKey = obj.encryptionKey;
            if (encryptionKey != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteBytes(encryptionKey, writer);
            }
        }
        if (obj.loginNameSpecified)
        {
            string loginName = obj.loginName;
            if (loginName != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(loginName, writer);
            }
        }
        // Fields 7 and 8 are independent counters with their own flags; setting one flag does not
        // cause the other to be written.
        if (obj.continuousLoginCountSpecified)
        {
            int loginCount = obj.continuousLoginCount;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(loginCount, writer);
        }
        if (obj.cumulativeLoginCountSpecified)
        {
            int loginCount = obj.cumulativeLoginCount;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(loginCount, writer);
        }
        // Same pattern as useSerialSuffix in LoginReq: the flag alone decides, and false is
        // written when the flag is set.
        if (obj.firstLoginTodaySpecified)
        {
            bool firstLoginToday = obj.firstLoginToday;
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(firstLoginToday, writer);
        }
        // userName uses field 10, the highest number in this message, and comes after field 9 so
        // that fields leave in ascending order.
        if (obj.userNameSpecified)
        {
            string userName = obj.userName;
            if (userName != null)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteString(userName, writer);
            }
        }
        // Unknown fields captured on read are appended after field 10.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads a LoginRsp using the same loop, lazy creation and last-one-wins rules as the LoginReq
    /// reader. Field numbers outside 1 to 10 go to extension data.
    /// </summary>
    private static global::com.belnera.smash.proto.LoginRsp Read(global::com.belnera.smash.proto.LoginRsp obj, ProtoReader reader)
    {
        // Decoded login type, reused across occurrences of field 1.
        global::com.belnera.smash.proto.LoginType loginType = default(global::com.belnera.smash.proto.LoginType);
        int num1;
        while ((num1 = reader.ReadFieldHeader()) > 0)
        {
            switch (num1)
            {
                case 1:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginRsp loginRsp = new global::com.belnera.smash.proto.LoginRsp();
                        ProtoReader.NoteObject((object) loginRsp, reader);
                        obj = loginRsp;
                    }
                    int num2 = reader.ReadInt32();
                    // Same inverse table: 1 and 6 to 9 are accepted, and every other value is
                    // reported through ThrowEnumException.
                    switch (num2)
                    {
                        case 1:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_COMMON;
                            break;
                        case 6:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE;
                            break;
                        case 7:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON;
                            break;
                        case 8:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU;
                            break;
                        case 9:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_APPLE;
                            break;
                        default:
                            reader.ThrowEnumException(typeof (global::com.belnera.smash.proto.LoginType), num2);
                            break;
                    }
                    obj.loginType = loginType;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginRsp loginRsp = new global::com.belnera.smash.proto.LoginRsp();
                        ProtoReader.NoteObject((object) loginRsp, reader);
                        obj = loginRsp;
                    }
                    string str1 = reader.ReadString();
                    // sessionId has no Specified flag, so a null read leaves the previous value in
                    // place and changes nothing else.
                    if (str1 != null)
                    {
                        obj.sessionId = str1;
                        continue;
                    }
                    continue;
                case 3:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginRsp loginRsp = new global::com.belnera.smash.proto.LoginRsp();
                        ProtoReader.NoteObject((object) loginRsp, reader);
                        obj = loginRsp;
                    }
                    // userId has no flag; any varint in field 3 is stored as it is, and a later
                    // field 3 replaces it.
                    int num3 = reader.ReadInt32();
                    obj.userId = num3;
                    continue;
                case 4:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginRsp loginRsp = new global::com.belnera.smash.proto.LoginRsp();
                        ProtoReader.NoteObject((object) loginRsp, reader);
                        obj = loginRsp;
                    }
                    int num4 = reader.ReadInt32();
                    // The flag is set together with the value so that writing this object back
                    // emits field 4 again.
                    obj.encryptionMethod = num4;
                    obj.encryptionMethodSpecified = true;
                    continue;
                case 5:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginRsp loginRsp = new global::com.belnera.smash.proto.LoginRsp();
                        ProtoReader.NoteObject((object) loginRsp, reader);
                        obj = loginRsp;
                    }
                    // ProtoReader.AppendBytes receives the current encryptionKey, so existing
                    // bytes are extended rather than replaced. This happens when reading into a
                    // reused instance or when field 5 appears twice. With 16 bytes already present
                    // and 16 more read, the key becomes 32 bytes.
                    byte[] numArray = ProtoReader.AppendBytes(obj.encryptionKey, reader);
                    // Only a non-null result replaces the stored key, while the flag is set either
                    // way, so presence on the wire marks the field.
                    if (numArray != null)
                        obj.encryptionKey = numArray;
                    obj.encryptionKeySpecified = true;
                    continue;
                case 6:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginRsp loginRsp = new global::com.belnera.smash.proto.LoginRsp();
                        ProtoReader.NoteObject((object) loginRsp, reader);
                        obj = loginRsp;
                    }
                    // In LoginRsp, field 6 is loginName, whereas in LoginSmartRsp the same number
                    // carries loginID. Field numbers belong to each message and must not be copied
                    // between these methods by assumption.
                    string str2 = reader.ReadString();
                    if (str2 != null)
                        obj.loginName = str2;
                    obj.loginNameSpecified = true;
                    continue;
                case 7:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginRsp loginRsp = new global::com.belnera.smash.proto.LoginRsp();
                        ProtoReader.NoteObject((object) loginRsp, reader);
                        obj = loginRsp;
                    }
                    // Fields 7 and 8 are read independently, and each sets only its own flag.
                    int num5 = reader.ReadInt32();
                    obj.continuousLoginCount = num5;
                    obj.continuousLoginCountSpecified = true;
                    continue;
                case 8:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginRsp loginRsp = new global::com.belnera.smash.proto.LoginRsp();
                        ProtoReader.NoteObject((object) loginRsp, reader);
                        obj = loginRsp;
                    }
                    int num6 = reader.ReadInt32();
                    obj.cumulativeLoginCount = num6;
                    obj.cumulativeLoginCountSpecified = true;
                    continue;
                case 9:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginRsp loginRsp = new global::com.belnera.smash.proto.LoginRsp();
                        ProtoReader.NoteObject((object) loginRsp, reader);
                        obj = loginRsp;
                    }
                    // The boolean is stored with its flag, so false received from the wire can be
                    // told apart from an absent field by checking firstLoginTodaySpecified.
                    bool flag = reader.ReadBoolean();
                    obj.firstLoginToday = flag;
                    obj.firstLoginTodaySpecified = true;
                    continue;
                case 10:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginRsp loginRsp = new global::com.belnera.smash.proto.LoginRsp();
                        ProtoReader.NoteObject((object) loginRsp, reader);
                        obj = loginRsp;
                    }
                    // userName arrives as field 10, and it is accepted whenever it appears, not
                    // only after field 9.
                    string str3 = reader.ReadString();
                    if (str3 != null)
                        obj.userName = str3;
                    obj.userNameSpecified = true;
                    continue;
                // Any other field number is kept as extension data, to be replayed by the Write
                // method.
                default:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginRsp loginRsp = new global::com.belnera.smash.proto.LoginRsp();
                        ProtoReader.NoteObject((object) loginRsp, reader);
                        obj = loginRsp;
                    }
                    reader.AppendExtensionData((IExtensible) obj);
                    continue;
            }
        }
        // For an empty LoginRsp body, a registered new instance is returned, carrying whatever its
        // parameterless constructor set.
        if (obj == null)
        {
            global::com.belnera.smash.proto.LoginRsp loginRsp = new global::com.belnera.smash.proto.LoginRsp();
            ProtoReader.NoteObject((object) loginRsp, reader);
            obj = loginRsp;
        }
        return obj;
    }

    /// <summary>
    /// Writes a LoginSmartReq. Field 1 is always written, loginID goes out as field 2 when it is
    /// not null, and then come five optional fields, numbered 3 to 7, each needing its Specified
    /// flag.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.LoginSmartReq obj, ProtoWriter writer)
    {
        // Subclasses are refused, as in the other writers.
        if (obj.GetType() != typeof (global::com.belnera.smash.proto.LoginSmartReq))
            TypeModel.ThrowUnexpectedSubtype(typeof (global::com.belnera.smash.proto.LoginSmartReq), obj.GetType());
        global::com.belnera.smash.proto.LoginType loginType = obj.loginType;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Same enum-to-number table; keep it in step with the Read methods.
        switch (loginType)
        {
            case global::com.belnera.smash.proto.LoginType.LOGIN_COMMON:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_APPLE:
                ProtoWriter.WriteInt32(9, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, (object) loginType);
                break;
        }
        string loginId = obj.loginID;
        // loginID is gated only by null, like loginName in LoginReq.
        if (loginId != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(loginId, writer);
        }
        if (obj.buildNameSpecified)
        {
            string buildName = obj.buildName;
            if (buildName != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(buildName, writer);
            }
        }
        if (obj.versionSpecified)
        {
            string version = obj.version;
            if (version != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(version, writer);
            }
        }
        // recentLoginID is field 5, separate from loginID, and is written only when its flag is
        // set and it is not null.
        if (obj.recentLoginIDSpecified)
        {
            string recentLoginId = obj.recentLoginID;
            if (recentLoginId != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(recentLoginId, writer);
            }
        }
        if (obj.loginNameSpecified)
        {
            string loginName = obj.loginName;
            if (loginName != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(loginName, writer);
            }
        }
        // forceLoginPlatform is a boolean gated only by its flag, so false is written explicitly
        // when the flag is set.
        if (obj.forceLoginPlatformSpecified)
        {
            bool loginPlatform = obj.forceLoginPlatform;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(loginPlatform, writer);
        }
        // Replays unknown fields captured on read.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads a LoginSmartReq. Fields 1 to 7 map to the properties written above, any other number
    /// goes to extension data, and an empty message yields a new registered instance.
    /// </summary>
    private static global::com.belnera.smash.proto.LoginSmartReq Read(global::com.belnera.smash.proto.LoginSmartReq obj, ProtoReader reader)
    {
        global::com.belnera.smash.proto.LoginType loginType = default(global::com.belnera.smash.proto.LoginType);
        int num1;
        while ((num1 = reader.ReadFieldHeader()) > 0)
        {
            switch (num1)
            {
                case 1:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginSmartReq loginSmartReq = new global::com.belnera.smash.proto.LoginSmartReq();
                        ProtoReader.NoteObject((object) loginSmartReq, reader);
                        obj = loginSmartReq;
                    }
                    int num2 = reader.ReadInt32();
                    // Wire values 1 and 6 to 9 are accepted; all other values go to
                    // ThrowEnumException.
                    switch (num2)
                    {
                        case 1:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_COMMON;
                            break;
                        case 6:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE;
                            break;
                        case 7:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON;
                            break;
                        case 8:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU;
                            break;
                        case 9:
                            loginType = global::com.belnera.smash.proto.LoginType.LOGIN_APPLE;
                            break;
                        default:
                            reader.ThrowEnumException(typeof (global::com.belnera.smash.proto.LoginType), num2);
                            break;
                    }
                    obj.loginType = loginType;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginSmartReq loginSmartReq = new global::com.belnera.smash.proto.LoginSmartReq();
                        ProtoReader.NoteObject((object) loginSmartReq, reader);
                        obj = loginSmartReq;
                    }
                    string str1 = reader.ReadString();
                    // loginID has no flag, so a null read keeps the earlier value.
                    if (str1 != null)
                    {
                        obj.loginID = str1;
                        continue;
                    }
                    continue;
                case 3:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginSmartReq loginSmartReq = new global::com.belnera.smash.proto.LoginSmartReq();
                        ProtoReader.NoteObject((object) loginSmartReq, reader);
                        obj = loginSmartReq;
                    }
                    string str2 = reader.ReadString();
                    if (str2 != null)
                        obj.buildName = str2;
                    obj.buildNameSpecified = true;
                    continue;
                case 4:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginSmartReq loginSmartReq = new global::com.belnera.smash.proto.LoginSmartReq();
                        ProtoReader.NoteObject((object) loginSmartReq, reader);
                        obj = loginSmartReq;
                    }
                    string str3 = reader.ReadString();
                    if (str3 != null)
                        obj.version = str3;
                    obj.versionSpecified = true;
                    continue;
                case 5:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginSmartReq loginSmartReq = new global::com.belnera.smash.proto.LoginSmartReq();
                        ProtoReader.NoteObject((object) loginSmartReq, reader);
                        obj = loginSmartReq;
                    }
                    // Like fields 3 and 4, field 5 sets recentLoginIDSpecified even when the value
                    // read is null.
                    string str4 = reader.ReadString();
                    if (str4 != null)
                        obj.recentLoginID = str4;
                    obj.recentLoginIDSpecified = true;
                    continue;
                case 6:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginSmartReq loginSmartReq = new global::com.belnera.smash.proto.LoginSmartReq();
                        ProtoReader.NoteObject((object) loginSmartReq, reader);
                        obj = loginSmartReq;
                    }
                    string str5 = reader.ReadString();
                    if (str5 != null)
                        obj.loginName = str5;
                    obj.loginNameSpecified = true;
                    continue;
                case 7:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginSmartReq loginSmartReq = new global::com.belnera.smash.proto.LoginSmartReq();
                        ProtoReader.NoteObject((object) loginSmartReq, reader);
                        obj = loginSmartReq;
                    }
                    // Stores the boolean and its flag together so that the Write method emits
                    // field 7 again.
                    bool flag = reader.ReadBoolean();
                    obj.forceLoginPlatform = flag;
                    obj.forceLoginPlatformSpecified = true;
                    continue;
                // Unhandled numbers, for example 8, are kept as extension data.
                default:
                    if (obj == null)
                    {
                        global::com.belnera.smash.proto.LoginSmartReq loginSmartReq = new global::com.belnera.smash.proto.LoginSmartReq();
                        ProtoReader.NoteObject((object) loginSmartReq, reader);
                        obj = loginSmartReq;
                    }
                    reader.AppendExtensionData((IExtensible) obj);
                    continue;
            }
        }
        // Empty-message case: returns a registered new instance instead of null.
        if (obj == null)
        {
            global::com.belnera.smash.proto.LoginSmartReq loginSmartReq = new global::com.belnera.smash.proto.LoginSmartReq();
            ProtoReader.NoteObject((object) loginSmartReq, reader);
            obj = loginSmartReq;
        }
        return obj;
    }

    /// <summary>
    /// Writes a LoginSmartRsp. Fields 1 to 5 match LoginRsp, but loginID is placed at field 6 and
    /// userName at field 10, and numbers 7 to 9 are never written by this method.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.LoginSmartRsp obj, ProtoWriter writer)
    {
        // Subclasses are refused, as in the other writers.
        if (obj.GetType() != typeof (global::com.belnera.smash.proto.LoginSmartRsp))
            TypeModel.ThrowUnexpectedSubtype(typeof (global::com.belnera.smash.proto.LoginSmartRsp), obj.GetType());
        global::com.belnera.smash.proto.LoginType loginType = obj.loginType;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Same five-entry enum table as everywhere else.
        switch (loginType)
        {
            case global::com.belnera.smash.proto.LoginType.LOGIN_COMMON:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case global::com.belnera.smash.proto.LoginType.LOGIN_APPLE:
                ProtoWriter.WriteInt32(9, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, (object) loginType);
                break;
        }
        string sessionId = obj.sessionId;
        if (sessionId != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(sessionId, writer);
        }
        // userId is always written as field 3, including 0.
        int userId = obj.userId;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(userId, writer);
        if (obj.encryptionMethodSpecified)
        {
            int encryptionMethod = obj.encryptionMethod;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(encryptionMethod, writer);
        }
        // A null key is skipped even when the flag is set, while an empty array produces a
        // zero-length field 5.
        if (obj.encryptionKeySpecified)
        {
            byte[] encryptionKey = obj.encryptionKey;
            if (encryptionKey != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteBytes(encryptionKey, writer);
            }
        }
        // Here loginID is optional and gated by its flag, unlike in LoginSmartReq, where it has no
        // flag.
        if (obj.loginIDSpecified)
        {
            string loginId = obj.loginID;
            if (loginId != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(loginId, writer);
            }
        }
        // Field 10 follows field 6 directly, which keeps the ascending order used by the other
        // writers.
        if (obj.userNameSpecified)
        {
            string userName = obj.userName;
            if (userName != null)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteString(userName, writer);
            }
        }
        // Extension data is appended last, after field 10.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
}
