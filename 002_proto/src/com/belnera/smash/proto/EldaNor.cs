/*
 * Static protobuf-net serializers for a group of login and social-binding messages: each message
 * type has a Write that emits its members as numbered protobuf fields to a ProtoWriter, and a Read
 * that fills an instance from a ProtoReader. Every Read loops on ReadFieldHeader until it returns
 * 0 and dispatches on the field number. It creates the instance lazily on the first field, or
 * merges into one the caller passed, and registers a new instance with NoteObject. Unlisted field
 * numbers are kept as extension data, and each message Write re-emits that data after its known
 * fields, so unknown fields survive a read-then-write round trip. Enum members pass through
 * explicit switches in both directions, so a value outside the listed members throws instead of
 * being written or stored.
 */
using com.belnera.smash.proto;
    using ProtoBuf.Meta;

    public sealed partial class EldaNor : TypeModel
    {
        /// <summary>
        /// Fills the passed LoginSmartRsp, merging into it when it is non-null, or builds a new
        /// one. Known fields are 1 to 6 and 10; numbers 7 to 9 and any others go to extension data.
        /// Only fields 4, 5, 6 and 10 set a Specified flag, so only for those can a caller later
        /// tell that the field actually arrived. Fields 1 to 3 just overwrite their member and
        /// leave no trace when absent.
        /// </summary>
        private static global::com.belnera.smash.proto.LoginSmartRsp Read(global::com.belnera.smash.proto.LoginSmartRsp instance, global::ProtoBuf.ProtoReader source)
        {
            // Carries the decoded enum from the inner switch to the assignment below. It starts at
            // the enum default, but every path that reaches the assignment has first set it from
            // one of the listed wire values.
            global::com.belnera.smash.proto.LoginType loginType_list2 = default (global::com.belnera.smash.proto.LoginType);
            int num;
            // ReadFieldHeader yields the next field number and returns 0 at the end of the
            // message, which ends the loop. A field that appears twice is handled twice, so for
            // scalar members the last occurrence wins.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int num1;
                switch (num)
                {
                    case 1:
                        {
                            // Every case repeats this lazy creation so that an instance supplied
                            // by the caller is updated in place and never replaced. NoteObject
                            // registers a freshly created object with the reader right after
                            // construction, before any member is read, as protobuf-net's reference
                            // tracking expects.
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSmartRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            num1 = source.ReadInt32();
                            // Maps wire values to LoginType: 1 becomes LOGIN_COMMON, and 6, 7, 8
                            // and 9 become LOGIN_GOOGLE, LOGIN_AMAZON, LOGIN_NIBIRU and
                            // LOGIN_APPLE in that order. Values such as 0 or 2 to 5 have no case,
                            // fall to default and throw, so a message whose field 1 holds 3 fails
                            // the whole read instead of storing an unnamed enum value.
                            switch (num1)
                            {
                                case 1:
                                    loginType_list2 = global::com.belnera.smash.proto.LoginType.LOGIN_COMMON;
                                    break;
                                case 6:
                                    loginType_list2 = global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE;
                                    break;
                                case 7:
                                    loginType_list2 = global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON;
                                    break;
                                case 8:
                                    loginType_list2 = global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU;
                                    break;
                                case 9:
                                    loginType_list2 = global::com.belnera.smash.proto.LoginType.LOGIN_APPLE;
                                    break;
                                default:
                                    source.ThrowEnumException(typeof (global::com.belnera.smash.proto.LoginType), num1);
                                    break;
                            }
                            // Reached only after one of the listed values matched, because
                            // ThrowEnumException throws instead of returning.
                            instance.loginType = loginType_list2;
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSmartRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string sessionId_val2 = source.ReadString();
                            // A null result is ignored, so the current sessionId is kept. There is
                            // no Specified flag for this field, so an absent sessionId leaves
                            // whatever the instance already held.
                            if (sessionId_val2 != null)
                            {
                                instance.sessionId = sessionId_val2;
                            }
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSmartRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            num1 = source.ReadInt32();
                            // userId is stored as read. A negative number sent as a ten-byte
                            // sign-extended varint reads back as the same int32, for example -1
                            // stays -1.
                            instance.userId = num1;
                            continue;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSmartRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            num1 = source.ReadInt32();
                            instance.encryptionMethod = num1;
                            // The flag is set whenever field 4 arrives, so an encryptionMethod of
                            // 0 that was actually sent can be told apart from one that never came.
                            instance.encryptionMethodSpecified = true;
                            continue;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSmartRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // The current encryptionKey is handed to AppendBytes, which appends
                            // the field's bytes to an existing array. Two occurrences of field 5
                            // carrying 4 and then 3 bytes therefore leave a 7-byte key, while a
                            // new instance simply receives the bytes of the first occurrence.
                            byte[] encryptionKey_val5 = global::ProtoBuf.ProtoReader.AppendBytes(instance.encryptionKey, source);
                            if (encryptionKey_val5 != null)
                            {
                                instance.encryptionKey = encryptionKey_val5;
                            }
                            // Set after the null guard, so the flag records that field 5 arrived
                            // even if the assignment above was skipped.
                            instance.encryptionKeySpecified = true;
                            continue;
                        }
                    case 6:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSmartRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string loginID_val6 = source.ReadString();
                            if (loginID_val6 != null)
                            {
                                instance.loginID = loginID_val6;
                            }
                            // As with fields 4 and 5, loginIDSpecified marks that field 6 was
                            // present, independent of the string's content; an empty string still
                            // sets it.
                            instance.loginIDSpecified = true;
                            continue;
                        }
                    // Field 10 is length-delimited, so its key byte on the wire is 82: the field
                    // number 10 shifted left by three bits, plus wire type 2.
                    case 10:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSmartRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string userName_val10 = source.ReadString();
                            if (userName_val10 != null)
                            {
                                instance.userName = userName_val10;
                            }
                            // userNameSpecified is the only record that field 10 arrived; an
                            // instance read from a message without it keeps its flag and name
                            // unchanged.
                            instance.userNameSpecified = true;
                            continue;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSmartRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Any unlisted field number, including 7 to 9 for this message, is
                            // stored in the instance's extension data instead of being discarded,
                            // so it can be written back unchanged later.
                            source.AppendExtensionData(instance);
                            continue;
                        }
                }
            }
            // An empty input with no fields still yields a new, registered instance and never
            // null. A caller-supplied instance is returned as it was passed, with the read fields
            // merged into it.
            if (instance == null)
            {
                instance = new global::com.belnera.smash.proto.LoginSmartRsp();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            
            return instance;
        }
        
        /// <summary>
        /// Encodes socialType as field 1 and snId as field 2, then any stored extension fields.
        /// instance must not be null, because GetType is called on it before anything else.
        /// </summary>
        private static void Write(global::com.belnera.smash.proto.LoginSocialBindingReq instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A derived type could carry members this writer
            // never emits, so ThrowUnexpectedSubtype stops serialization instead of silently
            // dropping them.
            if (((object) (instance.GetType())) != typeof (global::com.belnera.smash.proto.LoginSocialBindingReq))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::com.belnera.smash.proto.LoginSocialBindingReq), instance.GetType());
            }
        
            global::com.belnera.smash.proto.SocialNetworkType val = instance.socialType;
            // Field 1 is written unconditionally, even when socialType holds its default, so the
            // key byte 8 (field 1, varint wire type 0) starts every encoded request.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Each listed member is written as its underlying int. Any other value, such as one
            // made by casting an arbitrary int to SocialNetworkType, goes to ThrowEnumException.
            switch (val)
            {
                case global::com.belnera.smash.proto.SocialNetworkType.QQ:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (global::com.belnera.smash.proto.SocialNetworkType.QQ)), dest);
                    break;
                case global::com.belnera.smash.proto.SocialNetworkType.WEIBO:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (global::com.belnera.smash.proto.SocialNetworkType.WEIBO)), dest);
                    break;
                case global::com.belnera.smash.proto.SocialNetworkType.FACEBOOK:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (global::com.belnera.smash.proto.SocialNetworkType.FACEBOOK)), dest);
                    break;
                case global::com.belnera.smash.proto.SocialNetworkType.TWITTER:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (global::com.belnera.smash.proto.SocialNetworkType.TWITTER)), dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
            
            string val2 = instance.snId;
            // A null snId writes nothing for field 2, while an empty string still writes the key
            // 18 and a zero length byte.
            if (val2 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
            
            // Re-emits the fields kept by AppendExtensionData during a Read, after all known
            // fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Decodes a LoginSocialBindingReq: field 1 becomes socialType through the enum switch,
        /// field 2 becomes snId, and any other number is kept as extension data. Neither known
        /// field has a Specified flag, so a field that is absent leaves the member as the instance
        /// already had it.
        /// </summary>
        private static global::com.belnera.smash.proto.LoginSocialBindingReq Read(global::com.belnera.smash.proto.LoginSocialBindingReq instance, global::ProtoBuf.ProtoReader source)
        {
            global::com.belnera.smash.proto.SocialNetworkType socialType_list6 = default (global::com.belnera.smash.proto.SocialNetworkType);
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int num1;
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSocialBindingReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            num1 = source.ReadInt32();
                            // Wire values 1 to 4 map to QQ, WEIBO, FACEBOOK and TWITTER. For
                            // example, the bytes 8 then 3 yield FACEBOOK, while 0 or 5 throws and
                            // aborts the read.
                            switch (num1)
                            {
                                case 1:
                                    socialType_list6 = global::com.belnera.smash.proto.SocialNetworkType.QQ;
                                    break;
                                case 2:
                                    socialType_list6 = global::com.belnera.smash.proto.SocialNetworkType.WEIBO;
                                    break;
                                case 3:
                                    socialType_list6 = global::com.belnera.smash.proto.SocialNetworkType.FACEBOOK;
                                    break;
                                case 4:
                                    socialType_list6 = global::com.belnera.smash.proto.SocialNetworkType.TWITTER;
                                    break;
                                default:
                                    source.ThrowEnumException(typeof (global::com.belnera.smash.proto.SocialNetworkType), num1);
                                    break;
                            }
                            // Reached only for a matched value; a second field 1 overwrites the
                            // first.
                            instance.socialType = socialType_list6;
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSocialBindingReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string snId_val2 = source.ReadString();
                            if (snId_val2 != null)
                            {
                                instance.snId = snId_val2;
                            }
                            continue;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSocialBindingReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Unknown field numbers are preserved here, so the writer above can
                            // send them again through its AppendExtensionData call.
                            source.AppendExtensionData(instance);
                            continue;
                        }
                }
            }
            // With no fields at all, a new registered instance is still returned, never null.
            if (instance == null)
            {
                instance = new global::com.belnera.smash.proto.LoginSocialBindingReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            
            return instance;
        }
        
        /// <summary>
        /// Encodes the response with the same layout as the request: socialType always as field 1
        /// and snId as field 2 when non-null. For equal member values the two message types produce
        /// identical bytes.
        /// </summary>
        private static void Write(global::com.belnera.smash.proto.LoginSocialBindingRsp instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object) (instance.GetType())) != typeof (global::com.belnera.smash.proto.LoginSocialBindingRsp))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::com.belnera.smash.proto.LoginSocialBindingRsp), instance.GetType());
            }
        
            global::com.belnera.smash.proto.SocialNetworkType val = instance.socialType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // The same four-member check as in the request writer; any other SocialNetworkType
            // value reaches ThrowEnumException.
            switch (val)
            {
                case global::com.belnera.smash.proto.SocialNetworkType.QQ:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (global::com.belnera.smash.proto.SocialNetworkType.QQ)), dest);
                    break;
                case global::com.belnera.smash.proto.SocialNetworkType.WEIBO:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (global::com.belnera.smash.proto.SocialNetworkType.WEIBO)), dest);
                    break;
                case global::com.belnera.smash.proto.SocialNetworkType.FACEBOOK:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (global::com.belnera.smash.proto.SocialNetworkType.FACEBOOK)), dest);
                    break;
                case global::com.belnera.smash.proto.SocialNetworkType.TWITTER:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (global::com.belnera.smash.proto.SocialNetworkType.TWITTER)), dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
            
            // As in the request, a null snId omits field 2 entirely instead of writing an empty
            // string.
            string val2 = instance.snId;
            if (val2 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
            
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Decodes the response exactly as the request is decoded: field 1 through the 1 to 4
        /// SocialNetworkType mapping, field 2 into snId, and any other number into extension data.
        /// </summary>
        private static global::com.belnera.smash.proto.LoginSocialBindingRsp Read(global::com.belnera.smash.proto.LoginSocialBindingRsp instance, global::ProtoBuf.ProtoReader source)
        {
            global::com.belnera.smash.proto.SocialNetworkType socialType_list2 = default (global::com.belnera.smash.proto.SocialNetworkType);
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int num1;
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSocialBindingRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            num1 = source.ReadInt32();
                            // Same mapping as for the request: 1 QQ, 2 WEIBO, 3 FACEBOOK, 4
                            // TWITTER, and anything else throws.
                            switch (num1)
                            {
                                case 1:
                                    socialType_list2 = global::com.belnera.smash.proto.SocialNetworkType.QQ;
                                    break;
                                case 2:
                                    socialType_list2 = global::com.belnera.smash.proto.SocialNetworkType.WEIBO;
                                    break;
                                case 3:
                                    socialType_list2 = global::com.belnera.smash.proto.SocialNetworkType.FACEBOOK;
                                    break;
                                case 4:
                                    socialType_list2 = global::com.belnera.smash.proto.SocialNetworkType.TWITTER;
                                    break;
                                default:
                                    source.ThrowEnumException(typeof (global::com.belnera.smash.proto.SocialNetworkType), num1);
                                    break;
                            }
                            instance.socialType = socialType_list2;
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSocialBindingRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string snId_val2 = source.ReadString();
                            if (snId_val2 != null)
                            {
                                instance.snId = snId_val2;
                            }
                            continue;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginSocialBindingRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Keeps unknown fields so a later Write of this response re-emits them
                            // after socialType and snId.
                            source.AppendExtensionData(instance);
                            continue;
                        }
                }
            }
            // An empty message still yields a new registered instance instead of null.
            if (instance == null)
            {
                instance = new global::com.belnera.smash.proto.LoginSocialBindingRsp();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            
            return instance;
        }
        
        /// <summary>
        /// Writes a bare LoginType as field 1: key byte 8 followed by the member's underlying int.
        /// Only the five listed members pass the switch, and any other value throws through
        /// ThrowEnumException.
        /// </summary>
        private static void Write(global::com.belnera.smash.proto.LoginType instance, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (instance)
            {
                case global::com.belnera.smash.proto.LoginType.LOGIN_COMMON:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (instance)), dest);
                    break;
                case global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (instance)), dest);
                    break;
                case global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (instance)), dest);
                    break;
                case global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (instance)), dest);
                    break;
                case global::com.belnera.smash.proto.LoginType.LOGIN_APPLE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (instance)), dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
                    break;
            }
        }

        /// <summary>
        /// Reads one int32 straight from the current position without reading a field header, so
        /// the caller must already have consumed the key. 1 maps to LOGIN_COMMON and 6 to 9 map to
        /// LOGIN_GOOGLE, LOGIN_AMAZON, LOGIN_NIBIRU and LOGIN_APPLE; anything else throws.
        /// </summary>
        private static global::com.belnera.smash.proto.LoginType Read(global::com.belnera.smash.proto.LoginType instance, global::ProtoBuf.ProtoReader source)
        {
            // Starts at the enum default, but it is only returned after a listed case has assigned
            // it, because the default branch throws.
            global::com.belnera.smash.proto.LoginType result = default (global::com.belnera.smash.proto.LoginType);
            int num = source.ReadInt32();
            switch (num)
            {
                case 1:
                    result = global::com.belnera.smash.proto.LoginType.LOGIN_COMMON;
                    break;
                case 6:
                    result = global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE;
                    break;
                case 7:
                    result = global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON;
                    break;
                case 8:
                    result = global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU;
                    break;
                case 9:
                    result = global::com.belnera.smash.proto.LoginType.LOGIN_APPLE;
                    break;
                default:
                    source.ThrowEnumException(typeof (global::com.belnera.smash.proto.LoginType), num);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Writes fields 1 to 6 in number order, then extension data. userId, famePoint and
        /// loginType are always written; userName and loginName only when non-null; useSerialSuffix
        /// only when its Specified flag is true.
        /// </summary>
        private static void Write(global::com.belnera.smash.proto.LoginUserDeleteReq instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object) (instance.GetType())) != typeof (global::com.belnera.smash.proto.LoginUserDeleteReq))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::com.belnera.smash.proto.LoginUserDeleteReq), instance.GetType());
            }
        
            int userId_field1 = instance.userId;
            // userId goes out as a varint: 300 becomes the key 8 followed by the bytes 172 and 2.
            // A negative value takes ten bytes because int32 varints are sign-extended to 64 bits.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(userId_field1, dest);
            
            string userName_field2 = instance.userName;
            if (userName_field2 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(userName_field2, dest);
            }
            
            int famePoint_field3 = instance.famePoint;
            // famePoint has no Specified flag and is written even when it is 0, as the key 24
            // (field 3, wire type 0) followed by a single 0 byte.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(famePoint_field3, dest);
            
            global::com.belnera.smash.proto.LoginType loginType_val4 = instance.loginType;
            // loginType is always sent as field 4 with key 32. Only the five listed members are
            // written; any other value throws.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            switch (loginType_val4)
            {
                case global::com.belnera.smash.proto.LoginType.LOGIN_COMMON:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (global::com.belnera.smash.proto.LoginType.LOGIN_COMMON)), dest);
                    break;
                case global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE)), dest);
                    break;
                case global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON)), dest);
                    break;
                case global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU)), dest);
                    break;
                case global::com.belnera.smash.proto.LoginType.LOGIN_APPLE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int) (global::com.belnera.smash.proto.LoginType.LOGIN_APPLE)), dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, loginType_val4);
                    break;
            }
            
            string loginName_field5 = instance.loginName;
            // Like userName, loginName is left out when null, so the reader then keeps the
            // receiving instance's own value.
            if (loginName_field5 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(loginName_field5, dest);
            }
            
            // Field 6 is sent only when useSerialSuffixSpecified is true, even if useSerialSuffix
            // itself is true. When sent, it is the key 48 followed by 1 for true or 0 for false.
            if (instance.useSerialSuffixSpecified)
            {
                bool useSerialSuffix_field6 = instance.useSerialSuffix;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(useSerialSuffix_field6, dest);
            }
            
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Decodes fields 1 to 6 into the matching members and keeps any other number as extension
        /// data. useSerialSuffixSpecified is set only when field 6 arrives, so writing the result
        /// again sends field 6 only if the input had it.
        /// </summary>
        private static global::com.belnera.smash.proto.LoginUserDeleteReq Read(global::com.belnera.smash.proto.LoginUserDeleteReq instance, global::ProtoBuf.ProtoReader source)
        {
            global::com.belnera.smash.proto.LoginType loginType_list4 = default (global::com.belnera.smash.proto.LoginType);
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int num1;
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginUserDeleteReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            num1 = source.ReadInt32();
                            instance.userId = num1;
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginUserDeleteReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string userName_val2 = source.ReadString();
                            if (userName_val2 != null)
                            {
                                instance.userName = userName_val2;
                            }
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginUserDeleteReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            num1 = source.ReadInt32();
                            instance.famePoint = num1;
                            continue;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginUserDeleteReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            num1 = source.ReadInt32();
                            // Same LoginType mapping as in the other readers: 1, 6, 7, 8 and 9 are
                            // accepted, and any other value throws before loginType is touched.
                            switch (num1)
                            {
                                case 1:
                                    loginType_list4 = global::com.belnera.smash.proto.LoginType.LOGIN_COMMON;
                                    break;
                                case 6:
                                    loginType_list4 = global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE;
                                    break;
                                case 7:
                                    loginType_list4 = global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON;
                                    break;
                                case 8:
                                    loginType_list4 = global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU;
                                    break;
                                case 9:
                                    loginType_list4 = global::com.belnera.smash.proto.LoginType.LOGIN_APPLE;
                                    break;
                                default:
                                    source.ThrowEnumException(typeof (global::com.belnera.smash.proto.LoginType), num1);
                                    break;
                            }
                            instance.loginType = loginType_list4;
                            continue;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginUserDeleteReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string loginName_val5 = source.ReadString();
                            if (loginName_val5 != null)
                            {
                                instance.loginName = loginName_val5;
                            }
                            continue;
                        }
                    case 6:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginUserDeleteReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            bool useSerialSuffix_val6 = source.ReadBoolean();
                            instance.useSerialSuffix = useSerialSuffix_val6;
                            // Marks field 6 as present, which the writer checks before sending
                            // useSerialSuffix.
                            instance.useSerialSuffixSpecified = true;
                            continue;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginUserDeleteReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Stores any unlisted field number for re-emission by the matching
                            // Write.
                            source.AppendExtensionData(instance);
                            continue;
                        }
                }
            }
            // Input without any fields still returns a new registered instance.
            if (instance == null)
            {
                instance = new global::com.belnera.smash.proto.LoginUserDeleteReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            
            return instance;
        }
        
        /// <summary>
        /// Writes three optional strings, sn_id, serial_number and user_name, as fields 1 to 3,
        /// each skipped when null, then extension data. An instance with all three null encodes to
        /// nothing beyond its stored extension fields.
        /// </summary>
        private static void Write(global::com.belnera.smash.proto.LoginWeiboBindingReq instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object) (instance.GetType())) != typeof (global::com.belnera.smash.proto.LoginWeiboBindingReq))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::com.belnera.smash.proto.LoginWeiboBindingReq), instance.GetType());
            }
        
            string sn_id_field1 = instance.sn_id;
            if (sn_id_field1 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(sn_id_field1, dest);
            }
            
            string serial_number_field2 = instance.serial_number;
            if (serial_number_field2 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(serial_number_field2, dest);
            }
            
            string user_name_field3 = instance.user_name;
            if (user_name_field3 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(user_name_field3, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads fields 1 to 3 as strings into sn_id, serial_number and user_name. There are no
        /// Specified flags, so an absent field leaves the member as the instance had it, and a
        /// repeated field keeps its last value.
        /// </summary>
        private static global::com.belnera.smash.proto.LoginWeiboBindingReq Read(global::com.belnera.smash.proto.LoginWeiboBindingReq instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // One local is shared by all cases. Each case assigns it before use, so no value
                // carries over from one field to another.
                string text;
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginWeiboBindingReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            text = source.ReadString();
                            if (text != null)
                            {
                                instance.sn_id = text;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginWeiboBindingReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            text = source.ReadString();
                            if (text != null)
                            {
                                instance.serial_number = text;
                            }
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginWeiboBindingReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            text = source.ReadString();
                            if (text != null)
                            {
                                instance.user_name = text;
                            }
                            continue;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginWeiboBindingReq();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Unknown field numbers go to extension data instead of being skipped.
                            source.AppendExtensionData(instance);
                            continue;
                        }
                }
            }
            // With empty input, a new registered instance is returned instead of null.
            if (instance == null)
            {
                instance = new global::com.belnera.smash.proto.LoginWeiboBindingReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            
            return instance;
        }
        
        /// <summary>
        /// sn_id and session_id are optional strings in fields 1 and 3, while user_id in field 2 is
        /// written unconditionally.
        /// </summary>
        private static void Write(global::com.belnera.smash.proto.LoginWeiboBindingRsp instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object) (instance.GetType())) != typeof (global::com.belnera.smash.proto.LoginWeiboBindingRsp))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::com.belnera.smash.proto.LoginWeiboBindingRsp), instance.GetType());
            }
        
            string sn_id_field1 = instance.sn_id;
            if (sn_id_field1 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(sn_id_field1, dest);
            }
            
            int user_id_field2 = instance.user_id;
            // user_id is written even when it is 0, as the key 16 and one 0 byte, so every encoded
            // response carries field 2.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(user_id_field2, dest);
            
            string session_id_field3 = instance.session_id;
            if (session_id_field3 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(session_id_field3, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Maps field 1 to sn_id, field 2 to user_id as an int32 and field 3 to session_id, and
        /// keeps any other number as extension data. As in the other readers, a missing field
        /// leaves the member untouched.
        /// </summary>
        private static global::com.belnera.smash.proto.LoginWeiboBindingRsp Read(global::com.belnera.smash.proto.LoginWeiboBindingRsp instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int num1;
                string text;
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginWeiboBindingRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            text = source.ReadString();
                            if (text != null)
                            {
                                instance.sn_id = text;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginWeiboBindingRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            num1 = source.ReadInt32();
                            instance.user_id = num1;
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginWeiboBindingRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            text = source.ReadString();
                            if (text != null)
                            {
                                instance.session_id = text;
                            }
                            continue;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::com.belnera.smash.proto.LoginWeiboBindingRsp();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Preserved unknown fields come back out through AppendExtensionData
                            // when this response is written.
                            source.AppendExtensionData(instance);
                            continue;
                        }
                }
            }
            // An empty message still yields a fresh registered response; a caller-supplied
            // instance is returned with the read fields merged in.
            if (instance == null)
            {
                instance = new global::com.belnera.smash.proto.LoginWeiboBindingRsp();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            
            return instance;
        }
    }
