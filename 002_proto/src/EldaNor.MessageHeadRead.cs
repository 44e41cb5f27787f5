/*
 * Decodes a protocol-buffers message header from a ProtoReader into a MessageHead, one field at a
 * time. It creates the object lazily, or merges into one that is passed in. Fields 1 and 4 carry
 * enum numbers that are matched against explicit tables, so only listed numbers become MessageId
 * or ErrorCode values and any other number is rejected through the reader. Fields 2, 3, 5 and 6
 * are stored directly and each sets its matching Specified flag, while field numbers outside 1 to
 * 6 are kept as extension data. The method reads until the reader reports no further header, then
 * returns a non-null instance.
 */
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class EldaNor : ProtoBuf.Meta.TypeModel
{
        /// <summary>
        /// With a null instance this builds a new header. With an existing one, fields read here
        /// overwrite that object's values, and fields absent from the wire keep what the object
        /// already held. When a field appears more than once, its last occurrence wins.
        /// </summary>
        private static com.belnera.smash.proto.MessageHead Read(com.belnera.smash.proto.MessageHead instance, ProtoBuf.ProtoReader source)
{
// Holds each field number from ReadFieldHeader. Zero ends the loop, which happens at the end of
// the stream or at the length limit set by an enclosing sub-item.
int num;
// value2 and value3 live outside the loop and start at the enum defaults. A matching case
// overwrites each one before it is stored on the instance.
com.belnera.smash.proto.MessageId value2 = default(com.belnera.smash.proto.MessageId);
com.belnera.smash.proto.ErrorCode value3 = default(com.belnera.smash.proto.ErrorCode);
// Each pass handles one field. Every known case ends with continue, which skips the extension-data
// fallback after the switch.
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
case 1:
// The instance is created only once a field actually arrives, and NoteObject registers it with the
// reader before any value is assigned. Every case and the fallback repeat this check, so whichever
// field comes first creates the object.
if ((object)instance == null)
{
instance = new com.belnera.smash.proto.MessageHead();
ProtoReader.NoteObject(instance, source);
}
// num2 is declared in this case but its scope is the whole switch block, which is why cases 3 to 6
// reuse it without declaring it again.
int num2 = source.ReadInt32();
// Each wire number is matched by its own case rather than cast, so gaps such as 3 to 12, or 105
// and 106, are rejected. The separate MessageId Read overload in this class carries the same
// table, so a new identifier needs a case in both places.
switch (num2)
{
default:
// An unmatched number raises an exception here that names MessageId and the value, so the read
// stops and message_id is left unchanged.
source.ThrowEnumException(typeof(com.belnera.smash.proto.MessageId), num2);
break;
case 0:
value2 = com.belnera.smash.proto.MessageId.ERROR;
break;
case 1:
value2 = com.belnera.smash.proto.MessageId.VERSION_REQ;
break;
case 2:
value2 = com.belnera.smash.proto.MessageId.VERSION_RSP;
break;
case 13:
value2 = com.belnera.smash.proto.MessageId.LOGIN_REQ;
break;
case 14:
value2 = com.belnera.smash.proto.MessageId.LOGIN_RSP;
break;
case 15:
value2 = com.belnera.smash.proto.MessageId.LOGIN_SMART_REQ;
break;
case 16:
value2 = com.belnera.smash.proto.MessageId.LOGIN_SMART_RSP;
break;
case 51:
value2 = com.belnera.smash.proto.MessageId.LOGIN_SOCIAL_BINDING_REQ;
break;
case 52:
value2 = com.belnera.smash.proto.MessageId.LOGIN_SOCIAL_BINDING_RSP;
break;
case 53:
value2 = com.belnera.smash.proto.MessageId.LOGIN_PLATFORM_BINDING_REQ;
break;
case 54:
value2 = com.belnera.smash.proto.MessageId.LOGIN_PLATFORM_BINDING_RSP;
break;
case 55:
value2 = com.belnera.smash.proto.MessageId.LOGIN_LINKCODE_REQ;
break;
case 56:
value2 = com.belnera.smash.proto.MessageId.LOGIN_LINKCODE_RSP;
break;
case 57:
value2 = com.belnera.smash.proto.MessageId.LOGIN_LINKCODE_SUBMIT_REQ;
break;
case 58:
value2 = com.belnera.smash.proto.MessageId.LOGIN_LINKCODE_SUBMIT_RSP;
break;
case 59:
value2 = com.belnera.smash.proto.MessageId.LOGIN_USER_DELETE_REQ;
break;
case 60:
value2 = com.belnera.smash.proto.MessageId.LOGIN_USER_DELETE_RSP;
break;
case 101:
value2 = com.belnera.smash.proto.MessageId.GP_USERDATA_REQ;
break;
case 102:
value2 = com.belnera.smash.proto.MessageId.GP_USERDATA_RSP;
break;
case 103:
value2 = com.belnera.smash.proto.MessageId.GP_USERDATA_STORE_REQ;
break;
case 104:
value2 = com.belnera.smash.proto.MessageId.GP_USERDATA_STORE_RSP;
break;
case 107:
value2 = com.belnera.smash.proto.MessageId.GP_CHARACTER_CREATE_REQ;
break;
case 108:
value2 = com.belnera.smash.proto.MessageId.GP_CHARACTER_CREATE_RSP;
break;
case 109:
value2 = com.belnera.smash.proto.MessageId.GP_COMMIT_FIGHT_REQ;
break;
case 110:
value2 = com.belnera.smash.proto.MessageId.GP_COMMIT_FIGHT_RSP;
break;
case 111:
value2 = com.belnera.smash.proto.MessageId.GP_SELECT_ICON_REQ;
break;
case 112:
value2 = com.belnera.smash.proto.MessageId.GP_SELECT_ICON_RSP;
break;
case 114:
value2 = com.belnera.smash.proto.MessageId.GP_USERDATA_UPDATE_RSP;
break;
case 201:
value2 = com.belnera.smash.proto.MessageId.GP_LIST_CHARACTER_REQ;
break;
case 202:
value2 = com.belnera.smash.proto.MessageId.GP_LIST_CHARACTER_RSP;
break;
case 203:
value2 = com.belnera.smash.proto.MessageId.GP_CHARACTER_DATA_REQ;
break;
case 204:
value2 = com.belnera.smash.proto.MessageId.GP_CHARACTER_DATA_RSP;
break;
case 207:
value2 = com.belnera.smash.proto.MessageId.GP_NEW_LIST_CHARACTER_REQ;
break;
case 208:
value2 = com.belnera.smash.proto.MessageId.GP_NEW_LIST_CHARACTER_RSP;
break;
case 209:
value2 = com.belnera.smash.proto.MessageId.GP_DEBUG_CHARACTER_DATA_REQ;
break;
// This case and the ones up to 164 are listed out of numeric order. Matching goes by value, so the
// listing order changes nothing.
case 115:
value2 = com.belnera.smash.proto.MessageId.GP_UNLOCK_COMBO_REQ;
break;
case 116:
value2 = com.belnera.smash.proto.MessageId.GP_UNLOCK_COMBO_RSP;
break;
case 117:
value2 = com.belnera.smash.proto.MessageId.GP_PING_REQ;
break;
case 118:
value2 = com.belnera.smash.proto.MessageId.GP_PING_RSP;
break;
case 135:
value2 = com.belnera.smash.proto.MessageId.GP_FRIEND_JUDGE_REQ;
break;
case 136:
value2 = com.belnera.smash.proto.MessageId.GP_FRIEND_JUDGE_RSP;
break;
case 163:
value2 = com.belnera.smash.proto.MessageId.GP_CHANGE_CHARACTER_NAME_REQ;
break;
case 164:
value2 = com.belnera.smash.proto.MessageId.GP_CHANGE_CHARACTER_NAME_RSP;
break;
case 151:
value2 = com.belnera.smash.proto.MessageId.GP_ITEM_USE_REQ;
break;
case 152:
value2 = com.belnera.smash.proto.MessageId.GP_ITEM_USE_RSP;
break;
case 153:
value2 = com.belnera.smash.proto.MessageId.GP_ITEM_BUY_REQ;
break;
case 154:
value2 = com.belnera.smash.proto.MessageId.GP_ITEM_BUY_RSP;
break;
case 155:
value2 = com.belnera.smash.proto.MessageId.GP_ITEM_SELL_REQ;
break;
case 156:
value2 = com.belnera.smash.proto.MessageId.GP_ITEM_SELL_RSP;
break;
case 157:
value2 = com.belnera.smash.proto.MessageId.GP_EMAIL_ITEM_REQ;
break;
case 158:
value2 = com.belnera.smash.proto.MessageId.GP_EMAIL_ITEM_RSP;
break;
case 159:
value2 = com.belnera.smash.proto.MessageId.GP_AMAZON_PURCHASE_REQ;
break;
case 160:
value2 = com.belnera.smash.proto.MessageId.GP_AMAZON_PURCHASE_RSP;
break;
case 167:
value2 = com.belnera.smash.proto.MessageId.GP_GARRELIN_PURCHASE_REQ;
break;
case 168:
value2 = com.belnera.smash.proto.MessageId.GP_GARRELIN_PURCHASE_RSP;
break;
case 171:
value2 = com.belnera.smash.proto.MessageId.GP_SHOP_REQ;
break;
case 172:
value2 = com.belnera.smash.proto.MessageId.GP_SHOP_RSP;
break;
case 173:
value2 = com.belnera.smash.proto.MessageId.GP_TANK_USE_REQ;
break;
case 174:
value2 = com.belnera.smash.proto.MessageId.GP_TANK_USE_RSP;
break;
case 175:
value2 = com.belnera.smash.proto.MessageId.GP_GUARDIAN_KEEPER_REQ;
break;
case 176:
value2 = com.belnera.smash.proto.MessageId.GP_GUARDIAN_KEEPER_RSP;
break;
case 177:
value2 = com.belnera.smash.proto.MessageId.GP_SLOT_BUY_REQ;
break;
case 178:
value2 = com.belnera.smash.proto.MessageId.GP_SLOT_BUY_RSP;
break;
case 179:
value2 = com.belnera.smash.proto.MessageId.GP_SLOT_CLEAR_REQ;
break;
case 180:
value2 = com.belnera.smash.proto.MessageId.GP_SLOT_CLEAR_RSP;
break;
case 181:
value2 = com.belnera.smash.proto.MessageId.GP_LEADERBOARD_JOCKEY_REQ;
break;
case 182:
value2 = com.belnera.smash.proto.MessageId.GP_LEADERBOARD_JOCKEY_RSP;
break;
case 183:
value2 = com.belnera.smash.proto.MessageId.GP_LEADERBOARD_ANIFORM_REQ;
break;
case 184:
value2 = com.belnera.smash.proto.MessageId.GP_LEADERBOARD_ANIFORM_RSP;
break;
case 185:
value2 = com.belnera.smash.proto.MessageId.GP_BAG_UNLOCK_REQ;
break;
case 186:
value2 = com.belnera.smash.proto.MessageId.GP_BAG_UNLOCK_RSP;
break;
case 187:
value2 = com.belnera.smash.proto.MessageId.GP_SKIN_BUY_REQ;
break;
case 188:
value2 = com.belnera.smash.proto.MessageId.GP_SKIN_BUY_RSP;
break;
case 189:
value2 = com.belnera.smash.proto.MessageId.GP_SKIN_EQUIP_REQ;
break;
case 190:
value2 = com.belnera.smash.proto.MessageId.GP_SKIN_EQUIP_RSP;
break;
case 191:
value2 = com.belnera.smash.proto.MessageId.GP_FEEDBACK_REQ;
break;
case 192:
value2 = com.belnera.smash.proto.MessageId.GP_FEEDBACK_RSP;
break;
case 193:
value2 = com.belnera.smash.proto.MessageId.GP_ACHIEVEMENT_TAG_REQ;
break;
case 194:
value2 = com.belnera.smash.proto.MessageId.GP_ACHIEVEMENT_TAG_RSP;
break;
case 195:
value2 = com.belnera.smash.proto.MessageId.GP_REVIVE_REQ;
break;
case 196:
value2 = com.belnera.smash.proto.MessageId.GP_REVIVE_RSP;
break;
case 197:
value2 = com.belnera.smash.proto.MessageId.Gp_ACHIEVEMENT_REWARD_REQ;
break;
case 198:
value2 = com.belnera.smash.proto.MessageId.Gp_ACHIEVEMENT_REWARD_RSP;
break;
case 199:
value2 = com.belnera.smash.proto.MessageId.GP_DAILYREWARD_REQ;
break;
case 200:
value2 = com.belnera.smash.proto.MessageId.GP_DAILYREWARD_RSP;
break;
case 205:
value2 = com.belnera.smash.proto.MessageId.GP_FREEGIFT_REQ;
break;
case 206:
value2 = com.belnera.smash.proto.MessageId.GP_FREEGIFT_RSP;
break;
case 300:
value2 = com.belnera.smash.proto.MessageId.GP_MESSAGE_RSP;
break;
case 301:
value2 = com.belnera.smash.proto.MessageId.GP_PLAY_TIME_REQ;
break;
case 302:
value2 = com.belnera.smash.proto.MessageId.GP_PLAY_TIME_RSP;
break;
case 303:
value2 = com.belnera.smash.proto.MessageId.GP_TRIGGER_FLAGS_REQ;
break;
case 304:
value2 = com.belnera.smash.proto.MessageId.GP_TRIGGER_FLAGS_RSP;
break;
case 305:
value2 = com.belnera.smash.proto.MessageId.Gp_RESARCH_THREAD_REQ;
break;
case 306:
value2 = com.belnera.smash.proto.MessageId.Gp_RESARCH_THREAD_RSP;
break;
case 401:
value2 = com.belnera.smash.proto.MessageId.PAYMENT_QUERY_REQ;
break;
case 402:
value2 = com.belnera.smash.proto.MessageId.PAYMENT_QUERY_RSP;
break;
case 501:
value2 = com.belnera.smash.proto.MessageId.LB_CREATE_REQ;
break;
case 502:
value2 = com.belnera.smash.proto.MessageId.LB_CREATE_RSP;
break;
case 503:
value2 = com.belnera.smash.proto.MessageId.LB_UPDATE_REQ;
break;
case 504:
value2 = com.belnera.smash.proto.MessageId.LB_UPDATE_RSP;
break;
case 505:
value2 = com.belnera.smash.proto.MessageId.LB_UPDATE_USERNAME_REQ;
break;
case 506:
value2 = com.belnera.smash.proto.MessageId.LB_UPDATE_USERNAME_RSP;
break;
case 507:
value2 = com.belnera.smash.proto.MessageId.LB_DELETE_LADDER_REQ;
break;
case 508:
value2 = com.belnera.smash.proto.MessageId.LB_DELETE_LADDER_RSP;
break;
case 550:
value2 = com.belnera.smash.proto.MessageId.GP_MISSION_REQUEST_REQ;
break;
case 551:
value2 = com.belnera.smash.proto.MessageId.GP_MISSION_REQUEST_RSP;
break;
case 552:
value2 = com.belnera.smash.proto.MessageId.GP_MISSION_COMMIT_PROGRESS_REQ;
break;
case 553:
value2 = com.belnera.smash.proto.MessageId.GP_MISSION_COMMIT_PROGRESS_RSP;
break;
case 554:
value2 = com.belnera.smash.proto.MessageId.GP_MISSION_REWARD_REQ;
break;
case 555:
value2 = com.belnera.smash.proto.MessageId.GP_MISSION_REWARD_RSP;
break;
case 556:
value2 = com.belnera.smash.proto.MessageId.GP_MISSION_CHECK_REQ;
break;
case 557:
value2 = com.belnera.smash.proto.MessageId.GP_MISSION_CHECK_RSP;
break;
case 560:
value2 = com.belnera.smash.proto.MessageId.GP_FESTIVAL_REQ;
break;
case 561:
value2 = com.belnera.smash.proto.MessageId.GP_FESTIVAL_RSP;
break;
case 601:
value2 = com.belnera.smash.proto.MessageId.GP_SHOP_ENTRYCOUNT_REQ;
break;
case 602:
value2 = com.belnera.smash.proto.MessageId.GP_SHOP_ENTRYCOUNT_RSP;
break;
case 603:
value2 = com.belnera.smash.proto.MessageId.GP_PIT_FIGHT_REQ;
break;
case 604:
value2 = com.belnera.smash.proto.MessageId.GP_PIT_FIGHT_RSP;
break;
case 605:
value2 = com.belnera.smash.proto.MessageId.GP_SKILLTREE_ADD_POINT_REQ;
break;
case 606:
value2 = com.belnera.smash.proto.MessageId.GP_SKILLTREE_ADD_POINT_RSP;
break;
case 607:
value2 = com.belnera.smash.proto.MessageId.GP_USER_EVENT_FLAG_REQ;
break;
case 608:
value2 = com.belnera.smash.proto.MessageId.GP_USER_EVENT_FLAG_RSP;
break;
case 609:
value2 = com.belnera.smash.proto.MessageId.GP_TUTORIAL_DATA_REQ;
break;
case 610:
value2 = com.belnera.smash.proto.MessageId.GP_TUTORIAL_DATA_RSP;
break;
case 611:
value2 = com.belnera.smash.proto.MessageId.GP_USER_TUTORIAL_FLAG_REQ;
break;
case 612:
value2 = com.belnera.smash.proto.MessageId.GP_USER_TUTORIAL_FLAG_RSP;
break;
}
// message_id is assigned without any Specified flag, unlike every other field here. A header read
// without field 1 therefore keeps whatever message_id the instance started with.
instance.message_id = value2;
continue;
case 2:
if ((object)instance == null)
{
instance = new com.belnera.smash.proto.MessageHead();
ProtoReader.NoteObject(instance, source);
}
// For example, the header byte (2 << 3) | 2 = 18, then a length, then that many UTF-8 bytes,
// yields the session string.
string text = source.ReadString();
// A null string leaves session_id as it was, but the flag below is still set. The flag therefore
// records that field 2 was seen, not that session_id is non-null.
if (text != null)
{
instance.session_id = text;
}
instance.session_idSpecified = true;
continue;
case 3:
if ((object)instance == null)
{
instance = new com.belnera.smash.proto.MessageHead();
ProtoReader.NoteObject(instance, source);
}
// user_id is read as a plain int32 varint with no range check, so any value the reader decodes is
// stored as given.
num2 = source.ReadInt32();
instance.user_id = num2;
instance.user_idSpecified = true;
continue;
case 4:
if ((object)instance == null)
{
instance = new com.belnera.smash.proto.MessageHead();
ProtoReader.NoteObject(instance, source);
}
num2 = source.ReadInt32();
// ErrorCode also uses an explicit table: the wire number decides the member, so wire 0 gives
// SERVER_ERROR and wire 1 gives NONE. Numbers absent from the table, such as 13 or 142, reach the
// default branch.
switch (num2)
{
default:
// As with MessageId, an unmatched number raises through ThrowEnumException before error_code or
// its flag changes.
source.ThrowEnumException(typeof(com.belnera.smash.proto.ErrorCode), num2);
break;
case 0:
value3 = com.belnera.smash.proto.ErrorCode.SERVER_ERROR;
break;
case 1:
value3 = com.belnera.smash.proto.ErrorCode.NONE;
break;
case 2:
value3 = com.belnera.smash.proto.ErrorCode.EXISTED;
break;
case 3:
value3 = com.belnera.smash.proto.ErrorCode.SUCCESS;
break;
case 4:
value3 = com.belnera.smash.proto.ErrorCode.FAIL;
break;
case 5:
value3 = com.belnera.smash.proto.ErrorCode.LOGIN_REGIST_NONE;
break;
case 6:
value3 = com.belnera.smash.proto.ErrorCode.LOGIN_REGIST_SUCCESS;
break;
case 7:
value3 = com.belnera.smash.proto.ErrorCode.LOGIN_REGIST_FAIL;
break;
case 8:
value3 = com.belnera.smash.proto.ErrorCode.LOGIN_REGIST_USER_EXISTED;
break;
case 9:
value3 = com.belnera.smash.proto.ErrorCode.LOGIN_NONE;
break;
case 10:
value3 = com.belnera.smash.proto.ErrorCode.LOGIN_SUCCESS;
break;
case 11:
value3 = com.belnera.smash.proto.ErrorCode.LOGIN_FAIL;
break;
case 12:
value3 = com.belnera.smash.proto.ErrorCode.LOGIN_EXISTED;
break;
case 20:
value3 = com.belnera.smash.proto.ErrorCode.INVALID_MESSAGE_SID;
break;
case 30:
value3 = com.belnera.smash.proto.ErrorCode.CHARACTER_NOT_EXIST;
break;
case 31:
value3 = com.belnera.smash.proto.ErrorCode.CHARACTER_SLOTS_FULL;
break;
case 40:
value3 = com.belnera.smash.proto.ErrorCode.RESOURCE_NOT_ENOUGH;
break;
case 50:
value3 = com.belnera.smash.proto.ErrorCode.SESSION_INVALID;
break;
case 51:
value3 = com.belnera.smash.proto.ErrorCode.FAIL_BY_GUARDIAN_LESS_MONEY;
break;
case 52:
value3 = com.belnera.smash.proto.ErrorCode.SESSION_TIME_OUT;
break;
case 60:
value3 = com.belnera.smash.proto.ErrorCode.SOCIAL_BINDING_SERIAL_NUMBER_NONE;
break;
case 61:
value3 = com.belnera.smash.proto.ErrorCode.SOCIAL_BINDING_SN_EXSIST;
break;
case 101:
value3 = com.belnera.smash.proto.ErrorCode.GP_USERDATA_REQUEST_NONE;
break;
case 102:
value3 = com.belnera.smash.proto.ErrorCode.GP_USERDATA_REQUEST_SUCCESS;
break;
case 103:
value3 = com.belnera.smash.proto.ErrorCode.GP_USERDATA_REQUEST_NOT_LOGIN;
break;
case 106:
value3 = com.belnera.smash.proto.ErrorCode.GP_USERDATA_STORE_NONE;
break;
case 107:
value3 = com.belnera.smash.proto.ErrorCode.GP_USERDATA_STORE_SUCCESS;
break;
case 108:
value3 = com.belnera.smash.proto.ErrorCode.GP_USERDATA_STORE_NOT_LOGIN;
break;
case 120:
value3 = com.belnera.smash.proto.ErrorCode.GP_ITEM_NOT_FOUND;
break;
case 121:
value3 = com.belnera.smash.proto.ErrorCode.GP_ITEM_INVALID_TID;
break;
case 122:
value3 = com.belnera.smash.proto.ErrorCode.GP_ITEM_NOT_USABLE;
break;
case 123:
value3 = com.belnera.smash.proto.ErrorCode.GP_ITEM_INVENTORY_FULL;
break;
case 124:
value3 = com.belnera.smash.proto.ErrorCode.GP_ITEM_INVALID_GOODS;
break;
case 130:
value3 = com.belnera.smash.proto.ErrorCode.PREVIOUS_FIGHT_NOT_FINISHED;
break;
case 140:
value3 = com.belnera.smash.proto.ErrorCode.MISSION_NOT_EXIST;
break;
case 141:
value3 = com.belnera.smash.proto.ErrorCode.MISSION_NOT_COMPELTE;
break;
}
// Worked example: the tag byte 32 (field 4, varint wire type) followed by the varint 3 matches
// case 3. error_code becomes SUCCESS and error_codeSpecified becomes true.
instance.error_code = value3;
instance.error_codeSpecified = true;
continue;
case 5:
if ((object)instance == null)
{
instance = new com.belnera.smash.proto.MessageHead();
ProtoReader.NoteObject(instance, source);
}
// encryption is stored as the raw int32 read from field 5, with no table or range check, and its
// flag marks it as present.
num2 = source.ReadInt32();
instance.encryption = num2;
instance.encryptionSpecified = true;
continue;
case 6:
if ((object)instance == null)
{
instance = new com.belnera.smash.proto.MessageHead();
ProtoReader.NoteObject(instance, source);
}
// sid is read from field 6 the same way. It is an int field, separate from the string session_id
// carried in field 2.
num2 = source.ReadInt32();
instance.sid = num2;
instance.sidSpecified = true;
continue;
}
// Reached only for field numbers without a case. The instance is still created here so the unknown
// field has an object to attach to.
if ((object)instance == null)
{
instance = new com.belnera.smash.proto.MessageHead();
ProtoReader.NoteObject(instance, source);
}
// AppendExtensionData keeps the unrecognised field on the instance instead of discarding it, so a
// matching writer can emit it again after the known fields.
source.AppendExtensionData(instance);
}
// An empty payload, with no field header at all, still yields a fresh MessageHead rather than
// null.
if ((object)instance == null)
{
instance = new com.belnera.smash.proto.MessageHead();
ProtoReader.NoteObject(instance, source);
}
// The returned object is either the instance passed in or the one created during the read, already
// registered with the reader through NoteObject.
return instance;
}
}
