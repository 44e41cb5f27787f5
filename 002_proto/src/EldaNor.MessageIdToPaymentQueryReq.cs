public sealed partial class EldaNor : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Converts a varint read from the stream into a MessageId by explicit case matching rather
    /// than a cast, so only wire values that appear below are accepted and anything else is
    /// rejected before it can become an undefined enum value.
    /// </summary>
    private static com.belnera.smash.proto.MessageId Read(com.belnera.smash.proto.MessageId x, global::ProtoBuf.ProtoReader source) {
            // The enum is carried as a plain varint, so the number read here is the raw wire value
            // that each case below compares against.
            int value = source.ReadInt32();
            // The cases are not in numeric order and the numbering has gaps, so a maintainer
            // adding an identifier must add its own case here; a value with no case falls through
            // to the default branch.
            switch (value)
            {
                case 0: return com.belnera.smash.proto.MessageId.ERROR;
                case 1: return com.belnera.smash.proto.MessageId.VERSION_REQ;
                case 2: return com.belnera.smash.proto.MessageId.VERSION_RSP;
                case 13: return com.belnera.smash.proto.MessageId.LOGIN_REQ;
                case 14: return com.belnera.smash.proto.MessageId.LOGIN_RSP;
                case 15: return com.belnera.smash.proto.MessageId.LOGIN_SMART_REQ;
                case 16: return com.belnera.smash.proto.MessageId.LOGIN_SMART_RSP;
                case 51: return com.belnera.smash.proto.MessageId.LOGIN_SOCIAL_BINDING_REQ;
                case 52: return com.belnera.smash.proto.MessageId.LOGIN_SOCIAL_BINDING_RSP;
                case 53: return com.belnera.smash.proto.MessageId.LOGIN_PLATFORM_BINDING_REQ;
                case 54: return com.belnera.smash.proto.MessageId.LOGIN_PLATFORM_BINDING_RSP;
                case 55: return com.belnera.smash.proto.MessageId.LOGIN_LINKCODE_REQ;
                case 56: return com.belnera.smash.proto.MessageId.LOGIN_LINKCODE_RSP;
                case 57: return com.belnera.smash.proto.MessageId.LOGIN_LINKCODE_SUBMIT_REQ;
                case 58: return com.belnera.smash.proto.MessageId.LOGIN_LINKCODE_SUBMIT_RSP;
                case 59: return com.belnera.smash.proto.MessageId.LOGIN_USER_DELETE_REQ;
                case 60: return com.belnera.smash.proto.MessageId.LOGIN_USER_DELETE_RSP;
                case 101: return com.belnera.smash.proto.MessageId.GP_USERDATA_REQ;
                case 102: return com.belnera.smash.proto.MessageId.GP_USERDATA_RSP;
                case 103: return com.belnera.smash.proto.MessageId.GP_USERDATA_STORE_REQ;
                case 104: return com.belnera.smash.proto.MessageId.GP_USERDATA_STORE_RSP;
                case 107: return com.belnera.smash.proto.MessageId.GP_CHARACTER_CREATE_REQ;
                case 108: return com.belnera.smash.proto.MessageId.GP_CHARACTER_CREATE_RSP;
                case 109: return com.belnera.smash.proto.MessageId.GP_COMMIT_FIGHT_REQ;
                case 110: return com.belnera.smash.proto.MessageId.GP_COMMIT_FIGHT_RSP;
                case 111: return com.belnera.smash.proto.MessageId.GP_SELECT_ICON_REQ;
                case 112: return com.belnera.smash.proto.MessageId.GP_SELECT_ICON_RSP;
                case 114: return com.belnera.smash.proto.MessageId.GP_USERDATA_UPDATE_RSP;
                case 201: return com.belnera.smash.proto.MessageId.GP_LIST_CHARACTER_REQ;
                case 202: return com.belnera.smash.proto.MessageId.GP_LIST_CHARACTER_RSP;
                case 203: return com.belnera.smash.proto.MessageId.GP_CHARACTER_DATA_REQ;
                case 204: return com.belnera.smash.proto.MessageId.GP_CHARACTER_DATA_RSP;
                case 207: return com.belnera.smash.proto.MessageId.GP_NEW_LIST_CHARACTER_REQ;
                case 208: return com.belnera.smash.proto.MessageId.GP_NEW_LIST_CHARACTER_RSP;
                case 209: return com.belnera.smash.proto.MessageId.GP_DEBUG_CHARACTER_DATA_REQ;
                // Values 115 to 118 sit after 209 in the listing; switch case order has no effect
                // on matching, so these still map correctly even though they break the ascending
                // sequence.
                case 115: return com.belnera.smash.proto.MessageId.GP_UNLOCK_COMBO_REQ;
                case 116: return com.belnera.smash.proto.MessageId.GP_UNLOCK_COMBO_RSP;
                case 117: return com.belnera.smash.proto.MessageId.GP_PING_REQ;
                case 118: return com.belnera.smash.proto.MessageId.GP_PING_RSP;
                case 135: return com.belnera.smash.proto.MessageId.GP_FRIEND_JUDGE_REQ;
                case 136: return com.belnera.smash.proto.MessageId.GP_FRIEND_JUDGE_RSP;
                // Values 163 and 164 are listed ahead of 151, another out-of-order pair that
                // matches by value alone.
                case 163: return com.belnera.smash.proto.MessageId.GP_CHANGE_CHARACTER_NAME_REQ;
                case 164: return com.belnera.smash.proto.MessageId.GP_CHANGE_CHARACTER_NAME_RSP;
                case 151: return com.belnera.smash.proto.MessageId.GP_ITEM_USE_REQ;
                case 152: return com.belnera.smash.proto.MessageId.GP_ITEM_USE_RSP;
                case 153: return com.belnera.smash.proto.MessageId.GP_ITEM_BUY_REQ;
                case 154: return com.belnera.smash.proto.MessageId.GP_ITEM_BUY_RSP;
                case 155: return com.belnera.smash.proto.MessageId.GP_ITEM_SELL_REQ;
                case 156: return com.belnera.smash.proto.MessageId.GP_ITEM_SELL_RSP;
                case 157: return com.belnera.smash.proto.MessageId.GP_EMAIL_ITEM_REQ;
                case 158: return com.belnera.smash.proto.MessageId.GP_EMAIL_ITEM_RSP;
                case 159: return com.belnera.smash.proto.MessageId.GP_AMAZON_PURCHASE_REQ;
                case 160: return com.belnera.smash.proto.MessageId.GP_AMAZON_PURCHASE_RSP;
                case 167: return com.belnera.smash.proto.MessageId.GP_GARRELIN_PURCHASE_REQ;
                case 168: return com.belnera.smash.proto.MessageId.GP_GARRELIN_PURCHASE_RSP;
                case 171: return com.belnera.smash.proto.MessageId.GP_SHOP_REQ;
                case 172: return com.belnera.smash.proto.MessageId.GP_SHOP_RSP;
                case 173: return com.belnera.smash.proto.MessageId.GP_TANK_USE_REQ;
                case 174: return com.belnera.smash.proto.MessageId.GP_TANK_USE_RSP;
                case 175: return com.belnera.smash.proto.MessageId.GP_GUARDIAN_KEEPER_REQ;
                case 176: return com.belnera.smash.proto.MessageId.GP_GUARDIAN_KEEPER_RSP;
                case 177: return com.belnera.smash.proto.MessageId.GP_SLOT_BUY_REQ;
                case 178: return com.belnera.smash.proto.MessageId.GP_SLOT_BUY_RSP;
                case 179: return com.belnera.smash.proto.MessageId.GP_SLOT_CLEAR_REQ;
                case 180: return com.belnera.smash.proto.MessageId.GP_SLOT_CLEAR_RSP;
                case 181: return com.belnera.smash.proto.MessageId.GP_LEADERBOARD_JOCKEY_REQ;
                case 182: return com.belnera.smash.proto.MessageId.GP_LEADERBOARD_JOCKEY_RSP;
                case 183: return com.belnera.smash.proto.MessageId.GP_LEADERBOARD_ANIFORM_REQ;
                case 184: return com.belnera.smash.proto.MessageId.GP_LEADERBOARD_ANIFORM_RSP;
                case 185: return com.belnera.smash.proto.MessageId.GP_BAG_UNLOCK_REQ;
                case 186: return com.belnera.smash.proto.MessageId.GP_BAG_UNLOCK_RSP;
                case 187: return com.belnera.smash.proto.MessageId.GP_SKIN_BUY_REQ;
                case 188: return com.belnera.smash.proto.MessageId.GP_SKIN_BUY_RSP;
                case 189: return com.belnera.smash.proto.MessageId.GP_SKIN_EQUIP_REQ;
                case 190: return com.belnera.smash.proto.MessageId.GP_SKIN_EQUIP_RSP;
                case 191: return com.belnera.smash.proto.MessageId.GP_FEEDBACK_REQ;
                case 192: return com.belnera.smash.proto.MessageId.GP_FEEDBACK_RSP;
                case 193: return com.belnera.smash.proto.MessageId.GP_ACHIEVEMENT_TAG_REQ;
                case 194: return com.belnera.smash.proto.MessageId.GP_ACHIEVEMENT_TAG_RSP;
                case 195: return com.belnera.smash.proto.MessageId.GP_REVIVE_REQ;
                case 196: return com.belnera.smash.proto.MessageId.GP_REVIVE_RSP;
                case 197: return com.belnera.smash.proto.MessageId.Gp_ACHIEVEMENT_REWARD_REQ;
                case 198: return com.belnera.smash.proto.MessageId.Gp_ACHIEVEMENT_REWARD_RSP;
                case 199: return com.belnera.smash.proto.MessageId.GP_DAILYREWARD_REQ;
                case 200: return com.belnera.smash.proto.MessageId.GP_DAILYREWARD_RSP;
                case 205: return com.belnera.smash.proto.MessageId.GP_FREEGIFT_REQ;
                case 206: return com.belnera.smash.proto.MessageId.GP_FREEGIFT_RSP;
                case 300: return com.belnera.smash.proto.MessageId.GP_MESSAGE_RSP;
                case 301: return com.belnera.smash.proto.MessageId.GP_PLAY_TIME_REQ;
                case 302: return com.belnera.smash.proto.MessageId.GP_PLAY_TIME_RSP;
                case 303: return com.belnera.smash.proto.MessageId.GP_TRIGGER_FLAGS_REQ;
                case 304: return com.belnera.smash.proto.MessageId.GP_TRIGGER_FLAGS_RSP;
                case 305: return com.belnera.smash.proto.MessageId.Gp_RESARCH_THREAD_REQ;
                case 306: return com.belnera.smash.proto.MessageId.Gp_RESARCH_THREAD_RSP;
                // Values 401 and 402 map to members whose names put REQ and ACK at the end rather
                // than after MSG_ID, so searching by the usual prefix pattern will miss them.
                case 401: return com.belnera.smash.proto.MessageId.PAYMENT_QUERY_REQ;
                case 402: return com.belnera.smash.proto.MessageId.PAYMENT_QUERY_RSP;
                case 501: return com.belnera.smash.proto.MessageId.LB_CREATE_REQ;
                case 502: return com.belnera.smash.proto.MessageId.LB_CREATE_RSP;
                case 503: return com.belnera.smash.proto.MessageId.LB_UPDATE_REQ;
                case 504: return com.belnera.smash.proto.MessageId.LB_UPDATE_RSP;
                case 505: return com.belnera.smash.proto.MessageId.LB_UPDATE_USERNAME_REQ;
                case 506: return com.belnera.smash.proto.MessageId.LB_UPDATE_USERNAME_RSP;
                case 507: return com.belnera.smash.proto.MessageId.LB_DELETE_LADDER_REQ;
                case 508: return com.belnera.smash.proto.MessageId.LB_DELETE_LADDER_RSP;
                case 550: return com.belnera.smash.proto.MessageId.GP_MISSION_REQUEST_REQ;
                case 551: return com.belnera.smash.proto.MessageId.GP_MISSION_REQUEST_RSP;
                case 552: return com.belnera.smash.proto.MessageId.GP_MISSION_COMMIT_PROGRESS_REQ;
                case 553: return com.belnera.smash.proto.MessageId.GP_MISSION_COMMIT_PROGRESS_RSP;
                case 554: return com.belnera.smash.proto.MessageId.GP_MISSION_REWARD_REQ;
                case 555: return com.belnera.smash.proto.MessageId.GP_MISSION_REWARD_RSP;
                case 556: return com.belnera.smash.proto.MessageId.GP_MISSION_CHECK_REQ;
                case 557: return com.belnera.smash.proto.MessageId.GP_MISSION_CHECK_RSP;
                case 560: return com.belnera.smash.proto.MessageId.GP_FESTIVAL_REQ;
                case 561: return com.belnera.smash.proto.MessageId.GP_FESTIVAL_RSP;
                case 601: return com.belnera.smash.proto.MessageId.GP_SHOP_ENTRYCOUNT_REQ;
                case 602: return com.belnera.smash.proto.MessageId.GP_SHOP_ENTRYCOUNT_RSP;
                case 603: return com.belnera.smash.proto.MessageId.GP_PIT_FIGHT_REQ;
                case 604: return com.belnera.smash.proto.MessageId.GP_PIT_FIGHT_RSP;
                case 605: return com.belnera.smash.proto.MessageId.GP_SKILLTREE_ADD_POINT_REQ;
                case 606: return com.belnera.smash.proto.MessageId.GP_SKILLTREE_ADD_POINT_RSP;
                case 607: return com.belnera.smash.proto.MessageId.GP_USER_EVENT_FLAG_REQ;
                case 608: return com.belnera.smash.proto.MessageId.GP_USER_EVENT_FLAG_RSP;
                case 609: return com.belnera.smash.proto.MessageId.GP_TUTORIAL_DATA_REQ;
                case 610: return com.belnera.smash.proto.MessageId.GP_TUTORIAL_DATA_RSP;
                case 611: return com.belnera.smash.proto.MessageId.GP_USER_TUTORIAL_FLAG_REQ;
                case 612: return com.belnera.smash.proto.MessageId.GP_USER_TUTORIAL_FLAG_RSP;
                // Any number without a case, for example 105, 113 or 210, reaches this branch, and
                // the reader's ThrowEnumException raises a protobuf-net exception naming the enum
                // type and the offending value.
                default: source.ThrowEnumException(typeof(com.belnera.smash.proto.MessageId), value); break;
            }
        return default(com.belnera.smash.proto.MessageId);
    }
    /// <summary>
    /// Serializes a MessagePackage as a sequence of field-1 records, one per contained Message,
    /// followed by any unknown fields that were kept from an earlier read.
    /// </summary>
    private static void Write(com.belnera.smash.proto.MessagePackage instance, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact MessagePackage type is accepted; a derived instance is rejected because
        // this writer knows only the base layout and would silently drop the subclass's extra
        // data.
        if (instance.GetType() != typeof(com.belnera.smash.proto.MessagePackage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.MessagePackage), instance.GetType());
        // A null list writes nothing for field 1, so on the wire it is indistinguishable from an
        // empty list.
        if (instance.message != null)
        {
            System.Collections.Generic.List<com.belnera.smash.proto.Message>.Enumerator en = instance.message.GetEnumerator();
            // The list is written unpacked: each element gets its own field header, so a package
            // holding three messages produces three separate field-1 records in list order.
            while (en.MoveNext())
            {
                // Field 1 with the length-delimited wire type gives the tag byte (1 << 3) | 2 =
                // 10, which is what the reader sees before each embedded Message.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // StartSubItem reserves room for the length prefix and EndSubItem fills it in once
                // the nested Write has finished, so the Message overload of Write must run between
                // those two calls and write nothing outside them.
                global::ProtoBuf.SubItemToken token_subitem = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
                Write(en.Current, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_subitem, dest);
            }
        }
        // Unknown fields captured when this object was read are written back after the known
        // fields, so a package can pass through this code without losing data this model does not
        // understand.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fields until the end of the current message; if a non-null instance is passed in,
    /// fields are merged into it, otherwise an instance is created on the first field or at the
    /// end.
    /// </summary>
    private static com.belnera.smash.proto.MessagePackage Read(com.belnera.smash.proto.MessagePackage instance, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or at the limit set by an enclosing
        // StartSubItem, which is what stops this loop for a nested package.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // Creation is deferred until a field actually arrives; NoteObject registers
                    // the new object with the reader so its reference tracking sees it before any
                    // nested reads start.
                    if (instance == null)
                    {
                        com.belnera.smash.proto.MessagePackage obj = new com.belnera.smash.proto.MessagePackage();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                        instance = obj;
                    }
                    // New elements are appended after any messages the instance already holds, so
                    // merging into an existing package extends its list rather than replacing it.
                    System.Collections.Generic.List<com.belnera.smash.proto.Message> list = instance.message;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<com.belnera.smash.proto.Message>();
                    }
                    // The field number is saved so that the loop below can keep consuming records
                    // only while the following headers repeat that same number.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read stops at the end of this element and does not
                        // run into the next one.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // A null instance is passed so each element is a freshly created Message,
                        // never a merge into a previous element.
                        com.belnera.smash.proto.Message item = Read((com.belnera.smash.proto.Message)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
            }
            // Any field number other than 1 lands here; the instance is still created so that the
            // unknown field has an object to be attached to.
            if (instance == null)
            {
                com.belnera.smash.proto.MessagePackage created = new com.belnera.smash.proto.MessagePackage();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }
            // The unrecognised field is stored as extension data on the instance, and the Write
            // overload above emits it again through AppendExtensionData.
            source.AppendExtensionData(instance);
        }
        // An empty payload, or one that ends before any field, still yields a new non-null package
        // instead of null.
        if (instance == null)
        {
            com.belnera.smash.proto.MessagePackage created = new com.belnera.smash.proto.MessagePackage();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Serializes MissionData in field order 1, 2, 3: the mission id, one record per requirement
    /// progress entry, then the completion flag.
    /// </summary>
    private static void Write(com.belnera.smash.proto.MissionData instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(com.belnera.smash.proto.MissionData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.MissionData), instance.GetType());
        // The id is always written, even when it is 0; for example an id of 0 produces the tag
        // byte 8 followed by a varint 0.
        int num = instance.missionId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        // A null progresses list writes no field-2 records, the same as an empty list.
        if (instance.progresses != null)
        {
            System.Collections.Generic.List<com.belnera.smash.proto.RequirementProgressData>.Enumerator en = instance.progresses.GetEnumerator();
            while (en.MoveNext())
            {
                // Each progress entry is an unpacked, length-delimited field 2, tag byte (2 << 3)
                // | 2 = 18, and is written by the RequirementProgressData overload inside its own
                // sub-item.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token_subitem = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
                Write(en.Current, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_subitem, dest);
            }
        }
        // The completion flag is written unconditionally, so false still costs two bytes on the
        // wire: tag 24 and a varint 0.
        bool flag = instance.isCompleted;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Fields may arrive in any order and any number of times; for fields 1 and 3 the last
    /// occurrence wins, while field 2 appends to the existing list.
    /// </summary>
    private static com.belnera.smash.proto.MissionData Read(com.belnera.smash.proto.MissionData instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        com.belnera.smash.proto.MissionData obj;
                        obj = new com.belnera.smash.proto.MissionData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                        instance = obj;
                    }
                    int missionId;
                    // The id is read as a plain varint int32, the same encoding Write uses, so
                    // negative ids round-trip as ten-byte varints.
                    missionId = source.ReadInt32();
                    instance.missionId = missionId;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        com.belnera.smash.proto.MissionData obj;
                        obj = new com.belnera.smash.proto.MissionData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                        instance = obj;
                    }
                    // Entries are appended to whatever the list already holds, so merging into an
                    // existing MissionData keeps its earlier progress entries ahead of the newly
                    // read ones.
                    System.Collections.Generic.List<com.belnera.smash.proto.RequirementProgressData> list = instance.progresses;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<com.belnera.smash.proto.RequirementProgressData>();
                    }
                    // Remembered so the loop below only keeps consuming headers that repeat field
                    // 2.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each progress entry is read into a new object within the length limit
                        // set by StartSubItem, which EndSubItem then checks and releases.
                        com.belnera.smash.proto.RequirementProgressData item = Read((com.belnera.smash.proto.RequirementProgressData)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                case 3:
                    if (instance == null)
                    {
                        com.belnera.smash.proto.MissionData obj;
                        obj = new com.belnera.smash.proto.MissionData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                        instance = obj;
                    }
                    bool isCompleted;
                    // Any non-zero varint is read as true.
                    isCompleted = source.ReadBoolean();
                    instance.isCompleted = isCompleted;
                    continue;
            }
            // Field numbers other than 1 to 3 are kept as extension data instead of being
            // discarded, so Write can pass them through unchanged.
            if (instance == null)
            {
                com.belnera.smash.proto.MissionData obj;
                obj = new com.belnera.smash.proto.MissionData();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                instance = obj;
            }
            source.AppendExtensionData(instance);
        }
        // A MissionData with no fields on the wire still comes back as a new object.
        if (instance == null)
        {
            com.belnera.smash.proto.MissionData obj;
            obj = new com.belnera.smash.proto.MissionData();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        return instance;
    }
    /// <summary>
    /// Serializes a PaymentData as id, state and tid, all varint fields that are written even when
    /// zero, followed by preserved unknown fields.
    /// </summary>
    private static void Write(com.belnera.smash.proto.PaymentData instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(com.belnera.smash.proto.PaymentData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.PaymentData), instance.GetType());
        int num = instance.id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        // The field-2 header is written before the state is checked, and the value that follows is
        // the enum's underlying integer.
        com.belnera.smash.proto.PaymentState state = instance.state;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        switch ((int)state)
        {
            // Only underlying values 0, 1 and 2 are written; any other value cast into
            // PaymentState is refused instead of being sent to the peer.
            case 0:
            case 1:
            case 2:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)state, dest);
                break;
            default:
                // The writer's ThrowEnumException raises a protobuf-net exception that reports the
                // unsupported state.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, state);
                break;
        }
        // tid is always written; for example a tid of 5 becomes tag 24 followed by the single byte
        // 5.
        int num2 = instance.tid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads PaymentData fields in any order, with the last occurrence of each field overwriting
    /// earlier ones, and merges into the passed instance when one is given.
    /// </summary>
    private static com.belnera.smash.proto.PaymentData Read(com.belnera.smash.proto.PaymentData instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        com.belnera.smash.proto.PaymentData created;
                        created = new com.belnera.smash.proto.PaymentData();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    int id;
                    // The id is read as a plain varint int32, mirroring the WriteInt32 call in
                    // Write.
                    id = source.ReadInt32();
                    instance.id = id;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        com.belnera.smash.proto.PaymentData created;
                        created = new com.belnera.smash.proto.PaymentData();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // The state arrives as a raw int and is range-checked before the cast, so the
                    // same three values that Write accepts are the only ones Read accepts.
                    int stateValue = source.ReadInt32();
                    switch (stateValue)
                    {
                        case 0:
                        case 1:
                        case 2:
                            // Values 0 to 2 are cast directly, because they are taken to be the
                            // same underlying numbers that Write sent.
                            instance.state = (com.belnera.smash.proto.PaymentState)stateValue;
                            continue;
                        default:
                            // An out-of-range state such as 3 is reported through the reader's
                            // ThrowEnumException, which raises a protobuf-net exception naming
                            // PaymentState and the value.
                            source.ThrowEnumException(typeof(com.belnera.smash.proto.PaymentState), stateValue);
                            instance.state = default(com.belnera.smash.proto.PaymentState);
                            continue;
                    }
                case 3:
                    if (instance == null)
                    {
                        com.belnera.smash.proto.PaymentData created;
                        created = new com.belnera.smash.proto.PaymentData();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    int tid;
                    // tid is read as a plain varint int32 with no range check, so any int value
                    // read here is stored as it is.
                    tid = source.ReadInt32();
                    instance.tid = tid;
                    continue;
            }
            // Any field number other than 1 to 3 is stored as extension data so it can be written
            // out again.
            if (instance == null)
            {
                com.belnera.smash.proto.PaymentData created;
                created = new com.belnera.smash.proto.PaymentData();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }
            source.AppendExtensionData(instance);
        }
        // An empty payload still produces a new PaymentData whose fields hold whatever the
        // constructor set.
        if (instance == null)
        {
            com.belnera.smash.proto.PaymentData created;
            created = new com.belnera.smash.proto.PaymentData();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Serializes a PaymentQueryReq with a mandatory id and five optional string fields, each gated
    /// by its own Specified flag, then appends preserved unknown fields.
    /// </summary>
    private static void Write(com.belnera.smash.proto.PaymentQueryReq instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(com.belnera.smash.proto.PaymentQueryReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.PaymentQueryReq), instance.GetType());
        // Unlike the string fields the id has no Specified flag, so field 1 is emitted on every
        // call, even when the id is 0.
        int num = instance.id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        // A string field is written only when its Specified flag is true and its value is
        // non-null; for example, paymentTypeSpecified true with a null paymentType writes nothing
        // for field 2.
        if (instance.paymentTypeSpecified)
        {
            string paymentType = instance.paymentType;
            if (paymentType != null)
            {
                // Strings are length-delimited, so an empty but specified string is still sent, as
                // tag 18 followed by a zero length.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(paymentType, dest);
            }
        }
        // orderID follows the same rule as paymentType and goes to field 3 when both its flag and
        // its value allow it.
        if (instance.orderIDSpecified)
        {
            string orderID = instance.orderID;
            if (orderID != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(orderID, dest);
            }
        }
        // param1, param2 and param3 map to fields 4, 5 and 6 in that order, each checked
        // independently, so any subset of them can be present.
        if (instance.param1Specified)
        {
            string param = instance.param1;
            if (param != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(param, dest);
            }
        }
        // param2 is skipped on its own flag or on null, with no effect on whether param1 or param3
        // is written.
        if (instance.param2Specified)
        {
            string param = instance.param2;
            if (param != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(param, dest);
            }
        }
        // param3, the last optional field, is written as field 6, tag byte (6 << 3) | 2 = 50.
        if (instance.param3Specified)
        {
            string param = instance.param3;
            if (param != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(param, dest);
            }
        }
        // Extension data is appended last, after all known fields, matching the order used by the
        // other Write overloads in this model.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
