using System;
using ProtoBuf;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.belnera.smash.proto {

    public sealed partial class EldaNor : ProtoBuf.Meta.TypeModel
    {
    private static void Write(MessageHead obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(MessageHead)) ThrowUnexpectedSubtype(typeof(MessageHead), obj.GetType());
MessageId tmp2 = obj.message_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
        switch(tmp2)
        {
            case MessageId._000_NONE: ProtoWriter.WriteInt32(0, dest); break;
            case MessageId._001_C2S_LOGIN: ProtoWriter.WriteInt32(1, dest); break;
            case MessageId._002_C2S_LOGIN_LIGHT: ProtoWriter.WriteInt32(2, dest); break;
            case MessageId._013_C2S_SIMPLE_GAME_MATCH: ProtoWriter.WriteInt32(13, dest); break;
            case MessageId._014_C2S_SIMPLE_GAME_LEAVE: ProtoWriter.WriteInt32(14, dest); break;
            case MessageId._015_C2S_SMASH_GAME_MATCH: ProtoWriter.WriteInt32(15, dest); break;
            case MessageId._016_C2S_SMASH_GAME_LEAVE: ProtoWriter.WriteInt32(16, dest); break;
            case MessageId._051_C2S_BATTLER_LEAVE_RESULT: ProtoWriter.WriteInt32(51, dest); break;
            case MessageId._052_C2S_BATTLER_ACTION: ProtoWriter.WriteInt32(52, dest); break;
            case MessageId._053_C2S_BATTLER_STATUS: ProtoWriter.WriteInt32(53, dest); break;
            case MessageId._054_C2S_BATTLER_ERROR: ProtoWriter.WriteInt32(54, dest); break;
            case MessageId._055_C2S_BATTLER_ACTION_RESULT: ProtoWriter.WriteInt32(55, dest); break;
            case MessageId._056_C2S_BATTLER_STATUS_REPLY: ProtoWriter.WriteInt32(56, dest); break;
            case MessageId._057_C2S_BATTLER_FINISHED: ProtoWriter.WriteInt32(57, dest); break;
            case MessageId._058_C2S_BATTLER_FINISHED_REPLY: ProtoWriter.WriteInt32(58, dest); break;
            case MessageId._059_C2S_BATTLER_FINISH_NODIFY: ProtoWriter.WriteInt32(59, dest); break;
            case MessageId._060_C2S_BATTLER_FINSHIED_NODIFY: ProtoWriter.WriteInt32(60, dest); break;
            case MessageId._101_C2S_ARENA_INFO: ProtoWriter.WriteInt32(101, dest); break;
            case MessageId._102_C2S_ARENA_CHALLENGE_TOP: ProtoWriter.WriteInt32(102, dest); break;
            case MessageId._103_C2S_ARENA_SEARCH: ProtoWriter.WriteInt32(103, dest); break;
            case MessageId._104_C2S_ARENA_CHALLENGE: ProtoWriter.WriteInt32(104, dest); break;
            case MessageId._107_C2S_ARENA_RESULT: ProtoWriter.WriteInt32(107, dest); break;
            case MessageId._108_C2S_ARENA_RESURRECTION: ProtoWriter.WriteInt32(108, dest); break;
            case MessageId._109_C2S_ARENA_GIVEUP: ProtoWriter.WriteInt32(109, dest); break;
            case MessageId._110_C2S_ARENA_NOT: ProtoWriter.WriteInt32(110, dest); break;
            case MessageId._111_C2S_ARENA_SELECT_CHARA: ProtoWriter.WriteInt32(111, dest); break;
            case MessageId._112_C2S_ARENA_RANKING: ProtoWriter.WriteInt32(112, dest); break;
            case MessageId._114_C2S_ARENA_LEFT_SWITCH_PUP: ProtoWriter.WriteInt32(114, dest); break;
            case MessageId._201_C2S_RAID_INFO: ProtoWriter.WriteInt32(201, dest); break;
            case MessageId._202_C2S_RAID_CHALLENGE: ProtoWriter.WriteInt32(202, dest); break;
            case MessageId._203_C2S_RAID_RESULT: ProtoWriter.WriteInt32(203, dest); break;
            case MessageId._204_C2S_RAID_RESURRECTION: ProtoWriter.WriteInt32(204, dest); break;
            case MessageId._207_C2S_RAID_RESURRECTION_STATUS: ProtoWriter.WriteInt32(207, dest); break;
            case MessageId._208_C2S_RAID_GIVEUP: ProtoWriter.WriteInt32(208, dest); break;
            case MessageId._209_C2S_RAID_NOT: ProtoWriter.WriteInt32(209, dest); break;
            case MessageId._115_C2S_ARENA_TOP_INFO: ProtoWriter.WriteInt32(115, dest); break;
            case MessageId._116_C2S_ARENA_MY_PICK_LIST: ProtoWriter.WriteInt32(116, dest); break;
            case MessageId._117_C2S_ARENA_OPEN_PICK: ProtoWriter.WriteInt32(117, dest); break;
            case MessageId._118_C2S_ARENA_INIT_CHALLENGE: ProtoWriter.WriteInt32(118, dest); break;
            case MessageId._135_C2S_RAID_STATUS_CHECK: ProtoWriter.WriteInt32(135, dest); break;
            case MessageId._136_C2S_RAID_INIT_CHECK: ProtoWriter.WriteInt32(136, dest); break;
            case MessageId._163_C2S_RAID_CHANGE_LEADER_NOT: ProtoWriter.WriteInt32(163, dest); break;
            case MessageId._164_C2S_RAID_CHANGE_MY_POSITION_NOT: ProtoWriter.WriteInt32(164, dest); break;
            case MessageId._151_C2S_SCENARIO_BATTLE_COMMON_INFO: ProtoWriter.WriteInt32(151, dest); break;
            case MessageId._152_C2S_SCENARIO_BATTLE_START: ProtoWriter.WriteInt32(152, dest); break;
            case MessageId._153_C2S_SCENARIO_BATTLE_RESULT: ProtoWriter.WriteInt32(153, dest); break;
            case MessageId._154_C2S_SCENARIO_BATTLE_RESUR_STATUS: ProtoWriter.WriteInt32(154, dest); break;
            case MessageId._155_C2S_SCENARIO_BATTLE_RESUR: ProtoWriter.WriteInt32(155, dest); break;
            case MessageId._156_C2S_SCENARIO_BATTLE_GIVE_UP: ProtoWriter.WriteInt32(156, dest); break;
            case MessageId._157_C2S_EVENT_STORY_BATTLE_COMMON_INFO: ProtoWriter.WriteInt32(157, dest); break;
            case MessageId._158_C2S_EVENT_STORY_BATTLE_START: ProtoWriter.WriteInt32(158, dest); break;
            case MessageId._159_C2S_EVENT_STORY_BATTLE_RESULT: ProtoWriter.WriteInt32(159, dest); break;
            case MessageId._160_C2S_EVENT_STORY_BATTLE_GIVE_UP: ProtoWriter.WriteInt32(160, dest); break;
            case MessageId._167_C2S_GUILD_COMMON_INFO: ProtoWriter.WriteInt32(167, dest); break;
            case MessageId._168_C2S_GUILD_RECOMMEND: ProtoWriter.WriteInt32(168, dest); break;
            case MessageId._171_C2S_GUILD_SUPPORT: ProtoWriter.WriteInt32(171, dest); break;
            case MessageId._172_C2S_GUILD_RESULT: ProtoWriter.WriteInt32(172, dest); break;
            case MessageId._173_C2S_GUILD_GIVEUP: ProtoWriter.WriteInt32(173, dest); break;
            case MessageId._174_C2S_GUILD_INFO: ProtoWriter.WriteInt32(174, dest); break;
            case MessageId._175_C2S_GUILD_RESURRECTION: ProtoWriter.WriteInt32(175, dest); break;
            case MessageId._176_C2S_GUILD_RESURRECTION_STAUTS: ProtoWriter.WriteInt32(176, dest); break;
            case MessageId._177_C2S_GUILD_SUPPORTED_NOT: ProtoWriter.WriteInt32(177, dest); break;
            case MessageId._178_C2S_GUILD_RECOMMENDED_NOT: ProtoWriter.WriteInt32(178, dest); break;
            case MessageId._179_C2S_GUILD_CHARACTER_NOT: ProtoWriter.WriteInt32(179, dest); break;
            case MessageId._180_C2S_GUILD_CHANGE_SUPPOER_NOT: ProtoWriter.WriteInt32(180, dest); break;
            case MessageId._181_C2S_GUILD_RANKING: ProtoWriter.WriteInt32(181, dest); break;
            case MessageId._182_C2S_GUILD_JOIN: ProtoWriter.WriteInt32(182, dest); break;
            case MessageId._183_C2S_GUILD_CREATE: ProtoWriter.WriteInt32(183, dest); break;
            case MessageId._184_C2S_GUILD_CHANGE: ProtoWriter.WriteInt32(184, dest); break;
            case MessageId._185_C2S_GUILD_CORRECT_MEMBER: ProtoWriter.WriteInt32(185, dest); break;
            case MessageId._186_C2S_GUILD_APPROVE: ProtoWriter.WriteInt32(186, dest); break;
            case MessageId._187_C2S_GUILD_EXPUL: ProtoWriter.WriteInt32(187, dest); break;
            case MessageId._188_C2S_GUILD_LEAVE: ProtoWriter.WriteInt32(188, dest); break;
            case MessageId._189_C2S_GUILD_OFFER_PRESIDENT: ProtoWriter.WriteInt32(189, dest); break;
            case MessageId._190_C2S_GUILD_CHECK_NAME: ProtoWriter.WriteInt32(190, dest); break;
            case MessageId._191_C2S_GUILD_CARDS: ProtoWriter.WriteInt32(191, dest); break;
            case MessageId._192_C2S_FRIENDSHIP : ProtoWriter.WriteInt32(192, dest); break;
            case MessageId._193_C2S_FRIENDSHIP_LIST : ProtoWriter.WriteInt32(193, dest); break;
            case MessageId._194_C2S_FRIENDSHIP_SUPPORT_CHARA : ProtoWriter.WriteInt32(194, dest); break;
            case MessageId._195_C2S_GUILD_CHECK : ProtoWriter.WriteInt32(195, dest); break;
            case MessageId._196_C2S_GUILD_SUPPORT_RANKING : ProtoWriter.WriteInt32(196, dest); break;
            case MessageId._197_C2S_GUILD_SUPPORT_GUILD_RANKING : ProtoWriter.WriteInt32(197, dest); break;
            case MessageId._198_C2S_GUILD_CARD_REFERENCE : ProtoWriter.WriteInt32(198, dest); break;
            case MessageId._199_C2S_GUILD_CARD_SUPPORT : ProtoWriter.WriteInt32(199, dest); break;
            case MessageId._200_C2S_GUILD_CARD_REFERENCEEDED : ProtoWriter.WriteInt32(200, dest); break;
            case MessageId._205_C2S_LAST_RESUR_RECOVERY_NOT : ProtoWriter.WriteInt32(205, dest); break;
            case MessageId._206_C2S_LAST_RESUR_STAGE_ID_NOT : ProtoWriter.WriteInt32(206, dest); break;
            case MessageId._300_C2S_SHOP_INFO: ProtoWriter.WriteInt32(300, dest); break;
            case MessageId._301_C2S_SHOP_CHARGE_INFO: ProtoWriter.WriteInt32(301, dest); break;
            case MessageId._302_C2S_SHOP_SUB_PURCHASE: ProtoWriter.WriteInt32(302, dest); break;
            case MessageId._303_C2S_SHOP_PURCHASE_CONFIRM: ProtoWriter.WriteInt32(303, dest); break;
            case MessageId._304_C2S_SHOP_DAILY_SCHEDULE: ProtoWriter.WriteInt32(304, dest); break;
            case MessageId._305_C2S_SHOP_CHARGE: ProtoWriter.WriteInt32(305, dest); break;
            case MessageId._306_C2S_SHOP_WEEKLY_SCHEDULE: ProtoWriter.WriteInt32(306, dest); break;
            case MessageId._401_C2S_GACHA_INFO: ProtoWriter.WriteInt32(401, dest); break;
            case MessageId._402_C2S_GACHA_EXEC: ProtoWriter.WriteInt32(402, dest); break;
            case MessageId._501_C2S_MISSION_INFO: ProtoWriter.WriteInt32(501, dest); break;
            case MessageId._502_C2S_MISSION_RECV: ProtoWriter.WriteInt32(502, dest); break;
            case MessageId._503_C2S_FULFILLMENT_INFO: ProtoWriter.WriteInt32(503, dest); break;
            case MessageId._504_C2S_FULFILLMENT_RECV: ProtoWriter.WriteInt32(504, dest); break;
            case MessageId._505_C2S_DAILY_INFO: ProtoWriter.WriteInt32(505, dest); break;
            case MessageId._506_C2S_DAILY_RECV: ProtoWriter.WriteInt32(506, dest); break;
            case MessageId._507_C2S_LOGIN_MISSION_INFO: ProtoWriter.WriteInt32(507, dest); break;
            case MessageId._508_C2S_LOGIN_MISSION_RECV: ProtoWriter.WriteInt32(508, dest); break;
            case MessageId._550_C2S_NEWS_INFO: ProtoWriter.WriteInt32(550, dest); break;
            case MessageId._551_C2S_WEB_COMMON_INFO: ProtoWriter.WriteInt32(551, dest); break;
            case MessageId._552_C2S_YELLOR_PACK_LIST: ProtoWriter.WriteInt32(552, dest); break;
            case MessageId._553_C2S_YELLOR_PACK_TRAN: ProtoWriter.WriteInt32(553, dest); break;
            case MessageId._554_C2S_SP_PACK_LIST: ProtoWriter.WriteInt32(554, dest); break;
            case MessageId._555_C2S_SP_PACK_TRAN: ProtoWriter.WriteInt32(555, dest); break;
            case MessageId._556_C2S_DAILY_PACK_LIST: ProtoWriter.WriteInt32(556, dest); break;
            case MessageId._557_C2S_DAILY_PACK_TRAN: ProtoWriter.WriteInt32(557, dest); break;
            case MessageId._560_C2S_OTHER_USER_INFO: ProtoWriter.WriteInt32(560, dest); break;
            case MessageId._561_C2S_OTHER_USER_NOT: ProtoWriter.WriteInt32(561, dest); break;
            case MessageId._601_C2S_USER_INFO: ProtoWriter.WriteInt32(601, dest); break;
            case MessageId._602_C2S_DECK_INFO: ProtoWriter.WriteInt32(602, dest); break;
            case MessageId._603_C2S_EDIT_DECK: ProtoWriter.WriteInt32(603, dest); break;
            case MessageId._604_C2S_HOLD_CHARA_LIST: ProtoWriter.WriteInt32(604, dest); break;
            case MessageId._605_C2S_HOLD_DETAILS: ProtoWriter.WriteInt32(605, dest); break;
            case MessageId._606_C2S_USER_HOLD_DETAILS: ProtoWriter.WriteInt32(606, dest); break;
            case MessageId._607_C2S_ATTACH: ProtoWriter.WriteInt32(607, dest); break;
            case MessageId._608_C2S_SCENARIO_MISSION: ProtoWriter.WriteInt32(608, dest); break;
            case MessageId._609_C2S_UNLOCK_SCENARIO_MISSION_CHECK: ProtoWriter.WriteInt32(609, dest); break;
            case MessageId._610_C2S_UNLOCK_SCENARIO_MISSION: ProtoWriter.WriteInt32(610, dest); break;
            case MessageId._611_C2S_CHANGE_NAME: ProtoWriter.WriteInt32(611, dest); break;
            case MessageId._612_C2S_CHANGE_ICON: ProtoWriter.WriteInt32(612, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, tmp2); break;
        }

        if(obj.session_idSpecified)
        {
            string tmp4 = obj.session_id;
            if(tmp4 != null)
            {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(tmp4, dest);
            }
        }
        if(obj.user_idSpecified)
        {
            int tmp6 = obj.user_id;
            ProtoWriter.WriteFieldHeader(3, WireType.Varint, dest);
            ProtoWriter.WriteInt32(tmp6, dest);
        }
        if(obj.error_codeSpecified)
        {
ErrorCode tmp8 = obj.error_code;
        ProtoWriter.WriteFieldHeader(4, WireType.Varint, dest);
        switch(tmp8)
        {
            case ErrorCode._000_SUCCESS: ProtoWriter.WriteInt32(0, dest); break;
            case ErrorCode._001_COMMON_SERVER_ERROR: ProtoWriter.WriteInt32(1, dest); break;
            case ErrorCode._002_COMMON_BUSY_ERROR: ProtoWriter.WriteInt32(2, dest); break;
            case ErrorCode._003_COMMON_ID_PASSWORD_ERROR: ProtoWriter.WriteInt32(3, dest); break;
            case ErrorCode._004_COMMON_INPUT_FORMAT_ERROR: ProtoWriter.WriteInt32(4, dest); break;
            case ErrorCode._005_COMMON_DB_ERROR: ProtoWriter.WriteInt32(5, dest); break;
            case ErrorCode._006_COMMON_BAN_USER: ProtoWriter.WriteInt32(6, dest); break;
            case ErrorCode._007_COMMON_NO_USER: ProtoWriter.WriteInt32(7, dest); break;
            case ErrorCode._008_COMMON_OVERLAP_BAN: ProtoWriter.WriteInt32(8, dest); break;
            case ErrorCode._009_COMMON_UPDATED_MASTER_DATA: ProtoWriter.WriteInt32(9, dest); break;
            case ErrorCode._010_COMMON_LOCK: ProtoWriter.WriteInt32(10, dest); break;
            case ErrorCode._011_COMMON_MESSAGE_ERROR: ProtoWriter.WriteInt32(11, dest); break;
            case ErrorCode._012_COMMON_STATUS_ERROR: ProtoWriter.WriteInt32(12, dest); break;
            case ErrorCode._020_COMMON_STAMINA_SHORTAGE: ProtoWriter.WriteInt32(20, dest); break;
            case ErrorCode._030_COMMON_NOT_ENOUGH_GEM: ProtoWriter.WriteInt32(30, dest); break;
            case ErrorCode._031_COMMON_PURCHASE_ID_ERROR: ProtoWriter.WriteInt32(31, dest); break;
            case ErrorCode._040_COMMON_OUT_OF_RANGE: ProtoWriter.WriteInt32(40, dest); break;
            case ErrorCode._050_COMMON_NOT_ENOUGH_HOLD: ProtoWriter.WriteInt32(50, dest); break;
            case ErrorCode._051_COMMON_NOT_ENOUGH_MONEY: ProtoWriter.WriteInt32(51, dest); break;
            case ErrorCode._052_COMMON_NOT_ENOUGH_SLOT: ProtoWriter.WriteInt32(52, dest); break;
            case ErrorCode._060_COMMON_JUST_ADMIN: ProtoWriter.WriteInt32(60, dest); break;
            case ErrorCode._061_COMMON_APPLICANTS: ProtoWriter.WriteInt32(61, dest); break;
            case ErrorCode._101_C2S_ARENA_NOT_USER_DATA: ProtoWriter.WriteInt32(101, dest); break;
            case ErrorCode._102_C2S_ARENA_origin_data_MATCH: ProtoWriter.WriteInt32(102, dest); break;
            case ErrorCode._103_C2S_ARENA_NOT_INTERVAL_PASS: ProtoWriter.WriteInt32(103, dest); break;
            case ErrorCode._106_C2S_ARENA_NOT_ENOUGH_PICK: ProtoWriter.WriteInt32(106, dest); break;
            case ErrorCode._107_C2S_ARENA_NOT_WIN: ProtoWriter.WriteInt32(107, dest); break;
            case ErrorCode._108_C2S_ARENA_NOT_FOUND_ATTACK_USER: ProtoWriter.WriteInt32(108, dest); break;
            case ErrorCode._120_COMMON_RESURRECTION_LIMIT_OUT: ProtoWriter.WriteInt32(120, dest); break;
            case ErrorCode._121_COMMON_INITIAL_RESURRECTION: ProtoWriter.WriteInt32(121, dest); break;
            case ErrorCode._122_COMMON_DIFFERENT_IGNORE_ECARD: ProtoWriter.WriteInt32(122, dest); break;
            case ErrorCode._123_COMMON_EVENT_STORY_BATTLE_INTERVAL_PAST: ProtoWriter.WriteInt32(123, dest); break;
            case ErrorCode._124_COMMON_EVENT_STORY_BATTLE_IGNORE_ECARD: ProtoWriter.WriteInt32(124, dest); break;
            case ErrorCode._130_COMMON_IGNITION_GUIDE: ProtoWriter.WriteInt32(130, dest); break;
            case ErrorCode._140_COMMON_OVERLAP_GUILD_NAME: ProtoWriter.WriteInt32(140, dest); break;
            case ErrorCode._141_COMMON_OVERLAP_GUILD_CODE: ProtoWriter.WriteInt32(141, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, tmp8); break;
        }
        }

        if(obj.encryptionSpecified)
        {
            int tmp10 = obj.encryption;
            ProtoWriter.WriteFieldHeader(5, WireType.Varint, dest);
            ProtoWriter.WriteInt32(tmp10, dest);
        }
        if(obj.sidSpecified)
        {
            int tmp12 = obj.sid;
            ProtoWriter.WriteFieldHeader(6, WireType.Varint, dest);
            ProtoWriter.WriteInt32(tmp12, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
