/*
 * Writes a MessageHead as protobuf wire data through protobuf-net's ProtoWriter, as one partial
 * piece of the EldaNor type model. Fields go out in ascending field-number order. message_id
 * (field 1) is written unconditionally. session_id (2), user_id (3), error_code (4), encryption
 * (5) and sid (6) are each written only when their Specified flag is set, and any extension data
 * is appended last. The two enum fields are not cast to integers: each member is looked up in an
 * explicit case table that gives its wire number, and a value missing from the table throws.
 */
using System;
using ProtoBuf;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using com.belnera.smash.proto;

    public sealed partial class EldaNor : ProtoBuf.Meta.TypeModel
    {
    /// <summary>
    /// Emits only the field records of obj, with no length prefix or enclosing tag of its own.
    /// Being private static, it is reachable only from inside EldaNor. A null obj fails at the
    /// GetType call below with a NullReferenceException before anything is written.
    /// </summary>
    private static void Write(MessageHead obj, ProtoWriter dest)
    {
        // The type must match exactly, so an instance of any class derived from MessageHead is
        // rejected here rather than being written as if it were a plain MessageHead.
        if(obj.GetType() != typeof(MessageHead)) ThrowUnexpectedSubtype(typeof(MessageHead), obj.GetType());
// message_id has no Specified check, so every header carries field 1, even when its value is
// ERROR.
MessageId tmp2 = obj.message_id;
        // A field header is the tag (field << 3) | wire type, so field 1 as a varint is the single
        // byte 0x08, and the value written by the switch follows it.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // The wire number comes from this table, not from the enum's underlying integer, so
        // renumbering a MessageId member in its declaration does not change the output. A member
        // added to MessageId without a case here falls to the default and throws.
        switch(tmp2)
        {
            // Zero is still written explicitly, because nothing here skips default values. ERROR
            // therefore produces the two bytes 0x08 0x00.
            case MessageId.ERROR: ProtoWriter.WriteInt32(0, dest); break;
            case MessageId.VERSION_REQ: ProtoWriter.WriteInt32(1, dest); break;
            case MessageId.VERSION_RSP: ProtoWriter.WriteInt32(2, dest); break;
            // The wire numbers are not contiguous; after VERSION_RSP (2) the table jumps to 13.
            // LOGIN_REQ produces 0x08 0x0D.
            case MessageId.LOGIN_REQ: ProtoWriter.WriteInt32(13, dest); break;
            case MessageId.LOGIN_RSP: ProtoWriter.WriteInt32(14, dest); break;
            case MessageId.LOGIN_SMART_REQ: ProtoWriter.WriteInt32(15, dest); break;
            case MessageId.LOGIN_SMART_RSP: ProtoWriter.WriteInt32(16, dest); break;
            // The social, platform, link-code and user-delete login messages occupy 51 to 60 in
            // request/response pairs, with the request odd and the response even.
            case MessageId.LOGIN_SOCIAL_BINDING_REQ: ProtoWriter.WriteInt32(51, dest); break;
            case MessageId.LOGIN_SOCIAL_BINDING_RSP: ProtoWriter.WriteInt32(52, dest); break;
            case MessageId.LOGIN_PLATFORM_BINDING_REQ: ProtoWriter.WriteInt32(53, dest); break;
            case MessageId.LOGIN_PLATFORM_BINDING_RSP: ProtoWriter.WriteInt32(54, dest); break;
            case MessageId.LOGIN_LINKCODE_REQ: ProtoWriter.WriteInt32(55, dest); break;
            case MessageId.LOGIN_LINKCODE_RSP: ProtoWriter.WriteInt32(56, dest); break;
            case MessageId.LOGIN_LINKCODE_SUBMIT_REQ: ProtoWriter.WriteInt32(57, dest); break;
            case MessageId.LOGIN_LINKCODE_SUBMIT_RSP: ProtoWriter.WriteInt32(58, dest); break;
            case MessageId.LOGIN_USER_DELETE_REQ: ProtoWriter.WriteInt32(59, dest); break;
            case MessageId.LOGIN_USER_DELETE_RSP: ProtoWriter.WriteInt32(60, dest); break;
            // Values of 128 and above take two varint bytes. For example, GP_USERDATA_REQ (101) is
            // still one byte, 0x65, while 202 becomes 0xCA 0x01.
            case MessageId.GP_USERDATA_REQ: ProtoWriter.WriteInt32(101, dest); break;
            case MessageId.GP_USERDATA_RSP: ProtoWriter.WriteInt32(102, dest); break;
            case MessageId.GP_USERDATA_STORE_REQ: ProtoWriter.WriteInt32(103, dest); break;
            case MessageId.GP_USERDATA_STORE_RSP: ProtoWriter.WriteInt32(104, dest); break;
            case MessageId.GP_CHARACTER_CREATE_REQ: ProtoWriter.WriteInt32(107, dest); break;
            case MessageId.GP_CHARACTER_CREATE_RSP: ProtoWriter.WriteInt32(108, dest); break;
            case MessageId.GP_COMMIT_FIGHT_REQ: ProtoWriter.WriteInt32(109, dest); break;
            case MessageId.GP_COMMIT_FIGHT_RSP: ProtoWriter.WriteInt32(110, dest); break;
            case MessageId.GP_SELECT_ICON_REQ: ProtoWriter.WriteInt32(111, dest); break;
            case MessageId.GP_SELECT_ICON_RSP: ProtoWriter.WriteInt32(112, dest); break;
            // GP_USERDATA_UPDATE_RSP has a case here, but no request with 113 does, so this value
            // is written without a matching request entry in the table.
            case MessageId.GP_USERDATA_UPDATE_RSP: ProtoWriter.WriteInt32(114, dest); break;
            // The case order does not follow the numbers, for example 201 to 209 before 115. A
            // switch matches on value, so the order of the cases does not affect what is written.
            case MessageId.GP_LIST_CHARACTER_REQ: ProtoWriter.WriteInt32(201, dest); break;
            case MessageId.GP_LIST_CHARACTER_RSP: ProtoWriter.WriteInt32(202, dest); break;
            case MessageId.GP_CHARACTER_DATA_REQ: ProtoWriter.WriteInt32(203, dest); break;
            case MessageId.GP_CHARACTER_DATA_RSP: ProtoWriter.WriteInt32(204, dest); break;
            case MessageId.GP_NEW_LIST_CHARACTER_REQ: ProtoWriter.WriteInt32(207, dest); break;
            case MessageId.GP_NEW_LIST_CHARACTER_RSP: ProtoWriter.WriteInt32(208, dest); break;
            case MessageId.GP_DEBUG_CHARACTER_DATA_REQ: ProtoWriter.WriteInt32(209, dest); break;
            case MessageId.GP_UNLOCK_COMBO_REQ: ProtoWriter.WriteInt32(115, dest); break;
            case MessageId.GP_UNLOCK_COMBO_RSP: ProtoWriter.WriteInt32(116, dest); break;
            case MessageId.GP_PING_REQ: ProtoWriter.WriteInt32(117, dest); break;
            case MessageId.GP_PING_RSP: ProtoWriter.WriteInt32(118, dest); break;
            case MessageId.GP_FRIEND_JUDGE_REQ: ProtoWriter.WriteInt32(135, dest); break;
            case MessageId.GP_FRIEND_JUDGE_RSP: ProtoWriter.WriteInt32(136, dest); break;
            case MessageId.GP_CHANGE_CHARACTER_NAME_REQ: ProtoWriter.WriteInt32(163, dest); break;
            case MessageId.GP_CHANGE_CHARACTER_NAME_RSP: ProtoWriter.WriteInt32(164, dest); break;
            case MessageId.GP_ITEM_USE_REQ: ProtoWriter.WriteInt32(151, dest); break;
            case MessageId.GP_ITEM_USE_RSP: ProtoWriter.WriteInt32(152, dest); break;
            case MessageId.GP_ITEM_BUY_REQ: ProtoWriter.WriteInt32(153, dest); break;
            case MessageId.GP_ITEM_BUY_RSP: ProtoWriter.WriteInt32(154, dest); break;
            case MessageId.GP_ITEM_SELL_REQ: ProtoWriter.WriteInt32(155, dest); break;
            case MessageId.GP_ITEM_SELL_RSP: ProtoWriter.WriteInt32(156, dest); break;
            case MessageId.GP_EMAIL_ITEM_REQ: ProtoWriter.WriteInt32(157, dest); break;
            case MessageId.GP_EMAIL_ITEM_RSP: ProtoWriter.WriteInt32(158, dest); break;
            case MessageId.GP_AMAZON_PURCHASE_REQ: ProtoWriter.WriteInt32(159, dest); break;
            case MessageId.GP_AMAZON_PURCHASE_RSP: ProtoWriter.WriteInt32(160, dest); break;
            case MessageId.GP_GARRELIN_PURCHASE_REQ: ProtoWriter.WriteInt32(167, dest); break;
            case MessageId.GP_GARRELIN_PURCHASE_RSP: ProtoWriter.WriteInt32(168, dest); break;
            case MessageId.GP_SHOP_REQ: ProtoWriter.WriteInt32(171, dest); break;
            case MessageId.GP_SHOP_RSP: ProtoWriter.WriteInt32(172, dest); break;
            case MessageId.GP_TANK_USE_REQ: ProtoWriter.WriteInt32(173, dest); break;
            case MessageId.GP_TANK_USE_RSP: ProtoWriter.WriteInt32(174, dest); break;
            case MessageId.GP_GUARDIAN_KEEPER_REQ: ProtoWriter.WriteInt32(175, dest); break;
            case MessageId.GP_GUARDIAN_KEEPER_RSP: ProtoWriter.WriteInt32(176, dest); break;
            case MessageId.GP_SLOT_BUY_REQ: ProtoWriter.WriteInt32(177, dest); break;
            case MessageId.GP_SLOT_BUY_RSP: ProtoWriter.WriteInt32(178, dest); break;
            case MessageId.GP_SLOT_CLEAR_REQ: ProtoWriter.WriteInt32(179, dest); break;
            case MessageId.GP_SLOT_CLEAR_RSP: ProtoWriter.WriteInt32(180, dest); break;
            case MessageId.GP_LEADERBOARD_JOCKEY_REQ: ProtoWriter.WriteInt32(181, dest); break;
            case MessageId.GP_LEADERBOARD_JOCKEY_RSP: ProtoWriter.WriteInt32(182, dest); break;
            case MessageId.GP_LEADERBOARD_ANIFORM_REQ: ProtoWriter.WriteInt32(183, dest); break;
            case MessageId.GP_LEADERBOARD_ANIFORM_RSP: ProtoWriter.WriteInt32(184, dest); break;
            case MessageId.GP_BAG_UNLOCK_REQ: ProtoWriter.WriteInt32(185, dest); break;
            case MessageId.GP_BAG_UNLOCK_RSP: ProtoWriter.WriteInt32(186, dest); break;
            case MessageId.GP_SKIN_BUY_REQ: ProtoWriter.WriteInt32(187, dest); break;
            case MessageId.GP_SKIN_BUY_RSP: ProtoWriter.WriteInt32(188, dest); break;
            case MessageId.GP_SKIN_EQUIP_REQ: ProtoWriter.WriteInt32(189, dest); break;
            case MessageId.GP_SKIN_EQUIP_RSP: ProtoWriter.WriteInt32(190, dest); break;
            case MessageId.GP_FEEDBACK_REQ: ProtoWriter.WriteInt32(191, dest); break;
            case MessageId.GP_FEEDBACK_RSP : ProtoWriter.WriteInt32(192, dest); break;
            case MessageId.GP_ACHIEVEMENT_TAG_REQ : ProtoWriter.WriteInt32(193, dest); break;
            case MessageId.GP_ACHIEVEMENT_TAG_RSP : ProtoWriter.WriteInt32(194, dest); break;
            case MessageId.GP_REVIVE_REQ : ProtoWriter.WriteInt32(195, dest); break;
            case MessageId.GP_REVIVE_RSP : ProtoWriter.WriteInt32(196, dest); break;
            case MessageId.Gp_ACHIEVEMENT_REWARD_REQ : ProtoWriter.WriteInt32(197, dest); break;
            case MessageId.Gp_ACHIEVEMENT_REWARD_RSP : ProtoWriter.WriteInt32(198, dest); break;
            case MessageId.GP_DAILYREWARD_REQ : ProtoWriter.WriteInt32(199, dest); break;
            case MessageId.GP_DAILYREWARD_RSP : ProtoWriter.WriteInt32(200, dest); break;
            case MessageId.GP_FREEGIFT_REQ : ProtoWriter.WriteInt32(205, dest); break;
            case MessageId.GP_FREEGIFT_RSP : ProtoWriter.WriteInt32(206, dest); break;
            // Example of a two-byte value: 300 is 0b1_0010_1100. The low seven bits with the
            // continuation bit set give 0xAC, and 300 >> 7 = 2 gives 0x02, so the field is 0x08
            // 0xAC 0x02.
            case MessageId.GP_MESSAGE_RSP: ProtoWriter.WriteInt32(300, dest); break;
            case MessageId.GP_PLAY_TIME_REQ: ProtoWriter.WriteInt32(301, dest); break;
            case MessageId.GP_PLAY_TIME_RSP: ProtoWriter.WriteInt32(302, dest); break;
            case MessageId.GP_TRIGGER_FLAGS_REQ: ProtoWriter.WriteInt32(303, dest); break;
            case MessageId.GP_TRIGGER_FLAGS_RSP: ProtoWriter.WriteInt32(304, dest); break;
            case MessageId.Gp_RESARCH_THREAD_REQ: ProtoWriter.WriteInt32(305, dest); break;
            case MessageId.Gp_RESARCH_THREAD_RSP: ProtoWriter.WriteInt32(306, dest); break;
            // PAYMENT_QUERY, the LB_ group and the mission/shop groups below keep the same pairing
            // rule, with the response one above its request.
            case MessageId.PAYMENT_QUERY_REQ: ProtoWriter.WriteInt32(401, dest); break;
            case MessageId.PAYMENT_QUERY_RSP: ProtoWriter.WriteInt32(402, dest); break;
            case MessageId.LB_CREATE_REQ: ProtoWriter.WriteInt32(501, dest); break;
            case MessageId.LB_CREATE_RSP: ProtoWriter.WriteInt32(502, dest); break;
            case MessageId.LB_UPDATE_REQ: ProtoWriter.WriteInt32(503, dest); break;
            case MessageId.LB_UPDATE_RSP: ProtoWriter.WriteInt32(504, dest); break;
            case MessageId.LB_UPDATE_USERNAME_REQ: ProtoWriter.WriteInt32(505, dest); break;
            case MessageId.LB_UPDATE_USERNAME_RSP: ProtoWriter.WriteInt32(506, dest); break;
            case MessageId.LB_DELETE_LADDER_REQ: ProtoWriter.WriteInt32(507, dest); break;
            case MessageId.LB_DELETE_LADDER_RSP: ProtoWriter.WriteInt32(508, dest); break;
            case MessageId.GP_MISSION_REQUEST_REQ: ProtoWriter.WriteInt32(550, dest); break;
            case MessageId.GP_MISSION_REQUEST_RSP: ProtoWriter.WriteInt32(551, dest); break;
            case MessageId.GP_MISSION_COMMIT_PROGRESS_REQ: ProtoWriter.WriteInt32(552, dest); break;
            case MessageId.GP_MISSION_COMMIT_PROGRESS_RSP: ProtoWriter.WriteInt32(553, dest); break;
            case MessageId.GP_MISSION_REWARD_REQ: ProtoWriter.WriteInt32(554, dest); break;
            case MessageId.GP_MISSION_REWARD_RSP: ProtoWriter.WriteInt32(555, dest); break;
            case MessageId.GP_MISSION_CHECK_REQ: ProtoWriter.WriteInt32(556, dest); break;
            case MessageId.GP_MISSION_CHECK_RSP: ProtoWriter.WriteInt32(557, dest); break;
            case MessageId.GP_FESTIVAL_REQ: ProtoWriter.WriteInt32(560, dest); break;
            case MessageId.GP_FESTIVAL_RSP: ProtoWriter.WriteInt32(561, dest); break;
            case MessageId.GP_SHOP_ENTRYCOUNT_REQ: ProtoWriter.WriteInt32(601, dest); break;
            case MessageId.GP_SHOP_ENTRYCOUNT_RSP: ProtoWriter.WriteInt32(602, dest); break;
            case MessageId.GP_PIT_FIGHT_REQ: ProtoWriter.WriteInt32(603, dest); break;
            case MessageId.GP_PIT_FIGHT_RSP: ProtoWriter.WriteInt32(604, dest); break;
            case MessageId.GP_SKILLTREE_ADD_POINT_REQ: ProtoWriter.WriteInt32(605, dest); break;
            case MessageId.GP_SKILLTREE_ADD_POINT_RSP: ProtoWriter.WriteInt32(606, dest); break;
            case MessageId.GP_USER_EVENT_FLAG_REQ: ProtoWriter.WriteInt32(607, dest); break;
            case MessageId.GP_USER_EVENT_FLAG_RSP: ProtoWriter.WriteInt32(608, dest); break;
            case MessageId.GP_TUTORIAL_DATA_REQ: ProtoWriter.WriteInt32(609, dest); break;
            case MessageId.GP_TUTORIAL_DATA_RSP: ProtoWriter.WriteInt32(610, dest); break;
            case MessageId.GP_USER_TUTORIAL_FLAG_REQ: ProtoWriter.WriteInt32(611, dest); break;
            case MessageId.GP_USER_TUTORIAL_FLAG_RSP: ProtoWriter.WriteInt32(612, dest); break;
            // This is reached by any MessageId value that has no case, for example a number cast
            // into the enum. ThrowEnumException then raises an exception instead of writing a
            // guessed value.
            default: ProtoWriter.ThrowEnumException(dest, tmp2); break;
        }

        // The Specified flag decides presence, so a session_id set without its flag is silently
        // left out of the output.
        if(obj.session_idSpecified)
        {
            string tmp4 = obj.session_id;
            // Both conditions must hold. A Specified flag with a null string writes neither the
            // header nor a value, because the header is written inside this check.
            if(tmp4 != null)
            {
            // The String wire type writes a varint byte length followed by the UTF-8 bytes. An
            // empty string therefore gives 0x12 0x00.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(tmp4, dest);
            }
        }
        // Written only when Specified, so a user_id of 0 can still be sent deliberately by setting
        // the flag.
        if(obj.user_idSpecified)
        {
            int tmp6 = obj.user_id;
            // An int32 varint keeps its sign. Under the protobuf encoding, a negative user_id is
            // sign-extended to ten bytes, while 0 to 127 take one byte after the tag 0x18.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp6, dest);
        }
        // Unlike message_id, error_code is optional. An enum value cannot be null, so only the
        // flag is checked.
        if(obj.error_codeSpecified)
        {
ErrorCode tmp8 = obj.error_code;
        // Field 4 as a varint gives the tag byte 0x20. SESSION_INVALID, for example, is written as
        // 0x20 0x32.
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        // This is the same table-lookup scheme as message_id. Members missing from the table reach
        // the default below and throw, and at that point the field 4 header has already been
        // written.
        switch(tmp8)
        {
            // SERVER_ERROR maps to 0 and NONE to 1, so a zero value on the wire is read as
            // SERVER_ERROR, not as NONE or SUCCESS.
            case ErrorCode.SERVER_ERROR: ProtoWriter.WriteInt32(0, dest); break;
            case ErrorCode.NONE: ProtoWriter.WriteInt32(1, dest); break;
            case ErrorCode.EXISTED: ProtoWriter.WriteInt32(2, dest); break;
            case ErrorCode.SUCCESS: ProtoWriter.WriteInt32(3, dest); break;
            case ErrorCode.FAIL: ProtoWriter.WriteInt32(4, dest); break;
            case ErrorCode.LOGIN_REGIST_NONE: ProtoWriter.WriteInt32(5, dest); break;
            case ErrorCode.LOGIN_REGIST_SUCCESS: ProtoWriter.WriteInt32(6, dest); break;
            case ErrorCode.LOGIN_REGIST_FAIL: ProtoWriter.WriteInt32(7, dest); break;
            case ErrorCode.LOGIN_REGIST_USER_EXISTED: ProtoWriter.WriteInt32(8, dest); break;
            case ErrorCode.LOGIN_NONE: ProtoWriter.WriteInt32(9, dest); break;
            case ErrorCode.LOGIN_SUCCESS: ProtoWriter.WriteInt32(10, dest); break;
            case ErrorCode.LOGIN_FAIL: ProtoWriter.WriteInt32(11, dest); break;
            case ErrorCode.LOGIN_EXISTED: ProtoWriter.WriteInt32(12, dest); break;
            // Error codes are grouped in blocks with gaps: 20, 30s, 40, 50s, 60s, 100s, 120s, 130
            // and 140s.
            case ErrorCode.INVALID_MESSAGE_SID: ProtoWriter.WriteInt32(20, dest); break;
            case ErrorCode.CHARACTER_NOT_EXIST: ProtoWriter.WriteInt32(30, dest); break;
            case ErrorCode.CHARACTER_SLOTS_FULL: ProtoWriter.WriteInt32(31, dest); break;
            case ErrorCode.RESOURCE_NOT_ENOUGH: ProtoWriter.WriteInt32(40, dest); break;
            case ErrorCode.SESSION_INVALID: ProtoWriter.WriteInt32(50, dest); break;
            case ErrorCode.FAIL_BY_GUARDIAN_LESS_MONEY: ProtoWriter.WriteInt32(51, dest); break;
            case ErrorCode.SESSION_TIME_OUT: ProtoWriter.WriteInt32(52, dest); break;
            case ErrorCode.SOCIAL_BINDING_SERIAL_NUMBER_NONE: ProtoWriter.WriteInt32(60, dest); break;
            case ErrorCode.SOCIAL_BINDING_SN_EXSIST: ProtoWriter.WriteInt32(61, dest); break;
            case ErrorCode.GP_USERDATA_REQUEST_NONE: ProtoWriter.WriteInt32(101, dest); break;
            case ErrorCode.GP_USERDATA_REQUEST_SUCCESS: ProtoWriter.WriteInt32(102, dest); break;
            case ErrorCode.GP_USERDATA_REQUEST_NOT_LOGIN: ProtoWriter.WriteInt32(103, dest); break;
            case ErrorCode.GP_USERDATA_STORE_NONE: ProtoWriter.WriteInt32(106, dest); break;
            case ErrorCode.GP_USERDATA_STORE_SUCCESS: ProtoWriter.WriteInt32(107, dest); break;
            case ErrorCode.GP_USERDATA_STORE_NOT_LOGIN: ProtoWriter.WriteInt32(108, dest); break;
            case ErrorCode.GP_ITEM_NOT_FOUND: ProtoWriter.WriteInt32(120, dest); break;
            case ErrorCode.GP_ITEM_INVALID_TID: ProtoWriter.WriteInt32(121, dest); break;
            case ErrorCode.GP_ITEM_NOT_USABLE: ProtoWriter.WriteInt32(122, dest); break;
            case ErrorCode.GP_ITEM_INVENTORY_FULL: ProtoWriter.WriteInt32(123, dest); break;
            case ErrorCode.GP_ITEM_INVALID_GOODS: ProtoWriter.WriteInt32(124, dest); break;
            case ErrorCode.PREVIOUS_FIGHT_NOT_FINISHED: ProtoWriter.WriteInt32(130, dest); break;
            case ErrorCode.MISSION_NOT_EXIST: ProtoWriter.WriteInt32(140, dest); break;
            case ErrorCode.MISSION_NOT_COMPELTE: ProtoWriter.WriteInt32(141, dest); break;
            // This throws for any ErrorCode value without a case, in the same way as the
            // message_id default.
            default: ProtoWriter.ThrowEnumException(dest, tmp8); break;
        }
        }

        // encryption is a plain int with no mapping; its value is written exactly as given, under
        // tag 0x28.
        if(obj.encryptionSpecified)
        {
            int tmp10 = obj.encryption;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp10, dest);
        }
        // sid is written as a raw int32 under field 6, with tag 0x30, whenever its flag is set.
        if(obj.sidSpecified)
        {
            int tmp12 = obj.sid;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp12, dest);
        }
        // This runs after all known fields, so any extension data obj holds is appended behind
        // field 6, in the order kept by protobuf-net.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
