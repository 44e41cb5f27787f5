/*
 * Declares the MessageId enum for protobuf-net, where each member's ProtoEnum attribute binds it
 * to the integer that serialization writes and reads. Nearly every member ending in _REQ has a
 * partner ending in _RSP whose value is exactly one higher: LOGIN_REQ 13 pairs with LOGIN_RSP 14,
 * and GP_MISSION_REQUEST_REQ 550 with GP_MISSION_REQUEST_RSP 551. Three members stand alone:
 * GP_USERDATA_UPDATE_RSP, GP_DEBUG_CHARACTER_DATA_REQ and GP_MESSAGE_RSP. Values fall in ranges
 * with gaps between them and are not listed in ascending order.
 */
using ProtoBuf;
namespace com.belnera.smash.proto
{
    /// <summary>
    /// This Name is the enum name protobuf-net uses for the contract, for instance in a generated
    /// .proto schema, so renaming the C# type alone leaves that name unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MessageId")]
    public enum MessageId
    {

        /// <summary>
        /// ERROR is the only member with value 0, which is also default(MessageId) in C#, so a
        /// MessageId field or variable that is never assigned reads as ERROR.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ERROR", Value = 0)]
        ERROR = 0,

        /// <summary>
        /// Each attribute repeats the member's spelling in Name and its integer in Value, and both
        /// must stay in step with the member. The Value is what goes on the wire, so changing a
        /// number would make data written earlier decode as another member, or as a value no member
        /// names.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"VERSION_REQ", Value = 1)]
        VERSION_REQ = 1,

        /// <summary>
        /// VERSION_RSP is one above VERSION_REQ. Values 3 through 12 name no member, though C#
        /// still lets any int be cast to MessageId.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"VERSION_RSP", Value = 2)]
        VERSION_RSP = 2,

        /// <summary>
        /// LOGIN_REQ 13 and LOGIN_SMART_REQ 15 each have their response at the next integer, 14 and
        /// 16, so in this block requests are odd and responses even.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_REQ", Value = 13)]
        LOGIN_REQ = 13,

        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_RSP", Value = 14)]
        LOGIN_RSP = 14,

        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_SMART_REQ", Value = 15)]
        LOGIN_SMART_REQ = 15,

        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_SMART_RSP", Value = 16)]
        LOGIN_SMART_RSP = 16,

        /// <summary>
        /// The LOGIN_ block resumes at 51 after an unused stretch from 17 to 50, and runs as five
        /// request/response pairs up to LOGIN_USER_DELETE_RSP at 60.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_SOCIAL_BINDING_REQ", Value = 51)]
        LOGIN_SOCIAL_BINDING_REQ = 51,

        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_SOCIAL_BINDING_RSP", Value = 52)]
        LOGIN_SOCIAL_BINDING_RSP = 52,

        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_PLATFORM_BINDING_REQ", Value = 53)]
        LOGIN_PLATFORM_BINDING_REQ = 53,

        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_PLATFORM_BINDING_RSP", Value = 54)]
        LOGIN_PLATFORM_BINDING_RSP = 54,

        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_LINKCODE_REQ", Value = 55)]
        LOGIN_LINKCODE_REQ = 55,

        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_LINKCODE_RSP", Value = 56)]
        LOGIN_LINKCODE_RSP = 56,

        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_LINKCODE_SUBMIT_REQ", Value = 57)]
        LOGIN_LINKCODE_SUBMIT_REQ = 57,

        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_LINKCODE_SUBMIT_RSP", Value = 58)]
        LOGIN_LINKCODE_SUBMIT_RSP = 58,

        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_USER_DELETE_REQ", Value = 59)]
        LOGIN_USER_DELETE_REQ = 59,

        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_USER_DELETE_RSP", Value = 60)]
        LOGIN_USER_DELETE_RSP = 60,

        /// <summary>
        /// GP_USERDATA_REQ 101 opens the GP_ members. Values 105 and 106 name nothing, so
        /// GP_CHARACTER_CREATE_REQ starts at 107 rather than right after GP_USERDATA_STORE_RSP 104.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_USERDATA_REQ", Value = 101)]
        GP_USERDATA_REQ = 101,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_USERDATA_RSP", Value = 102)]
        GP_USERDATA_RSP = 102,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_USERDATA_STORE_REQ", Value = 103)]
        GP_USERDATA_STORE_REQ = 103,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_USERDATA_STORE_RSP", Value = 104)]
        GP_USERDATA_STORE_RSP = 104,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_CHARACTER_CREATE_REQ", Value = 107)]
        GP_CHARACTER_CREATE_REQ = 107,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_CHARACTER_CREATE_RSP", Value = 108)]
        GP_CHARACTER_CREATE_RSP = 108,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_COMMIT_FIGHT_REQ", Value = 109)]
        GP_COMMIT_FIGHT_REQ = 109,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_COMMIT_FIGHT_RSP", Value = 110)]
        GP_COMMIT_FIGHT_RSP = 110,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SELECT_ICON_REQ", Value = 111)]
        GP_SELECT_ICON_REQ = 111,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SELECT_ICON_RSP", Value = 112)]
        GP_SELECT_ICON_RSP = 112,

        /// <summary>
        /// GP_USERDATA_UPDATE_RSP at 114 has no request partner, because 113 names no member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_USERDATA_UPDATE_RSP", Value = 114)]
        GP_USERDATA_UPDATE_RSP = 114,

        /// <summary>
        /// The list jumps to 201 here, and from this point members are not in numeric order: 115
        /// through 118 and the 135 to 206 blocks are declared after 209.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_LIST_CHARACTER_REQ", Value = 201)]
        GP_LIST_CHARACTER_REQ = 201,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_LIST_CHARACTER_RSP", Value = 202)]
        GP_LIST_CHARACTER_RSP = 202,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_CHARACTER_DATA_REQ", Value = 203)]
        GP_CHARACTER_DATA_REQ = 203,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_CHARACTER_DATA_RSP", Value = 204)]
        GP_CHARACTER_DATA_RSP = 204,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_NEW_LIST_CHARACTER_REQ", Value = 207)]
        GP_NEW_LIST_CHARACTER_REQ = 207,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_NEW_LIST_CHARACTER_RSP", Value = 208)]
        GP_NEW_LIST_CHARACTER_RSP = 208,

        /// <summary>
        /// GP_DEBUG_CHARACTER_DATA_REQ at 209 is a request with no response member, since 210 names
        /// nothing. It is also the highest value below GP_MESSAGE_RSP at 300.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_DEBUG_CHARACTER_DATA_REQ", Value = 209)]
        GP_DEBUG_CHARACTER_DATA_REQ = 209,

        /// <summary>
        /// Every member carries an explicit value, so declaration order matters neither to C# nor
        /// to protobuf-net. GP_UNLOCK_COMBO_REQ sits after 209 yet is still 115 on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_UNLOCK_COMBO_REQ", Value = 115)]
        GP_UNLOCK_COMBO_REQ = 115,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_UNLOCK_COMBO_RSP", Value = 116)]
        GP_UNLOCK_COMBO_RSP = 116,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_PING_REQ", Value = 117)]
        GP_PING_REQ = 117,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_PING_RSP", Value = 118)]
        GP_PING_RSP = 118,

        /// <summary>
        /// Nothing is declared from 119 to 134.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_FRIEND_JUDGE_REQ", Value = 135)]
        GP_FRIEND_JUDGE_REQ = 135,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_FRIEND_JUDGE_RSP", Value = 136)]
        GP_FRIEND_JUDGE_RSP = 136,

        /// <summary>
        /// The name-change pair at 163 and 164 is declared ahead of the item pairs at 151 to 158,
        /// so listing order and numeric order differ here as well.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_CHANGE_CHARACTER_NAME_REQ", Value = 163)]
        GP_CHANGE_CHARACTER_NAME_REQ = 163,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_CHANGE_CHARACTER_NAME_RSP", Value = 164)]
        GP_CHANGE_CHARACTER_NAME_RSP = 164,

        /// <summary>
        /// GP_ITEM_USE_REQ through GP_AMAZON_PURCHASE_RSP fill 151 to 160 without a gap, as five
        /// request/response pairs in a row.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_ITEM_USE_REQ", Value = 151)]
        GP_ITEM_USE_REQ = 151,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_ITEM_USE_RSP", Value = 152)]
        GP_ITEM_USE_RSP = 152,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_ITEM_BUY_REQ", Value = 153)]
        GP_ITEM_BUY_REQ = 153,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_ITEM_BUY_RSP", Value = 154)]
        GP_ITEM_BUY_RSP = 154,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_ITEM_SELL_REQ", Value = 155)]
        GP_ITEM_SELL_REQ = 155,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_ITEM_SELL_RSP", Value = 156)]
        GP_ITEM_SELL_RSP = 156,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_EMAIL_ITEM_REQ", Value = 157)]
        GP_EMAIL_ITEM_REQ = 157,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_EMAIL_ITEM_RSP", Value = 158)]
        GP_EMAIL_ITEM_RSP = 158,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_AMAZON_PURCHASE_REQ", Value = 159)]
        GP_AMAZON_PURCHASE_REQ = 159,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_AMAZON_PURCHASE_RSP", Value = 160)]
        GP_AMAZON_PURCHASE_RSP = 160,

        /// <summary>
        /// The pair at 167 and 168 leaves 161, 162, 165 and 166 unnamed. 163 and 164 belong to the
        /// name-change pair declared earlier.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_GARRELIN_PURCHASE_REQ", Value = 167)]
        GP_GARRELIN_PURCHASE_REQ = 167,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_GARRELIN_PURCHASE_RSP", Value = 168)]
        GP_GARRELIN_PURCHASE_RSP = 168,

        /// <summary>
        /// From GP_SHOP_REQ at 171 to GP_DAILYREWARD_RSP at 200 the values run with no gap, each
        /// odd request followed by its even response. 169 and 170 name nothing.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_SHOP_REQ", Value = 171)]
        GP_SHOP_REQ = 171,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SHOP_RSP", Value = 172)]
        GP_SHOP_RSP = 172,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_TANK_USE_REQ", Value = 173)]
        GP_TANK_USE_REQ = 173,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_TANK_USE_RSP", Value = 174)]
        GP_TANK_USE_RSP = 174,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_GUARDIAN_KEEPER_REQ", Value = 175)]
        GP_GUARDIAN_KEEPER_REQ = 175,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_GUARDIAN_KEEPER_RSP", Value = 176)]
        GP_GUARDIAN_KEEPER_RSP = 176,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SLOT_BUY_REQ", Value = 177)]
        GP_SLOT_BUY_REQ = 177,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SLOT_BUY_RSP", Value = 178)]
        GP_SLOT_BUY_RSP = 178,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SLOT_CLEAR_REQ", Value = 179)]
        GP_SLOT_CLEAR_REQ = 179,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SLOT_CLEAR_RSP", Value = 180)]
        GP_SLOT_CLEAR_RSP = 180,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_LEADERBOARD_JOCKEY_REQ", Value = 181)]
        GP_LEADERBOARD_JOCKEY_REQ = 181,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_LEADERBOARD_JOCKEY_RSP", Value = 182)]
        GP_LEADERBOARD_JOCKEY_RSP = 182,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_LEADERBOARD_ANIFORM_REQ", Value = 183)]
        GP_LEADERBOARD_ANIFORM_REQ = 183,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_LEADERBOARD_ANIFORM_RSP", Value = 184)]
        GP_LEADERBOARD_ANIFORM_RSP = 184,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_BAG_UNLOCK_REQ", Value = 185)]
        GP_BAG_UNLOCK_REQ = 185,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_BAG_UNLOCK_RSP", Value = 186)]
        GP_BAG_UNLOCK_RSP = 186,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SKIN_BUY_REQ", Value = 187)]
        GP_SKIN_BUY_REQ = 187,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SKIN_BUY_RSP", Value = 188)]
        GP_SKIN_BUY_RSP = 188,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SKIN_EQUIP_REQ", Value = 189)]
        GP_SKIN_EQUIP_REQ = 189,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SKIN_EQUIP_RSP", Value = 190)]
        GP_SKIN_EQUIP_RSP = 190,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_FEEDBACK_REQ", Value = 191)]
        GP_FEEDBACK_REQ = 191,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_FEEDBACK_RSP", Value = 192)]
        GP_FEEDBACK_RSP = 192,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_ACHIEVEMENT_TAG_REQ", Value = 193)]
        GP_ACHIEVEMENT_TAG_REQ = 193,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_ACHIEVEMENT_TAG_RSP", Value = 194)]
        GP_ACHIEVEMENT_TAG_RSP = 194,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_REVIVE_REQ", Value = 195)]
        GP_REVIVE_REQ = 195,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_REVIVE_RSP", Value = 196)]
        GP_REVIVE_RSP = 196,

        /// <summary>
        /// Gp_ACHIEVEMENT_REWARD_REQ keeps its lower-case p both in the member and in its Name
        /// string. Lookups by name, such as Enum.Parse without ignoreCase, need this exact
        /// spelling.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Gp_ACHIEVEMENT_REWARD_REQ", Value = 197)]
        Gp_ACHIEVEMENT_REWARD_REQ = 197,

        [global::ProtoBuf.ProtoEnum(Name = @"Gp_ACHIEVEMENT_REWARD_RSP", Value = 198)]
        Gp_ACHIEVEMENT_REWARD_RSP = 198,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_DAILYREWARD_REQ", Value = 199)]
        GP_DAILYREWARD_REQ = 199,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_DAILYREWARD_RSP", Value = 200)]
        GP_DAILYREWARD_RSP = 200,

        /// <summary>
        /// GP_FREEGIFT_REQ 205 and its response 206 fill the space between GP_CHARACTER_DATA_RSP
        /// 204 and GP_NEW_LIST_CHARACTER_REQ 207, even though they are declared far from both.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_FREEGIFT_REQ", Value = 205)]
        GP_FREEGIFT_REQ = 205,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_FREEGIFT_RSP", Value = 206)]
        GP_FREEGIFT_RSP = 206,

        /// <summary>
        /// GP_MESSAGE_RSP at 300 is a response with no request: 299 names no member, and 301 begins
        /// the GP_PLAY_TIME pair.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_MESSAGE_RSP", Value = 300)]
        GP_MESSAGE_RSP = 300,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_PLAY_TIME_REQ", Value = 301)]
        GP_PLAY_TIME_REQ = 301,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_PLAY_TIME_RSP", Value = 302)]
        GP_PLAY_TIME_RSP = 302,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_TRIGGER_FLAGS_REQ", Value = 303)]
        GP_TRIGGER_FLAGS_REQ = 303,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_TRIGGER_FLAGS_RSP", Value = 304)]
        GP_TRIGGER_FLAGS_RSP = 304,

        /// <summary>
        /// Gp_RESARCH_THREAD_REQ is spelled exactly as in its Name string, lower-case p included.
        /// With its response at 306 it closes the 300 range.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Gp_RESARCH_THREAD_REQ", Value = 305)]
        Gp_RESARCH_THREAD_REQ = 305,

        [global::ProtoBuf.ProtoEnum(Name = @"Gp_RESARCH_THREAD_RSP", Value = 306)]
        Gp_RESARCH_THREAD_RSP = 306,

        /// <summary>
        /// PAYMENT_QUERY_REQ 401 and its response 402 are the only members between 307 and 500.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"PAYMENT_QUERY_REQ", Value = 401)]
        PAYMENT_QUERY_REQ = 401,

        [global::ProtoBuf.ProtoEnum(Name = @"PAYMENT_QUERY_RSP", Value = 402)]
        PAYMENT_QUERY_RSP = 402,

        /// <summary>
        /// The LB_ members fill 501 to 508 as four consecutive request/response pairs.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"LB_CREATE_REQ", Value = 501)]
        LB_CREATE_REQ = 501,

        [global::ProtoBuf.ProtoEnum(Name = @"LB_CREATE_RSP", Value = 502)]
        LB_CREATE_RSP = 502,

        [global::ProtoBuf.ProtoEnum(Name = @"LB_UPDATE_REQ", Value = 503)]
        LB_UPDATE_REQ = 503,

        [global::ProtoBuf.ProtoEnum(Name = @"LB_UPDATE_RSP", Value = 504)]
        LB_UPDATE_RSP = 504,

        [global::ProtoBuf.ProtoEnum(Name = @"LB_UPDATE_USERNAME_REQ", Value = 505)]
        LB_UPDATE_USERNAME_REQ = 505,

        [global::ProtoBuf.ProtoEnum(Name = @"LB_UPDATE_USERNAME_RSP", Value = 506)]
        LB_UPDATE_USERNAME_RSP = 506,

        [global::ProtoBuf.ProtoEnum(Name = @"LB_DELETE_LADDER_REQ", Value = 507)]
        LB_DELETE_LADDER_REQ = 507,

        [global::ProtoBuf.ProtoEnum(Name = @"LB_DELETE_LADDER_RSP", Value = 508)]
        LB_DELETE_LADDER_RSP = 508,

        /// <summary>
        /// From 550 the pairs start on even numbers, so the rule that holds across the whole enum
        /// is response equals request plus one, not odd request and even response.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_MISSION_REQUEST_REQ", Value = 550)]
        GP_MISSION_REQUEST_REQ = 550,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_MISSION_REQUEST_RSP", Value = 551)]
        GP_MISSION_REQUEST_RSP = 551,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_MISSION_COMMIT_PROGRESS_REQ", Value = 552)]
        GP_MISSION_COMMIT_PROGRESS_REQ = 552,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_MISSION_COMMIT_PROGRESS_RSP", Value = 553)]
        GP_MISSION_COMMIT_PROGRESS_RSP = 553,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_MISSION_REWARD_REQ", Value = 554)]
        GP_MISSION_REWARD_REQ = 554,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_MISSION_REWARD_RSP", Value = 555)]
        GP_MISSION_REWARD_RSP = 555,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_MISSION_CHECK_REQ", Value = 556)]
        GP_MISSION_CHECK_REQ = 556,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_MISSION_CHECK_RSP", Value = 557)]
        GP_MISSION_CHECK_RSP = 557,

        /// <summary>
        /// GP_FESTIVAL_REQ follows the unused values 558 and 559, and its response 561 is the last
        /// value below 601.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_FESTIVAL_REQ", Value = 560)]
        GP_FESTIVAL_REQ = 560,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_FESTIVAL_RSP", Value = 561)]
        GP_FESTIVAL_RSP = 561,

        /// <summary>
        /// From 601 to GP_USER_TUTORIAL_FLAG_RSP at 612 there are six consecutive pairs, with
        /// requests on odd numbers again.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_SHOP_ENTRYCOUNT_REQ", Value = 601)]
        GP_SHOP_ENTRYCOUNT_REQ = 601,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SHOP_ENTRYCOUNT_RSP", Value = 602)]
        GP_SHOP_ENTRYCOUNT_RSP = 602,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_PIT_FIGHT_REQ", Value = 603)]
        GP_PIT_FIGHT_REQ = 603,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_PIT_FIGHT_RSP", Value = 604)]
        GP_PIT_FIGHT_RSP = 604,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SKILLTREE_ADD_POINT_REQ", Value = 605)]
        GP_SKILLTREE_ADD_POINT_REQ = 605,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_SKILLTREE_ADD_POINT_RSP", Value = 606)]
        GP_SKILLTREE_ADD_POINT_RSP = 606,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_USER_EVENT_FLAG_REQ", Value = 607)]
        GP_USER_EVENT_FLAG_REQ = 607,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_USER_EVENT_FLAG_RSP", Value = 608)]
        GP_USER_EVENT_FLAG_RSP = 608,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_TUTORIAL_DATA_REQ", Value = 609)]
        GP_TUTORIAL_DATA_REQ = 609,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_TUTORIAL_DATA_RSP", Value = 610)]
        GP_TUTORIAL_DATA_RSP = 610,

        [global::ProtoBuf.ProtoEnum(Name = @"GP_USER_TUTORIAL_FLAG_REQ", Value = 611)]
        GP_USER_TUTORIAL_FLAG_REQ = 611,

        /// <summary>
        /// 612 is the highest value in MessageId. This last member has no trailing comma, so
        /// appending a member below it needs a comma added here first.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GP_USER_TUTORIAL_FLAG_RSP", Value = 612)]
        GP_USER_TUTORIAL_FLAG_RSP = 612
    }

}
