using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class EldaNor : ProtoBuf.Meta.TypeModel
{
        private static com.belnera.smash.proto.MessageHead Read(com.belnera.smash.proto.MessageHead instance, ProtoBuf.ProtoReader source)
{
int num;
com.belnera.smash.proto.MessageId value2 = default(com.belnera.smash.proto.MessageId);
com.belnera.smash.proto.ErrorCode value3 = default(com.belnera.smash.proto.ErrorCode);
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
case 1:
if ((object)instance == null)
{
instance = new com.belnera.smash.proto.MessageHead();
ProtoReader.NoteObject(instance, source);
}
int num2 = source.ReadInt32();
switch (num2)
{
default:
source.ThrowEnumException(typeof(com.belnera.smash.proto.MessageId), num2);
break;
case 0:
value2 = com.belnera.smash.proto.MessageId.kLOGIN_CHALLENGE;
break;
case 1:
value2 = com.belnera.smash.proto.MessageId.kLOGIN_WITH_STEAM_ID;
break;
case 2:
value2 = com.belnera.smash.proto.MessageId.kRESUME_SESSION;
break;
case 13:
value2 = com.belnera.smash.proto.MessageId.kUPDATE_ONE_MINUTE_EVENT_PROGRESS;
break;
case 14:
value2 = com.belnera.smash.proto.MessageId.kUPDATE_FIVE_MINUTES_EVENT_PROGRESS;
break;
case 15:
value2 = com.belnera.smash.proto.MessageId.kUPDATE_TEN_MINUTES_EVENT_PROGRESS;
break;
case 16:
value2 = com.belnera.smash.proto.MessageId.kUPDATE_THIRTY_MINUTES_EVENT_PROGRESS;
break;
case 51:
value2 = com.belnera.smash.proto.MessageId.kGET_INVENTORIES;
break;
case 52:
value2 = com.belnera.smash.proto.MessageId.kGET_LEVEL_DECK;
break;
case 53:
value2 = com.belnera.smash.proto.MessageId.kSAVE_INVENTORY;
break;
case 54:
value2 = com.belnera.smash.proto.MessageId.kSAVE_DECK;
break;
case 55:
value2 = com.belnera.smash.proto.MessageId.kGET_CONST;
break;
case 56:
value2 = com.belnera.smash.proto.MessageId.kGET_CONST_UPDATE;
break;
case 57:
value2 = com.belnera.smash.proto.MessageId.kSAVE_LEVEL_PROGRESS;
break;
case 58:
value2 = com.belnera.smash.proto.MessageId.kGET_LEVEL_PROGRESS;
break;
case 59:
value2 = com.belnera.smash.proto.MessageId.kSET_CURRENT_LEVEL;
break;
case 60:
value2 = com.belnera.smash.proto.MessageId.kGET_HIGHEST_PLAYED_LEVEL;
break;
case 101:
value2 = com.belnera.smash.proto.MessageId.kVERIFY_STEAM_ID_BY_ID;
break;
case 102:
value2 = com.belnera.smash.proto.MessageId.kGET_FRIENDS_BY_IDS;
break;
case 103:
value2 = com.belnera.smash.proto.MessageId.kSEARCH_FRIENDS;
break;
case 104:
value2 = com.belnera.smash.proto.MessageId.kGET_FRIENDS_PROGRESS_ON_LEVEL;
break;
case 107:
value2 = com.belnera.smash.proto.MessageId.kADD_FRIEND;
break;
case 108:
value2 = com.belnera.smash.proto.MessageId.kDELETE_FRIEND;
break;
case 109:
value2 = com.belnera.smash.proto.MessageId.kACK_FRIEND_REQ;
break;
case 110:
value2 = com.belnera.smash.proto.MessageId.kREFUSE_FRIEND_REQ;
break;
case 111:
value2 = com.belnera.smash.proto.MessageId.kCANCEL_FRIEND_REQ;
break;
case 112:
value2 = com.belnera.smash.proto.MessageId.kSEND_FRIEND_INVITE;
break;
case 114:
value2 = com.belnera.smash.proto.MessageId.kGET_COMPANION_INVITE_PROGRESS;
break;
case 201:
value2 = com.belnera.smash.proto.MessageId.kREADY_PVP;
break;
case 202:
value2 = com.belnera.smash.proto.MessageId.kCANCEL_PVP;
break;
case 203:
value2 = com.belnera.smash.proto.MessageId.kRENEW_BATTLE_KEY;
break;
case 204:
value2 = com.belnera.smash.proto.MessageId.kENTER_PVP;
break;
case 207:
value2 = com.belnera.smash.proto.MessageId.kUPDATE_DISCONNECTED_WALLCLOCK_TIME;
break;
case 208:
value2 = com.belnera.smash.proto.MessageId.kLEAVE_PVP;
break;
case 209:
value2 = com.belnera.smash.proto.MessageId.kGAME_IS_OVER;
break;
case 115:
value2 = com.belnera.smash.proto.MessageId.kINCREASE_FRIEND_RANKING_POINTS;
break;
case 116:
value2 = com.belnera.smash.proto.MessageId.kENTER_CTF;
break;
case 117:
value2 = com.belnera.smash.proto.MessageId.kPARTICIPATE_CTF;
break;
case 118:
value2 = com.belnera.smash.proto.MessageId.kLEAVE_CTF;
break;
case 135:
value2 = com.belnera.smash.proto.MessageId.kENTERING_CRYSTAL_BATTLE;
break;
case 136:
value2 = com.belnera.smash.proto.MessageId.kLEAVING_CRYSTAL_BATTLE;
break;
case 163:
value2 = com.belnera.smash.proto.MessageId.kCAST_SKILL_CARD;
break;
case 164:
value2 = com.belnera.smash.proto.MessageId.kFINISH_STORY_ONE_MINUTE_EVENT;
break;
case 151:
value2 = com.belnera.smash.proto.MessageId.kFINISH_ONE_MINUTE_EVENT;
break;
case 152:
value2 = com.belnera.smash.proto.MessageId.kFINISH_TEN_MINUTES_EVENT;
break;
case 153:
value2 = com.belnera.smash.proto.MessageId.kFINISH_FIVE_MINUTE_EVENT;
break;
case 154:
value2 = com.belnera.smash.proto.MessageId.kFINISH_THIRTY_MINUTES_EVENT;
break;
case 155:
value2 = com.belnera.smash.proto.MessageId.kSTORY_ADVANCE;
break;
case 156:
value2 = com.belnera.smash.proto.MessageId.kSTORY_STEPPED;
break;
case 157:
value2 = com.belnera.smash.proto.MessageId.kPROGRESS_UPDATE;
break;
case 158:
value2 = com.belnera.smash.proto.MessageId.kPROGRESS_WITHDRAW;
break;
case 159:
value2 = com.belnera.smash.proto.MessageId.kPROGRESS_START;
break;
case 160:
value2 = com.belnera.smash.proto.MessageId.kPROGRESS_EXIT;
break;
case 167:
value2 = com.belnera.smash.proto.MessageId.kPROGRESS_RET_ERROR;
break;
case 168:
value2 = com.belnera.smash.proto.MessageId.kDINNER_JOIN;
break;
case 171:
value2 = com.belnera.smash.proto.MessageId.kSIDE_TASK_QUESTION_ADVANCE;
break;
case 172:
value2 = com.belnera.smash.proto.MessageId.kENTER_SIDE_TASK;
break;
case 173:
value2 = com.belnera.smash.proto.MessageId.kEXIT_SIDE_TASK;
break;
case 174:
value2 = com.belnera.smash.proto.MessageId.kSIDE_TASK_PLAY_EVENT;
break;
case 175:
value2 = com.belnera.smash.proto.MessageId.kENTER_SIDE_TASK_MID_EVENT_QUEUED;
break;
case 176:
value2 = com.belnera.smash.proto.MessageId.kENTER_SIDE_TASK_MID_EVENT;
break;
case 177:
value2 = com.belnera.smash.proto.MessageId.kSIDE_TASK_QUESTION_ADVANCE_RSP;
break;
case 178:
value2 = com.belnera.smash.proto.MessageId.kSIDE_TASK_QUESTION_RANDOM;
break;
case 179:
value2 = com.belnera.smash.proto.MessageId.kSIDE_TASK_QUESTION_RANDOM_S_COMMAND;
break;
case 180:
value2 = com.belnera.smash.proto.MessageId.kSIDE_TASK_QUESTION_RANDOM_DEBUG;
break;
case 181:
value2 = com.belnera.smash.proto.MessageId.kEXIT_SIDE_TASK_MID_EVENT_QUEUED;
break;
case 182:
value2 = com.belnera.smash.proto.MessageId.kEXIT_SIDE_TASK_MID_EVENT;
break;
case 183:
value2 = com.belnera.smash.proto.MessageId.kVOLTRON;
break;
case 184:
value2 = com.belnera.smash.proto.MessageId.kDIAMOND;
break;
case 185:
value2 = com.belnera.smash.proto.MessageId.kCARD_STEAL;
break;
case 186:
value2 = com.belnera.smash.proto.MessageId.kCARD_STEAL_REVEAL;
break;
case 187:
value2 = com.belnera.smash.proto.MessageId.kVOLTRONS_OBSERVER;
break;
case 188:
value2 = com.belnera.smash.proto.MessageId.kVOLTRONS_OBSERVER_TRIGGER;
break;
case 189:
value2 = com.belnera.smash.proto.MessageId.kDIVINITY;
break;
case 190:
value2 = com.belnera.smash.proto.MessageId.kDIVINITY_REVEAL;
break;
case 191:
value2 = com.belnera.smash.proto.MessageId.kWAR_BRINGER;
break;
case 192:
value2 = com.belnera.smash.proto.MessageId.kWAR_BRINGER_TWO;
break;
case 193:
value2 = com.belnera.smash.proto.MessageId.kVOLTRONS_ARMY;
break;
case 194:
value2 = com.belnera.smash.proto.MessageId.kVOLTRONS_ARMY_TWO;
break;
case 195:
value2 = com.belnera.smash.proto.MessageId.kSIDE_TASK_CHAIN_2;
break;
case 196:
value2 = com.belnera.smash.proto.MessageId.kSIDE_TASK_CHAIN_3_BOOM;
break;
case 197:
value2 = com.belnera.smash.proto.MessageId.kSIDE_TASK_CHAIN_COMPLETE;
break;
case 198:
value2 = com.belnera.smash.proto.MessageId.kSIDE_TASK_CHAIN_COMPLETE_RSP;
break;
case 199:
value2 = com.belnera.smash.proto.MessageId.kSIDE_TASK_DUEL_3_RESOLVE;
break;
case 200:
value2 = com.belnera.smash.proto.MessageId.kSIDE_TASK_DUEL_3_RSLVE_NXT;
break;
case 205:
value2 = com.belnera.smash.proto.MessageId.kENTER_PVP_NXT;
break;
case 206:
value2 = com.belnera.smash.proto.MessageId.kSEND_CHAT_TO_PVP;
break;
case 300:
value2 = com.belnera.smash.proto.MessageId.kPAY_LIST;
break;
case 301:
value2 = com.belnera.smash.proto.MessageId.kBUY_ENERGY;
break;
case 302:
value2 = com.belnera.smash.proto.MessageId.kREST_ENERGY;
break;
case 303:
value2 = com.belnera.smash.proto.MessageId.kGET_ENERGY;
break;
case 304:
value2 = com.belnera.smash.proto.MessageId.kOPEN_ENERGY_BOX;
break;
case 305:
value2 = com.belnera.smash.proto.MessageId.kGET_ENERGY_CONFIG;
break;
case 306:
value2 = com.belnera.smash.proto.MessageId.kGET_ENERGY_COMPANION_HINT;
break;
case 401:
value2 = com.belnera.smash.proto.MessageId.kCHAT_REQ;
break;
case 402:
value2 = com.belnera.smash.proto.MessageId.kCHAT_PUSH;
break;
case 501:
value2 = com.belnera.smash.proto.MessageId.kPUSH_TEST;
break;
case 502:
value2 = com.belnera.smash.proto.MessageId.kPUSH_FAKE_DATA;
break;
case 503:
value2 = com.belnera.smash.proto.MessageId.kGET_T_T_PUSH_LIST;
break;
case 504:
value2 = com.belnera.smash.proto.MessageId.kTT_PUSH_ACK;
break;
case 505:
value2 = com.belnera.smash.proto.MessageId.kTEST_COMPANION_HINT;
break;
case 506:
value2 = com.belnera.smash.proto.MessageId.kPUSH_COMMUNITY_DATA;
break;
case 507:
value2 = com.belnera.smash.proto.MessageId.kPUSH_FAKE_MSG;
break;
case 508:
value2 = com.belnera.smash.proto.MessageId.kPUSH_VOTE_DATA;
break;
case 550:
value2 = com.belnera.smash.proto.MessageId.kNOTIFY_UPDATE_PROGRESS;
break;
case 551:
value2 = com.belnera.smash.proto.MessageId.kNOTIFY_AB_TEST;
break;
case 552:
value2 = com.belnera.smash.proto.MessageId.kNOTIFY_ADD_EXP;
break;
case 553:
value2 = com.belnera.smash.proto.MessageId.kNOTIFY_UPDATE_BP;
break;
case 554:
value2 = com.belnera.smash.proto.MessageId.kNOTIFY_UPDATE_ITEM;
break;
case 555:
value2 = com.belnera.smash.proto.MessageId.kNOTIFY_UPDATE_CARD;
break;
case 556:
value2 = com.belnera.smash.proto.MessageId.kNOTIFY_PLAYER_POS;
break;
case 557:
value2 = com.belnera.smash.proto.MessageId.kNOTIFY_UPDATE_TITLE;
break;
case 560:
value2 = com.belnera.smash.proto.MessageId.kNOTIFY_BUFF_PVP;
break;
case 561:
value2 = com.belnera.smash.proto.MessageId.kNOTIFY_UPDATE_BUFF_STORE;
break;
case 601:
value2 = com.belnera.smash.proto.MessageId.kLOGIN_CHECK_IN;
break;
case 602:
value2 = com.belnera.smash.proto.MessageId.kCOMMUNITY_CHECK_IN;
break;
case 603:
value2 = com.belnera.smash.proto.MessageId.kPUSH_PROGRESS_BAR_REWARDS;
break;
case 604:
value2 = com.belnera.smash.proto.MessageId.kSIDE_TASK_QUESTION_RANDOM_DEBUG_V2;
break;
case 605:
value2 = com.belnera.smash.proto.MessageId.kCLAIM_TASK;
break;
case 606:
value2 = com.belnera.smash.proto.MessageId.kCTF_CHAIN_3;
break;
case 607:
value2 = com.belnera.smash.proto.MessageId.kCTF_CHAIN_RESOLVE;
break;
case 608:
value2 = com.belnera.smash.proto.MessageId.kCOMPANION_SEND_BOOST_INVITE;
break;
case 609:
value2 = com.belnera.smash.proto.MessageId.kCOMPANION_ACCEPT_BOOST_INVITE;
break;
case 610:
value2 = com.belnera.smash.proto.MessageId.kCOMPANION_REFUSE_BOOST_INVITE;
break;
case 611:
value2 = com.belnera.smash.proto.MessageId.kCOMPANION_CANCEL_BOOST_INVITE;
break;
case 612:
value2 = com.belnera.smash.proto.MessageId.kCOMPANION_PUSH_BOOST_INVITE;
break;
}
instance.message_id = value2;
continue;
case 2:
if ((object)instance == null)
{
instance = new com.belnera.smash.proto.MessageHead();
ProtoReader.NoteObject(instance, source);
}
string text = source.ReadString();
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
switch (num2)
{
default:
source.ThrowEnumException(typeof(com.belnera.smash.proto.ErrorCode), num2);
break;
case 0:
value3 = com.belnera.smash.proto.ErrorCode.ERR_SYSTEM;
break;
case 1:
value3 = com.belnera.smash.proto.ErrorCode.ERR_INVALID_PARAM;
break;
case 2:
value3 = com.belnera.smash.proto.ErrorCode.ERR_SESSION_INVALID;
break;
case 3:
value3 = com.belnera.smash.proto.ErrorCode.ERR_ALREADY_LOGIN;
break;
case 4:
value3 = com.belnera.smash.proto.ErrorCode.ERR_STEAM_ID_NOT_VERIFIED;
break;
case 5:
value3 = com.belnera.smash.proto.ErrorCode.ERR_STEAM_ID_VERIFY_FAIL;
break;
case 6:
value3 = com.belnera.smash.proto.ErrorCode.ERR_CONFIG_REFRESHED;
break;
case 7:
value3 = com.belnera.smash.proto.ErrorCode.ERR_CONFIG_NEED_UPDATE;
break;
case 8:
value3 = com.belnera.smash.proto.ErrorCode.ERR_DECRYPT_FAIL;
break;
case 9:
value3 = com.belnera.smash.proto.ErrorCode.ERR_PAGINATION_OUT_OF_INDEX;
break;
case 10:
value3 = com.belnera.smash.proto.ErrorCode.ERR_THROTTLING;
break;
case 11:
value3 = com.belnera.smash.proto.ErrorCode.ERR_IS_UPDATING;
break;
case 12:
value3 = com.belnera.smash.proto.ErrorCode.ERR_COMPANION_NOT_READY;
break;
case 20:
value3 = com.belnera.smash.proto.ErrorCode.ERR_PMP_INVALID_RECEIPT;
break;
case 30:
value3 = com.belnera.smash.proto.ErrorCode.ERR_PAY_LIST_NOT_FOUND;
break;
case 31:
value3 = com.belnera.smash.proto.ErrorCode.ERR_PAY_LIST_NOT_VALID;
break;
case 40:
value3 = com.belnera.smash.proto.ErrorCode.ERR_INVALID_TONE_MAIL;
break;
case 50:
value3 = com.belnera.smash.proto.ErrorCode.ERR_INCORRECT_SCENE_ORDER;
break;
case 51:
value3 = com.belnera.smash.proto.ErrorCode.ERR_DECK_NOT_PROPER;
break;
case 52:
value3 = com.belnera.smash.proto.ErrorCode.ERR_FTUE_SAVE_FAIL;
break;
case 60:
value3 = com.belnera.smash.proto.ErrorCode.ERR_OVERWRITE_LOGIN_CHALLENGE_DISALLOW;
break;
case 61:
value3 = com.belnera.smash.proto.ErrorCode.ERR_SYSTEM_MAINTAIN;
break;
case 101:
value3 = com.belnera.smash.proto.ErrorCode.ERR_INVALID_FRIEND_SEARCH_CRITERIA;
break;
case 102:
value3 = com.belnera.smash.proto.ErrorCode.ERR_FRIEND_COUNT_EXCEEDED;
break;
case 103:
value3 = com.belnera.smash.proto.ErrorCode.ERR_IN_BLOCK_LIST;
break;
case 106:
value3 = com.belnera.smash.proto.ErrorCode.ERR_INVALID_FRIEND_REQ;
break;
case 107:
value3 = com.belnera.smash.proto.ErrorCode.ERR_NOT_MY_FRIEND_REQ;
break;
case 108:
value3 = com.belnera.smash.proto.ErrorCode.ERR_NOT_YOUR_FRIEND_REQ;
break;
case 120:
value3 = com.belnera.smash.proto.ErrorCode.ERR_GAME_ALREADY_START;
break;
case 121:
value3 = com.belnera.smash.proto.ErrorCode.ERR_PVP_NOT_READY;
break;
case 122:
value3 = com.belnera.smash.proto.ErrorCode.ERR_INVALID_PVP_INFO;
break;
case 123:
value3 = com.belnera.smash.proto.ErrorCode.ERR_CANNOT_LEAVE;
break;
case 124:
value3 = com.belnera.smash.proto.ErrorCode.ERR_INVALID_MOVEMENT;
break;
case 130:
value3 = com.belnera.smash.proto.ErrorCode.ERR_INVALID_VOLTRON_INFO;
break;
case 140:
value3 = com.belnera.smash.proto.ErrorCode.ERR_SKILL_CAST_FAIL;
break;
case 141:
value3 = com.belnera.smash.proto.ErrorCode.ERR_SKILL_CAST_RESOLVE_FAIL;
break;
}
instance.error_code = value3;
instance.error_codeSpecified = true;
continue;
case 5:
if ((object)instance == null)
{
instance = new com.belnera.smash.proto.MessageHead();
ProtoReader.NoteObject(instance, source);
}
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
num2 = source.ReadInt32();
instance.sid = num2;
instance.sidSpecified = true;
continue;
}
if ((object)instance == null)
{
instance = new com.belnera.smash.proto.MessageHead();
ProtoReader.NoteObject(instance, source);
}
source.AppendExtensionData(instance);
}
if ((object)instance == null)
{
instance = new com.belnera.smash.proto.MessageHead();
ProtoReader.NoteObject(instance, source);
}
return instance;
}
}
