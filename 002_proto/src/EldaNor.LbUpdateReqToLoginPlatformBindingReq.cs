public sealed partial class EldaNor : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads an LbUpdateReq from the current message or sub-message. When an instance is passed in,
    /// fields are merged into it. Each pass reads one field header, and ReadFieldHeader returns 0
    /// at the end of the enclosing message, which ends the loop. Fields may arrive in any order, so
    /// every branch repeats the same null check before touching the object. A scalar field that
    /// appears twice takes its later value.
    /// </summary>
    private static com.belnera.smash.proto.LbUpdateReq Read(com.belnera.smash.proto.LbUpdateReq lbUpdateReq, ProtoBuf.ProtoReader protoReader)
    {
        int x;
        while ((x = protoReader.ReadFieldHeader()) > 0)
        {
            switch (x)
            {
            case 1:
            {
                // The object is created on the first field rather than before the loop, so a
                // caller-supplied instance is kept. NoteObject registers the new instance with the
                // reader before any of its fields are filled.
                if (lbUpdateReq == null)
                {
                    var lbUpdateReq1 = new com.belnera.smash.proto.LbUpdateReq();
                    ProtoBuf.ProtoReader.NoteObject((object)lbUpdateReq1, protoReader);
                    lbUpdateReq = lbUpdateReq1;
                }

                // Field 1 is a nested LadderMessageStruts sent length-delimited. The current
                // ladder_msg is handed to the nested Read, so a second occurrence of field 1
                // builds on the existing object instead of replacing it.
                com.belnera.smash.proto.LadderMessageStruts ladderMessageStruts1 = lbUpdateReq.ladder_msg;
                // StartSubItem limits the reader to the nested message's length, and EndSubItem
                // moves the reader back to the outer message. The two calls must stay paired
                // around the nested Read, or later fields would be read from the wrong position.
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(protoReader);
                com.belnera.smash.proto.LadderMessageStruts ladderMessageStruts2 = Read(ladderMessageStruts1, protoReader);
                ProtoBuf.ProtoReader.EndSubItem(subItemToken, protoReader);
                com.belnera.smash.proto.LadderMessageStruts ladderMessageStruts3 = ladderMessageStruts2;
                // A null result leaves the previous ladder_msg in place rather than clearing it.
                if (ladderMessageStruts3 != null)
                    lbUpdateReq.ladder_msg = ladderMessageStruts3;
                continue;
            }
            case 2:
            {
                if (lbUpdateReq == null)
                {
                    var lbUpdateReq1 = new com.belnera.smash.proto.LbUpdateReq();
                    ProtoBuf.ProtoReader.NoteObject((object)lbUpdateReq1, protoReader);
                    lbUpdateReq = lbUpdateReq1;
                }

                // current_point is a plain varint. If field 2 appears twice, the later value
                // overwrites the earlier one.
                int num = protoReader.ReadInt32();
                lbUpdateReq.current_point = num;
                continue;
            }
            default:
            {
                if (lbUpdateReq == null)
                {
                    var lbUpdateReq1 = new com.belnera.smash.proto.LbUpdateReq();
                    ProtoBuf.ProtoReader.NoteObject((object)lbUpdateReq1, protoReader);
                    lbUpdateReq = lbUpdateReq1;
                }

                // Any field number other than 1 or 2 is stored as extension data on the object.
                // Unknown fields therefore survive a read followed by a write instead of being
                // dropped.
                protoReader.AppendExtensionData((ProtoBuf.IExtensible)lbUpdateReq);
                continue;
            }
            }
        }

        // An empty body still produces a fresh object with its initial values, so this method
        // never returns null.
        if (lbUpdateReq == null)
        {
            var lbUpdateReq1 = new com.belnera.smash.proto.LbUpdateReq();
            ProtoBuf.ProtoReader.NoteObject((object)lbUpdateReq1, protoReader);
            lbUpdateReq = lbUpdateReq1;
        }
        return lbUpdateReq;
    }

    /// <summary>
    /// Writes an LbUpdateUserNameReq as fields 1 to 3, followed by any stored extension data. The
    /// exact-type check rejects subclasses, since only this type's fields would be written and any
    /// extra state would be lost without notice.
    /// </summary>
    private static void Write(com.belnera.smash.proto.LbUpdateUserNameReq request, ProtoBuf.ProtoWriter protoWriter)
    {
        if (request.GetType() != typeof(com.belnera.smash.proto.LbUpdateUserNameReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.LbUpdateUserNameReq), request.GetType());
        // user_id is written every time, even when it is 0, so a reader always sees field 1.
        int user_id = request.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
        ProtoBuf.ProtoWriter.WriteInt32(user_id, protoWriter);

        string user_name = request.user_name;
        // A null user_name omits field 2 entirely. An empty string is still written, as a
        // zero-length field.
        if (user_name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(user_name, protoWriter);
        }

        // The list is written unpacked, with each element getting its own field-3 header. For
        // characters_point = [5, 7] the output is header 3, 5, header 3, 7. A null list and an
        // empty list both write nothing, so the two cannot be told apart on the wire. Negative
        // values take ten bytes each as int32 varints.
        System.Collections.Generic.List<int> characters_point = request.characters_point;
        if (characters_point != null)
        {
            using (System.Collections.Generic.List<int>.Enumerator enumerator = characters_point.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var num = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
                    ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
                }
            }
        }

        // Extension data captured by an earlier Read is written after the known fields, so unknown
        // fields pass through unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)request, protoWriter);
    }

    /// <summary>
    /// Reads an LbUpdateUserNameReq, merging into session when it is non-null. Here session is the
    /// target message itself. Unknown fields are kept as extension data, and an empty body returns
    /// a new instance.
    /// </summary>
    private static com.belnera.smash.proto.LbUpdateUserNameReq Read(com.belnera.smash.proto.LbUpdateUserNameReq session, ProtoBuf.ProtoReader protoReader)
    {
        int x;
        while ((x = protoReader.ReadFieldHeader()) > 0)
        {
            switch (x)
            {
            case 1:
            {
                if (session == null)
                {
                    var session1 = new com.belnera.smash.proto.LbUpdateUserNameReq();
                    ProtoBuf.ProtoReader.NoteObject((object)session1, protoReader);
                    session = session1;
                }

                int num = protoReader.ReadInt32();
                session.user_id = num;
                continue;
            }
            case 2:
            {
                if (session == null)
                {
                    var session1 = new com.belnera.smash.proto.LbUpdateUserNameReq();
                    ProtoBuf.ProtoReader.NoteObject((object)session1, protoReader);
                    session = session1;
                }

                string str = protoReader.ReadString();
                // Only a non-null string replaces user_name, so a later field 2 overwrites an
                // earlier one.
                if (str != null)
                    session.user_name = str;
                continue;
            }
            case 3:
            {
                if (session == null)
                {
                    var session1 = new com.belnera.smash.proto.LbUpdateUserNameReq();
                    ProtoBuf.ProtoReader.NoteObject((object)session1, protoReader);
                    session = session1;
                }

                System.Collections.Generic.List<int> characters_point = session.characters_point;
                if (characters_point == null)
                    characters_point = new System.Collections.Generic.List<int>();
                // Field 3 is accepted in both encodings of a repeated int. A varint wire type
                // means the unpacked form: the first value is read, then TryReadFieldHeader keeps
                // consuming only while the very next header is also field 3. So [5, 7] sent under
                // two headers is read in one pass. A different field in between ends the run, and
                // a later field 3 enters this case again.
                if (protoReader.WireType != ProtoBuf.WireType.String)
                {
                    int fieldNumber = protoReader.FieldNumber;
                    do
                    {
                        characters_point.Add(protoReader.ReadInt32());
                    } while (protoReader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // A length-delimited wire type means the packed form: one header and a byte
                    // length, then varints back to back. HasSubValue turns false once that length
                    // is used up. For example, a 2-byte payload 05 07 yields 5 and then 7.
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(protoReader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, protoReader))
                        characters_point.Add(protoReader.ReadInt32());
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, protoReader);
                }

                continue;
            }
            default:
            {
                if (session == null)
                {
                    var session1 = new com.belnera.smash.proto.LbUpdateUserNameReq();
                    ProtoBuf.ProtoReader.NoteObject((object)session1, protoReader);
                    session = session1;
                }

                // Unknown field numbers are stored as extension data, which the matching Write
                // emits again after field 3.
                protoReader.AppendExtensionData((ProtoBuf.IExtensible)session);
                continue;
            }
            }
        }

        if (session == null)
        {
            var session1 = new com.belnera.smash.proto.LbUpdateUserNameReq();
            ProtoBuf.ProtoReader.NoteObject((object)session1, protoReader);
            session = session1;
        }
        return session;
    }

    /// <summary>
    /// Writes a LeaderboardsVersion as field 1. Only v1 has a wire value, which is 1. Any other
    /// value, including an integer cast to the enum, goes to ThrowEnumException instead of being
    /// written, after the field header has already been emitted.
    /// </summary>
    private static void Write(com.belnera.smash.proto.LeaderboardsVersion value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
        case com.belnera.smash.proto.LeaderboardsVersion.LEADERBOARDS_CURRENT_VERSION:
            ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)value);
            break;
        }
    }

    /// <summary>
    /// Maps a wire integer back to LeaderboardsVersion: 1 gives v1, and every other number goes to
    /// ThrowEnumException. No field header is read here, so the reader must already be positioned
    /// on the value.
    /// </summary>
    private static com.belnera.smash.proto.LeaderboardsVersion Read(com.belnera.smash.proto.LeaderboardsVersion value, ProtoBuf.ProtoReader source)
    {
        com.belnera.smash.proto.LeaderboardsVersion leaderboardsVersion = default(com.belnera.smash.proto.LeaderboardsVersion);
        int num = source.ReadInt32();
        switch (num)
        {
        case 1:
            leaderboardsVersion = com.belnera.smash.proto.LeaderboardsVersion.LEADERBOARDS_CURRENT_VERSION;
            break;
        default:
            source.ThrowEnumException(typeof(com.belnera.smash.proto.LeaderboardsVersion), num);
            break;
        }
        return leaderboardsVersion;
    }

    /// <summary>
    /// Writes a LoginAutoReq, starting at field 2. serial_number is field 2, buildName field 3 and
    /// version field 4, and nothing is ever written as field 1. buildName and version are optional
    /// and are written only when their Specified flag is set and the value is non-null.
    /// </summary>
    private static void Write(com.belnera.smash.proto.LoginAutoReq request, ProtoBuf.ProtoWriter protoWriter)
    {
        if (request.GetType() != typeof(com.belnera.smash.proto.LoginAutoReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.LoginAutoReq), request.GetType());
        string serial_number = request.serial_number;
        if (serial_number != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(serial_number, protoWriter);
        }

        // Assigning buildName alone is not enough. While buildNameSpecified is false, the value is
        // skipped even when it is non-null.
        if (request.buildNameSpecified)
        {
            string buildName = request.buildName;
            if (buildName != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, protoWriter);
                ProtoBuf.ProtoWriter.WriteString(buildName, protoWriter);
            }
        }

        if (request.versionSpecified)
        {
            string version = request.version;
            if (version != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, protoWriter);
                ProtoBuf.ProtoWriter.WriteString(version, protoWriter);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)request, protoWriter);
    }

    /// <summary>
    /// Reads a LoginAutoReq into request, creating it on the first field if it is null. Fields 3
    /// and 4 also set their Specified flags, so writing a read message again emits the same
    /// optional fields it arrived with.
    /// </summary>
    private static com.belnera.smash.proto.LoginAutoReq Read(com.belnera.smash.proto.LoginAutoReq request, ProtoBuf.ProtoReader protoReader)
    {
        int x;
        while ((x = protoReader.ReadFieldHeader()) > 0)
        {
            switch (x)
            {
            case 2:
            {
                if (request == null)
                {
                    var loginAutoReq = new com.belnera.smash.proto.LoginAutoReq();
                    ProtoBuf.ProtoReader.NoteObject((object)loginAutoReq, protoReader);
                    request = loginAutoReq;
                }

                string str = protoReader.ReadString();
                if (str != null)
                    request.serial_number = str;
                continue;
            }
            case 3:
            {
                if (request == null)
                {
                    var loginAutoReq = new com.belnera.smash.proto.LoginAutoReq();
                    ProtoBuf.ProtoReader.NoteObject((object)loginAutoReq, protoReader);
                    request = loginAutoReq;
                }

                string str = protoReader.ReadString();
                if (str != null)
                    request.buildName = str;
                // The flag is set whenever field 3 is present, so an empty string on the wire
                // still counts as specified.
                request.buildNameSpecified = true;
                continue;
            }
            case 4:
            {
                if (request == null)
                {
                    var loginAutoReq = new com.belnera.smash.proto.LoginAutoReq();
                    ProtoBuf.ProtoReader.NoteObject((object)loginAutoReq, protoReader);
                    request = loginAutoReq;
                }

                string str = protoReader.ReadString();
                if (str != null)
                    request.version = str;
                request.versionSpecified = true;
                continue;
            }
            default:
            {
                if (request == null)
                {
                    var loginAutoReq = new com.belnera.smash.proto.LoginAutoReq();
                    ProtoBuf.ProtoReader.NoteObject((object)loginAutoReq, protoReader);
                    request = loginAutoReq;
                }

                // Only fields 2 to 4 are decoded here. A field 1, like any other number, is kept
                // as extension data.
                protoReader.AppendExtensionData((ProtoBuf.IExtensible)request);
                continue;
            }
            }
        }

        if (request == null)
        {
            var loginAutoReq = new com.belnera.smash.proto.LoginAutoReq();
            ProtoBuf.ProtoReader.NoteObject((object)loginAutoReq, protoReader);
            request = loginAutoReq;
        }
        return request;
    }

    /// <summary>
    /// Writes a LoginAutoRsp. session_id goes in field 1 when non-null, and user_id in field 2 on
    /// every write. encryptionMethod and encryptionKey follow only when their Specified flags are
    /// set.
    /// </summary>
    private static void Write(com.belnera.smash.proto.LoginAutoRsp response, ProtoBuf.ProtoWriter protoWriter)
    {
        if (response.GetType() != typeof(com.belnera.smash.proto.LoginAutoRsp))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.LoginAutoRsp), response.GetType());
        string session_id = response.session_id;
        if (session_id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(session_id, protoWriter);
        }

        int user_id = response.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
        ProtoBuf.ProtoWriter.WriteInt32(user_id, protoWriter);

        // encryptionMethod is written as a varint in field 3 whenever its flag is set, including a
        // value of 0.
        if (response.encryptionMethodSpecified)
        {
            int encryptionMethod = response.encryptionMethod;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteInt32(encryptionMethod, protoWriter);
        }

        if (response.encryptionKeySpecified)
        {
            byte[] encryptionKey = response.encryptionKey;
            // A null encryptionKey is skipped even when encryptionKeySpecified is true. WriteBytes
            // emits a length prefix and then the raw bytes, so a zero-length array still appears
            // as field 4 with length 0.
            if (encryptionKey != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, protoWriter);
                ProtoBuf.ProtoWriter.WriteBytes(encryptionKey, protoWriter);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)response, protoWriter);
    }

    /// <summary>
    /// Reads a LoginAutoRsp. session_id and user_id take the last value received. Fields 3 and 4
    /// also set their Specified flags, so the flags reflect what actually arrived.
    /// </summary>
    private static com.belnera.smash.proto.LoginAutoRsp Read(com.belnera.smash.proto.LoginAutoRsp response, ProtoBuf.ProtoReader protoReader)
    {
        int x;
        while ((x = protoReader.ReadFieldHeader()) > 0)
        {
            switch (x)
            {
            case 1:
            {
                if (response == null)
                {
                    var loginAutoRsp = new com.belnera.smash.proto.LoginAutoRsp();
                    ProtoBuf.ProtoReader.NoteObject((object)loginAutoRsp, protoReader);
                    response = loginAutoRsp;
                }

                string str = protoReader.ReadString();
                if (str != null)
                    response.session_id = str;
                continue;
            }
            case 2:
            {
                if (response == null)
                {
                    var loginAutoRsp = new com.belnera.smash.proto.LoginAutoRsp();
                    ProtoBuf.ProtoReader.NoteObject((object)loginAutoRsp, protoReader);
                    response = loginAutoRsp;
                }

                int num = protoReader.ReadInt32();
                response.user_id = num;
                continue;
            }
            case 3:
            {
                if (response == null)
                {
                    var loginAutoRsp = new com.belnera.smash.proto.LoginAutoRsp();
                    ProtoBuf.ProtoReader.NoteObject((object)loginAutoRsp, protoReader);
                    response = loginAutoRsp;
                }

                int num = protoReader.ReadInt32();
                response.encryptionMethod = num;
                response.encryptionMethodSpecified = true;
                continue;
            }
            case 4:
            {
                if (response == null)
                {
                    var loginAutoRsp = new com.belnera.smash.proto.LoginAutoRsp();
                    ProtoBuf.ProtoReader.NoteObject((object)loginAutoRsp, protoReader);
                    response = loginAutoRsp;
                }

                // AppendBytes receives the current encryptionKey and appends the incoming bytes to
                // it rather than replacing it. A 16-byte key already on the object plus a 16-byte
                // field 4 gives a 32-byte key. Two field-4 entries in one message are joined the
                // same way. A zero-length field 4 leaves an existing key as it was, but still sets
                // encryptionKeySpecified.
                byte[] numArray = ProtoBuf.ProtoReader.AppendBytes(response.encryptionKey, protoReader);
                if (numArray != null)
                    response.encryptionKey = numArray;
                response.encryptionKeySpecified = true;
                continue;
            }
            default:
            {
                if (response == null)
                {
                    var loginAutoRsp = new com.belnera.smash.proto.LoginAutoRsp();
                    ProtoBuf.ProtoReader.NoteObject((object)loginAutoRsp, protoReader);
                    response = loginAutoRsp;
                }

                protoReader.AppendExtensionData((ProtoBuf.IExtensible)response);
                continue;
            }
            }
        }

        if (response == null)
        {
            var loginAutoRsp = new com.belnera.smash.proto.LoginAutoRsp();
            ProtoBuf.ProtoReader.NoteObject((object)loginAutoRsp, protoReader);
            response = loginAutoRsp;
        }
        return response;
    }

    /// <summary>
    /// Writes a LoginClearCharacterReq whose three string fields are all optional. serial_number is
    /// field 1, qq_sn_id field 2 and weibo_sn_id field 3. Each is written only when its Specified
    /// flag is true and its value is non-null, so a request with no flags set carries only
    /// extension data.
    /// </summary>
    private static void Write(com.belnera.smash.proto.LoginClearCharacterReq request, ProtoBuf.ProtoWriter protoWriter)
    {
        if (request.GetType() != typeof(com.belnera.smash.proto.LoginClearCharacterReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.LoginClearCharacterReq), request.GetType());
        if (request.serial_numberSpecified)
        {
            string serial_number = request.serial_number;
            if (serial_number != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
                ProtoBuf.ProtoWriter.WriteString(serial_number, protoWriter);
            }
        }

        if (request.qq_sn_idSpecified)
        {
            string qq_sn_id = request.qq_sn_id;
            if (qq_sn_id != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, protoWriter);
                ProtoBuf.ProtoWriter.WriteString(qq_sn_id, protoWriter);
            }
        }

        if (request.weibo_sn_idSpecified)
        {
            string weibo_sn_id = request.weibo_sn_id;
            if (weibo_sn_id != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, protoWriter);
                ProtoBuf.ProtoWriter.WriteString(weibo_sn_id, protoWriter);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)request, protoWriter);
    }

    /// <summary>
    /// Reads a LoginClearCharacterReq. Each known field sets its value and its Specified flag
    /// together, which keeps the flags consistent for a later Write of the same object.
    /// </summary>
    private static com.belnera.smash.proto.LoginClearCharacterReq Read(com.belnera.smash.proto.LoginClearCharacterReq request, ProtoBuf.ProtoReader protoReader)
    {
        int x;
        while ((x = protoReader.ReadFieldHeader()) > 0)
        {
            switch (x)
            {
            case 1:
            {
                if (request == null)
                {
                    var loginClearCharacterReq = new com.belnera.smash.proto.LoginClearCharacterReq();
                    ProtoBuf.ProtoReader.NoteObject((object)loginClearCharacterReq, protoReader);
                    request = loginClearCharacterReq;
                }

                string str = protoReader.ReadString();
                if (str != null)
                    request.serial_number = str;
                request.serial_numberSpecified = true;
                continue;
            }
            case 2:
            {
                if (request == null)
                {
                    var loginClearCharacterReq = new com.belnera.smash.proto.LoginClearCharacterReq();
                    ProtoBuf.ProtoReader.NoteObject((object)loginClearCharacterReq, protoReader);
                    request = loginClearCharacterReq;
                }

                string str = protoReader.ReadString();
                if (str != null)
                    request.qq_sn_id = str;
                request.qq_sn_idSpecified = true;
                continue;
            }
            case 3:
            {
                if (request == null)
                {
                    var loginClearCharacterReq = new com.belnera.smash.proto.LoginClearCharacterReq();
                    ProtoBuf.ProtoReader.NoteObject((object)loginClearCharacterReq, protoReader);
                    request = loginClearCharacterReq;
                }

                string str = protoReader.ReadString();
                if (str != null)
                    request.weibo_sn_id = str;
                request.weibo_sn_idSpecified = true;
                continue;
            }
            default:
            {
                if (request == null)
                {
                    var loginClearCharacterReq = new com.belnera.smash.proto.LoginClearCharacterReq();
                    ProtoBuf.ProtoReader.NoteObject((object)loginClearCharacterReq, protoReader);
                    request = loginClearCharacterReq;
                }

                // Any field number above 3 or otherwise unknown is stored as extension data rather
                // than rejected.
                protoReader.AppendExtensionData((ProtoBuf.IExtensible)request);
                continue;
            }
            }
        }

        if (request == null)
        {
            var loginClearCharacterReq = new com.belnera.smash.proto.LoginClearCharacterReq();
            ProtoBuf.ProtoReader.NoteObject((object)loginClearCharacterReq, protoReader);
            request = loginClearCharacterReq;
        }
        return request;
    }

    /// <summary>
    /// Writes a LoginLinkcodeRsp. linkcode goes in field 1 when non-null, and startTime in field 2
    /// on every write, even when it is 0.
    /// </summary>
    private static void Write(com.belnera.smash.proto.LoginLinkcodeRsp rsp, ProtoBuf.ProtoWriter protoWriter)
    {
        if (rsp.GetType() != typeof(com.belnera.smash.proto.LoginLinkcodeRsp))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.LoginLinkcodeRsp), rsp.GetType());
        string linkcode = rsp.linkcode;
        if (linkcode != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(linkcode, protoWriter);
        }

        int startTime = rsp.startTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
        ProtoBuf.ProtoWriter.WriteInt32(startTime, protoWriter);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)rsp, protoWriter);
    }

    /// <summary>
    /// Reads a LoginLinkcodeRsp. When startTime is absent from the message, the object keeps the
    /// value it already had, or the initial value of a newly created instance.
    /// </summary>
    private static com.belnera.smash.proto.LoginLinkcodeRsp Read(com.belnera.smash.proto.LoginLinkcodeRsp rsp, ProtoBuf.ProtoReader protoReader)
    {
        int x;
        while ((x = protoReader.ReadFieldHeader()) > 0)
        {
            switch (x)
            {
            case 1:
            {
                if (rsp == null)
                {
                    var linkcodeRsp = new com.belnera.smash.proto.LoginLinkcodeRsp();
                    ProtoBuf.ProtoReader.NoteObject((object)linkcodeRsp, protoReader);
                    rsp = linkcodeRsp;
                }

                string str = protoReader.ReadString();
                if (str != null)
                    rsp.linkcode = str;
                continue;
            }
            case 2:
            {
                if (rsp == null)
                {
                    var linkcodeRsp = new com.belnera.smash.proto.LoginLinkcodeRsp();
                    ProtoBuf.ProtoReader.NoteObject((object)linkcodeRsp, protoReader);
                    rsp = linkcodeRsp;
                }

                int num = protoReader.ReadInt32();
                rsp.startTime = num;
                continue;
            }
            default:
            {
                if (rsp == null)
                {
                    var linkcodeRsp = new com.belnera.smash.proto.LoginLinkcodeRsp();
                    ProtoBuf.ProtoReader.NoteObject((object)linkcodeRsp, protoReader);
                    rsp = linkcodeRsp;
                }

                protoReader.AppendExtensionData((ProtoBuf.IExtensible)rsp);
                continue;
            }
            }
        }

        if (rsp == null)
        {
            var linkcodeRsp = new com.belnera.smash.proto.LoginLinkcodeRsp();
            ProtoBuf.ProtoReader.NoteObject((object)linkcodeRsp, protoReader);
            rsp = linkcodeRsp;
        }
        return rsp;
    }

    /// <summary>
    /// Writes a LoginLinkcodeSubmitReq. linkcode and snId are optional strings in fields 1 and 2,
    /// and loginType is written in field 3 every time.
    /// </summary>
    private static void Write(com.belnera.smash.proto.LoginLinkcodeSubmitReq req, ProtoBuf.ProtoWriter protoWriter)
    {
        if (req.GetType() != typeof(com.belnera.smash.proto.LoginLinkcodeSubmitReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.LoginLinkcodeSubmitReq), req.GetType());
        string linkcode = req.linkcode;
        if (linkcode != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(linkcode, protoWriter);
        }

        string snId = req.snId;
        if (snId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(snId, protoWriter);
        }

        com.belnera.smash.proto.LoginType loginType = req.loginType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
        // LoginType goes through an explicit table to the wire numbers 1, 6, 7, 8 and 9 rather
        // than a cast. For example, LOGIN_TYPE_WEIBO goes out as 7, and the numbers 2 to 5 are
        // never produced. Any other enum value reaches ThrowEnumException after the field-3 header
        // has already been written.
        switch (loginType)
        {
        case com.belnera.smash.proto.LoginType.LOGIN_COMMON:
            ProtoBuf.ProtoWriter.WriteInt32(1, protoWriter);
            break;
        case com.belnera.smash.proto.LoginType.LOGIN_GOOGLE:
            ProtoBuf.ProtoWriter.WriteInt32(6, protoWriter);
            break;
        case com.belnera.smash.proto.LoginType.LOGIN_AMAZON:
            ProtoBuf.ProtoWriter.WriteInt32(7, protoWriter);
            break;
        case com.belnera.smash.proto.LoginType.LOGIN_NIBIRU:
            ProtoBuf.ProtoWriter.WriteInt32(8, protoWriter);
            break;
        case com.belnera.smash.proto.LoginType.LOGIN_APPLE:
            ProtoBuf.ProtoWriter.WriteInt32(9, protoWriter);
            break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(protoWriter, (object)loginType);
            break;
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)req, protoWriter);
    }

    /// <summary>
    /// Reads a LoginLinkcodeSubmitReq. The loginType local is declared outside the loop and starts
    /// at the enum's default value. It is copied onto the object only when field 3 arrives, so a
    /// message without field 3 leaves req.loginType unchanged.
    /// </summary>
    private static com.belnera.smash.proto.LoginLinkcodeSubmitReq Read(com.belnera.smash.proto.LoginLinkcodeSubmitReq req, ProtoBuf.ProtoReader protoReader)
    {
        com.belnera.smash.proto.LoginType loginType = default(com.belnera.smash.proto.LoginType);
        int x;
        while ((x = protoReader.ReadFieldHeader()) > 0)
        {
            switch (x)
            {
            case 1:
            {
                if (req == null)
                {
                    var submitReq = new com.belnera.smash.proto.LoginLinkcodeSubmitReq();
                    ProtoBuf.ProtoReader.NoteObject((object)submitReq, protoReader);
                    req = submitReq;
                }

                string str = protoReader.ReadString();
                if (str != null)
                    req.linkcode = str;
                continue;
            }
            case 2:
            {
                if (req == null)
                {
                    var submitReq = new com.belnera.smash.proto.LoginLinkcodeSubmitReq();
                    ProtoBuf.ProtoReader.NoteObject((object)submitReq, protoReader);
                    req = submitReq;
                }

                string str = protoReader.ReadString();
                if (str != null)
                    req.snId = str;
                continue;
            }
            case 3:
            {
                if (req == null)
                {
                    var submitReq = new com.belnera.smash.proto.LoginLinkcodeSubmitReq();
                    ProtoBuf.ProtoReader.NoteObject((object)submitReq, protoReader);
                    req = submitReq;
                }

                int num = protoReader.ReadInt32();
                // Reverses the table in Write: wire numbers 1, 6, 7, 8 and 9 map back to the five
                // LoginType members. Any other number, such as 2, goes to ThrowEnumException. Both
                // tables must change together, or a written message will not read back.
                switch (num)
                {
                case 1:
                    loginType = com.belnera.smash.proto.LoginType.LOGIN_COMMON;
                    break;
                case 6:
                    loginType = com.belnera.smash.proto.LoginType.LOGIN_GOOGLE;
                    break;
                case 7:
                    loginType = com.belnera.smash.proto.LoginType.LOGIN_AMAZON;
                    break;
                case 8:
                    loginType = com.belnera.smash.proto.LoginType.LOGIN_NIBIRU;
                    break;
                case 9:
                    loginType = com.belnera.smash.proto.LoginType.LOGIN_APPLE;
                    break;
                default:
                    protoReader.ThrowEnumException(typeof(com.belnera.smash.proto.LoginType), num);
                    break;
                }

                com.belnera.smash.proto.LoginType loginType1 = loginType;
                // Each field 3 assigns loginType directly, so when the field repeats, the last
                // value wins.
                req.loginType = loginType1;
                continue;
            }
            default:
            {
                if (req == null)
                {
                    var submitReq = new com.belnera.smash.proto.LoginLinkcodeSubmitReq();
                    ProtoBuf.ProtoReader.NoteObject((object)submitReq, protoReader);
                    req = submitReq;
                }

                protoReader.AppendExtensionData((ProtoBuf.IExtensible)req);
                continue;
            }
            }
        }

        if (req == null)
        {
            var submitReq = new com.belnera.smash.proto.LoginLinkcodeSubmitReq();
            ProtoBuf.ProtoReader.NoteObject((object)submitReq, protoReader);
            req = submitReq;
        }
        return req;
    }

    /// <summary>
    /// Writes a LoginPlatformBindingReq. loginType is field 1 and is written every time, using the
    /// same 1, 6, 7, 8, 9 table as LoginLinkcodeSubmitReq, so the two must stay in step. snId,
    /// serialNumber and userName follow as fields 2 to 4, each only when non-null.
    /// </summary>
    private static void Write(com.belnera.smash.proto.LoginPlatformBindingReq request, ProtoBuf.ProtoWriter protoWriter)
    {
        if (request.GetType() != typeof(com.belnera.smash.proto.LoginPlatformBindingReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.LoginPlatformBindingReq), request.GetType());
        com.belnera.smash.proto.LoginType loginType = request.loginType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
        switch (loginType)
        {
        case com.belnera.smash.proto.LoginType.LOGIN_COMMON:
            ProtoBuf.ProtoWriter.WriteInt32(1, protoWriter);
            break;
        case com.belnera.smash.proto.LoginType.LOGIN_GOOGLE:
            ProtoBuf.ProtoWriter.WriteInt32(6, protoWriter);
            break;
        case com.belnera.smash.proto.LoginType.LOGIN_AMAZON:
            ProtoBuf.ProtoWriter.WriteInt32(7, protoWriter);
            break;
        case com.belnera.smash.proto.LoginType.LOGIN_NIBIRU:
            ProtoBuf.ProtoWriter.WriteInt32(8, protoWriter);
            break;
        case com.belnera.smash.proto.LoginType.LOGIN_APPLE:
            ProtoBuf.ProtoWriter.WriteInt32(9, protoWriter);
            break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(protoWriter, (object)loginType);
            break;
        }

        string snId = request.snId;
        if (snId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(snId, protoWriter);
        }

        string serialNumber = request.serialNumber;
        if (serialNumber != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(serialNumber, protoWriter);
        }

        string userName = request.userName;
        if (userName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(userName, protoWriter);
        }

        // The three booleans are written as varints, 1 for true and 0 for false, and only when
        // their Specified flag is set. Their field numbers are 5, 7 and 8, and no field 6 is
        // written. So forced = false with forcedSpecified = true still appears on the wire as
        // field 5 with value 0.
        if (request.forcedSpecified)
        {
            bool forced = request.forced;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteBoolean(forced, protoWriter);
        }

        if (request.useSerialSuffixSpecified)
        {
            bool useSerialSuffix = request.useSerialSuffix;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteBoolean(useSerialSuffix, protoWriter);
        }

        if (request.isBindedSpecified)
        {
            bool isBinded = request.isBinded;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteBoolean(isBinded, protoWriter);
        }

        // Extension data goes last, after field 8, so unknown fields collected when the object was
        // read are passed back out.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)request, protoWriter);
    }
}
