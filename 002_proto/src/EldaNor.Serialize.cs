/*
 * Writes one object of a known type in protocol-buffer format by turning an integer key into a
 * static type. Serialize takes a key and an untyped object, casts the object to the type tied to
 * that key, and passes it with the ProtoWriter to the Write overload for that type. The compiler
 * picks that overload from the cast's static type. Nothing is stored between calls, so each call
 * stands alone and writes only to the writer it is given. Keys outside the listed range match no
 * case and produce no output.
 */
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class EldaNor : TypeModel
{
	/// <summary>
	/// Overrides the TypeModel hook that serializes an object whose type has already been
	/// identified by key. The output is only what the chosen Write call puts into dest. This method
	/// adds no field header, length prefix or tag of its own, so any framing around the object must
	/// come from the caller. The key and value must agree: key 9 with a CharacterData instance
	/// reaches its Write call. Key 9 with an unrelated class instance throws at the cast, before
	/// this method writes anything to dest.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		// Keys run densely from 0 to 197, with one case per type, listed in alphabetical order of
		// the type names. AchievementConditions comes first with 0 and VersionRsp comes last with
		// 197. Each case ends in break because C# does not let one case fall into the next, so
		// exactly one Write runs for a recognised key. The switch has no default branch, which
		// decides what happens to an unknown key, as noted at the last case.
		switch (key)
		{
			// Every cast uses the global:: qualifier, so name lookup starts at the root namespace.
			// A type or namespace called com declared nearer to this class therefore cannot
			// capture the reference and change which type the value is cast to.
			case 0:
				// The explicit cast does two jobs. It checks the runtime type, throwing
				// InvalidCastException when a class instance is not of the named type or derived
				// from it. It also fixes the static type that selects which Write overload the
				// compiler binds to. For a reference type, a null value passes the cast and
				// reaches Write as null, so null handling for class types lies with the overload.
				Write((global::com.belnera.smash.proto.AchievementConditions)value, dest); 
				break;
			case 1:
				Write((global::com.belnera.smash.proto.AchievementData)value, dest); 
				break;
			case 2:
				Write((global::com.belnera.smash.proto.AiStatisticData)value, dest); 
				break;
			case 3:
				Write((global::com.belnera.smash.proto.AniformLeaderboardData)value, dest); 
				break;
			case 4:
				Write((global::com.belnera.smash.proto.AniformLeaderboardDesc)value, dest); 
				break;
			// An instance of a subclass also passes a class cast like this one and goes to the
			// overload for the named type. The key the caller supplies, not the object's runtime
			// type, therefore decides which Write is used.
			case 5:
				Write((global::com.belnera.smash.proto.BaseLeaderboardData)value, dest); 
				break;
			// Tracing key 6: the switch selects this case, value is cast to BuffData, and Write is
			// called with a BuffData and dest. Key 7 on the next case names BuffsData, a different
			// type despite the one-letter difference. Swapping the two keys would fail at the cast
			// unless one type derives from the other.
			case 6:
				Write((global::com.belnera.smash.proto.BuffData)value, dest); 
				break;
			case 7:
				Write((global::com.belnera.smash.proto.BuffsData)value, dest); 
				break;
			case 8:
				Write((global::com.belnera.smash.proto.CharacterAttributesData)value, dest); 
				break;
			case 9:
				Write((global::com.belnera.smash.proto.CharacterData)value, dest); 
				break;
			case 10:
				Write((global::com.belnera.smash.proto.CharacterDataVersion)value, dest); 
				break;
			case 11:
				Write((global::com.belnera.smash.proto.CharacterDesc)value, dest); 
				break;
			case 12:
				Write((global::com.belnera.smash.proto.CharacterExtInfo)value, dest); 
				break;
			case 13:
				Write((global::com.belnera.smash.proto.CharacterLimitationData)value, dest); 
				break;
			case 14:
				// If the type at a key is a value type, such as an enum, the cast unboxes. A null
				// value then throws NullReferenceException instead of reaching Write, and the
				// overload receives its own copy of the value.
				Write((global::com.belnera.smash.proto.CharacterRequestType)value, dest); 
				break;
			case 15:
				Write((global::com.belnera.smash.proto.Cup)value, dest); 
				break;
			case 16:
				Write((global::com.belnera.smash.proto.DailyRewardData)value, dest); 
				break;
			case 17:
				Write((global::com.belnera.smash.proto.ElementType)value, dest); 
				break;
			case 18:
				Write((global::com.belnera.smash.proto.EmailItems)value, dest); 
				break;
			case 19:
				Write((global::com.belnera.smash.proto.EncryptedData)value, dest); 
				break;
			case 20:
				Write((global::com.belnera.smash.proto.ErrorCode)value, dest); 
				break;
			case 21:
				Write((global::com.belnera.smash.proto.FightData)value, dest); 
				break;
			case 22:
				Write((global::com.belnera.smash.proto.FightRank)value, dest); 
				break;
			case 23:
				Write((global::com.belnera.smash.proto.FightRecordCombo)value, dest); 
				break;
			case 24:
				Write((global::com.belnera.smash.proto.FightRecordDefend)value, dest); 
				break;
			case 25:
				Write((global::com.belnera.smash.proto.FightRecordInfo)value, dest); 
				break;
			case 26:
				Write((global::com.belnera.smash.proto.FightRecordSpecial)value, dest); 
				break;
			case 27:
				Write((global::com.belnera.smash.proto.FightResultType)value, dest); 
				break;
			case 28:
				Write((global::com.belnera.smash.proto.FightType)value, dest); 
				break;
			case 29:
				Write((global::com.belnera.smash.proto.FreeGiftData)value, dest); 
				break;
			case 30:
				Write((global::com.belnera.smash.proto.FriendItem)value, dest); 
				break;
			case 31:
				Write((global::com.belnera.smash.proto.GameMessage)value, dest); 
				break;
			case 32:
				Write((global::com.belnera.smash.proto.GameMessageType)value, dest); 
				break;
			case 33:
				Write((global::com.belnera.smash.proto.GoodsData)value, dest); 
				break;
			case 34:
				Write((global::com.belnera.smash.proto.GoodsTag)value, dest); 
				break;
			// Keys 35 to 118 hold the Gp-prefixed types. Most come as a Req with its Rsp at the
			// next key, as with 35 and 36. Entries such as 45, 52, 55 and 58 have no partner, and
			// after each one the odd/even pattern flips. A key's parity therefore says nothing
			// about whether it names a request or a response. From 119 the list continues with
			// Item-prefixed names.
			case 35:
				Write((global::com.belnera.smash.proto.GpAchievementRewardReq)value, dest); 
				break;
			case 36:
				Write((global::com.belnera.smash.proto.GpAchievementRewardRsp)value, dest); 
				break;
			case 37:
				// Keys are literal numbers bound to types only by these cases. Adding a type means
				// adding a case. Keeping the alphabetical order would mean renumbering every later
				// case. Any code that picks keys for types must then change in step, or objects
				// would be cast to the wrong type and throw.
				Write((global::com.belnera.smash.proto.GpAchievementTagReq)value, dest); 
				break;
			case 38:
				Write((global::com.belnera.smash.proto.GpAchievementTagRsp)value, dest); 
				break;
			case 39:
				Write((global::com.belnera.smash.proto.GpAmazonPurchaseReq)value, dest); 
				// Keys 133 to 136 cover the four Lb-prefixed request types. None of them has a
				// matching Rsp case in this switch, so only their requests can be written through
				// this method.
				break;
			case 40:
				Write((global::com.belnera.smash.proto.GpAmazonPurchaseRsp)value, dest); 
				break;
			case 41:
				// The Login-prefixed names span keys 138 to 160. LoginType at 155 sits among the
				// request and response types only because its name sorts there. A run of keys
				// sharing one prefix can therefore mix different kinds of type.
				Write((global::com.belnera.smash.proto.GpBagUnlockReq)value, dest); 
				break;
			case 42:
				Write((global::com.belnera.smash.proto.GpBagUnlockRsp)value, dest); 
				break;
			case 43:
				Write((global::com.belnera.smash.proto.GpChangeCharacterNameReq)value, dest); 
				break;
			case 44:
				Write((global::com.belnera.smash.proto.GpChangeCharacterNameRsp)value, dest); 
				break;
			case 45:
				Write((global::com.belnera.smash.proto.GpCharacterCreateReq)value, dest); 
				break;
			case 46:
				Write((global::com.belnera.smash.proto.GpCharacterDataReq)value, dest); 
				break;
			case 47:
				Write((global::com.belnera.smash.proto.GpCharacterDataRsp)value, dest); 
				break;
			case 48:
				Write((global::com.belnera.smash.proto.GpCommitFightReq)value, dest); 
				break;
			case 49:
				// Message, MessageBody, MessageHead, MessageId and MessagePackage take the
				// consecutive keys 162 to 166. Each one is written on its own. Nothing in this
				// method writes a head before a body or nests one inside another. Any such order
				// is up to the caller or the Write overloads.
				Write((global::com.belnera.smash.proto.GpCommitFightRsp)value, dest); 
				break;
			case 50:
				Write((global::com.belnera.smash.proto.GpDailyRewardReq)value, dest); 
				break;
			case 51:
				// Keys 168 to 172 cover the Payment-prefixed names. PaymentData at 168 and
				// PaymentsData at 171 differ by one letter but have separate keys and separate
				// casts, so passing one with the other's key throws unless one type derives from
				// the other.
				Write((global::com.belnera.smash.proto.GpDailyRewardRsp)value, dest); 
				break;
			case 52:
				Write((global::com.belnera.smash.proto.GpDebugCharacterDataReq)value, dest); 
				break;
			case 53:
				Write((global::com.belnera.smash.proto.GpEmailItemReq)value, dest); 
				break;
			case 54:
				Write((global::com.belnera.smash.proto.GpEmailItemRsp)value, dest); 
				break;
			case 55:
				Write((global::com.belnera.smash.proto.GpFeedbackReq)value, dest); 
				break;
			case 56:
				// SessionData at 183 is followed by SharedConst at 184. Each gets the same
				// handling as every other case: one cast, then one Write with the same dest. No
				// case here treats a type specially or writes more than one object.
				Write((global::com.belnera.smash.proto.GpFestivalReq)value, dest); 
				break;
			case 57:
				Write((global::com.belnera.smash.proto.GpFestivalRsp)value, dest); 
				break;
			case 58:
				Write((global::com.belnera.smash.proto.GpFreeGiftRsp)value, dest); 
				break;
			case 59:
				Write((global::com.belnera.smash.proto.GpFriendJudgeReq)value, dest); 
				break;
			case 60:
				Write((global::com.belnera.smash.proto.GpFriendJudgeRsp)value, dest); 
				break;
			// VersionRsp is the highest key. With no default branch, a key of 198 or more, or any
			// negative key, matches nothing, raises no error and writes nothing to dest. In that
			// case value is never cast or inspected, so even a null or mismatched value passes
			// silently. A caller cannot tell from this method alone that the key was not
			// recognised.
			case 61:
				Write((global::com.belnera.smash.proto.GpGameMessageRsp)value, dest); 
				break;
			case 62:
				Write((global::com.belnera.smash.proto.GpGuardianKeeperReq)value, dest); 
				break;
			case 63:
				Write((global::com.belnera.smash.proto.GpGuardianKeeperRsp)value, dest); 
				break;
			case 64:
				Write((global::com.belnera.smash.proto.GpItemBuyReq)value, dest); 
				break;
			case 65:
				Write((global::com.belnera.smash.proto.GpItemBuyRsp)value, dest); 
				break;
			case 66:
				Write((global::com.belnera.smash.proto.GpItemSellReq)value, dest); 
				break;
			case 67:
				Write((global::com.belnera.smash.proto.GpItemSellRsp)value, dest); 
				break;
			case 68:
				Write((global::com.belnera.smash.proto.GpItemUseReq)value, dest); 
				break;
			case 69:
				Write((global::com.belnera.smash.proto.GpItemUseRsp)value, dest); 
				break;
			case 70:
				Write((global::com.belnera.smash.proto.GpLeaderboardAniformReq)value, dest); 
				break;
			case 71:
				Write((global::com.belnera.smash.proto.GpLeaderboardAniformRsp)value, dest); 
				break;
			case 72:
				Write((global::com.belnera.smash.proto.GpLeaderboardJockeyReq)value, dest); 
				break;
			case 73:
				Write((global::com.belnera.smash.proto.GpLeaderboardJockeyRsp)value, dest); 
				break;
			case 74:
				Write((global::com.belnera.smash.proto.GpListCharacterReq)value, dest); 
				break;
			case 75:
				Write((global::com.belnera.smash.proto.GpListCharacterRsp)value, dest); 
				break;
			case 76:
				Write((global::com.belnera.smash.proto.GpMissionCheckReq)value, dest); 
				break;
			case 77:
				Write((global::com.belnera.smash.proto.GpMissionCheckRsp)value, dest); 
				break;
			case 78:
				Write((global::com.belnera.smash.proto.GpMissionCommitProgressReq)value, dest); 
				break;
			case 79:
				Write((global::com.belnera.smash.proto.GpMissionCommitProgressRsp)value, dest); 
				break;
			case 80:
				Write((global::com.belnera.smash.proto.GpMissionRequestReq)value, dest); 
				break;
			case 81:
				Write((global::com.belnera.smash.proto.GpMissionRequestRsp)value, dest); 
				break;
			case 82:
				Write((global::com.belnera.smash.proto.GpMissionRewardReq)value, dest); 
				break;
			case 83:
				Write((global::com.belnera.smash.proto.GpMissionRewardRsp)value, dest); 
				break;
			case 84:
				Write((global::com.belnera.smash.proto.GpNewListCharacterReq)value, dest); 
				break;
			case 85:
				Write((global::com.belnera.smash.proto.GpNewListCharacterRsp)value, dest); 
				break;
			case 86:
				Write((global::com.belnera.smash.proto.GpPitFightReq)value, dest); 
				break;
			case 87:
				Write((global::com.belnera.smash.proto.GpPitFightRsp)value, dest); 
				break;
			case 88:
				Write((global::com.belnera.smash.proto.GpPlayTimeReq)value, dest); 
				break;
			case 89:
				Write((global::com.belnera.smash.proto.GpReviveReq)value, dest); 
				break;
			case 90:
				Write((global::com.belnera.smash.proto.GpReviveRsp)value, dest); 
				break;
			case 91:
				Write((global::com.belnera.smash.proto.GpSelectIconReq)value, dest); 
				break;
			case 92:
				Write((global::com.belnera.smash.proto.GpSelectIconRsp)value, dest); 
				break;
			case 93:
				Write((global::com.belnera.smash.proto.GpShopEntryCountReq)value, dest); 
				break;
			case 94:
				Write((global::com.belnera.smash.proto.GpShopRsp)value, dest); 
				break;
			case 95:
				Write((global::com.belnera.smash.proto.GpSkillTreeAddPointReq)value, dest); 
				break;
			case 96:
				Write((global::com.belnera.smash.proto.GpSkillTreeAddPointRsp)value, dest); 
				break;
			case 97:
				Write((global::com.belnera.smash.proto.GpSkinBuyReq)value, dest); 
				break;
			case 98:
				Write((global::com.belnera.smash.proto.GpSkinBuyRsp)value, dest); 
				break;
			case 99:
				Write((global::com.belnera.smash.proto.GpSkinEquipReq)value, dest); 
				break;
			case 100:
				Write((global::com.belnera.smash.proto.GpSkinEquipRsp)value, dest); 
				break;
			case 101:
				Write((global::com.belnera.smash.proto.GpSlotBuyReq)value, dest); 
				break;
			case 102:
				Write((global::com.belnera.smash.proto.GpSlotBuyRsp)value, dest); 
				break;
			case 103:
				Write((global::com.belnera.smash.proto.GpSlotClearReq)value, dest); 
				break;
			case 104:
				Write((global::com.belnera.smash.proto.GpSlotClearRsp)value, dest); 
				break;
			case 105:
				Write((global::com.belnera.smash.proto.GpTankUseReq)value, dest); 
				break;
			case 106:
				Write((global::com.belnera.smash.proto.GpTankUseRsp)value, dest); 
				break;
			case 107:
				Write((global::com.belnera.smash.proto.GpTriggerFlagsReq)value, dest); 
				break;
			case 108:
				Write((global::com.belnera.smash.proto.GpTutorialDataRsp)value, dest); 
				break;
			case 109:
				Write((global::com.belnera.smash.proto.GpUnlockComboReq)value, dest); 
				break;
			case 110:
				Write((global::com.belnera.smash.proto.GpUnlockComboRsp)value, dest); 
				break;
			case 111:
				Write((global::com.belnera.smash.proto.GpUserDataReq)value, dest); 
				break;
			case 112:
				Write((global::com.belnera.smash.proto.GpUserDataRsp)value, dest); 
				break;
			case 113:
				Write((global::com.belnera.smash.proto.GpUserDataStoreReq)value, dest); 
				break;
			case 114:
				Write((global::com.belnera.smash.proto.GpUserDataUpdateRsp)value, dest); 
				break;
			case 115:
				Write((global::com.belnera.smash.proto.GpUserEventFlagReq)value, dest); 
				break;
			case 116:
				Write((global::com.belnera.smash.proto.GpUserTutorialFlagReq)value, dest); 
				break;
			case 117:
				Write((global::com.belnera.smash.proto.GpGARRELINPurchaseReq)value, dest); 
				break;
			case 118:
				Write((global::com.belnera.smash.proto.GpGARRELINPurchaseRsp)value, dest); 
				break;
			case 119:
				Write((global::com.belnera.smash.proto.ItemCategory)value, dest); 
				break;
			case 120:
				Write((global::com.belnera.smash.proto.ItemData)value, dest); 
				break;
			case 121:
				Write((global::com.belnera.smash.proto.ItemPackage)value, dest); 
				break;
			case 122:
				Write((global::com.belnera.smash.proto.ItemRarity)value, dest); 
				break;
			case 123:
				Write((global::com.belnera.smash.proto.ItemTarget)value, dest); 
				break;
			case 124:
				Write((global::com.belnera.smash.proto.JockeyLeaderboardData)value, dest); 
				break;
			case 125:
				Write((global::com.belnera.smash.proto.JockeyLeaderboardDesc)value, dest); 
				break;
			case 126:
				Write((global::com.belnera.smash.proto.LadderBlockData)value, dest); 
				break;
			case 127:
				Write((global::com.belnera.smash.proto.LadderBlockElement)value, dest); 
				break;
			case 128:
				Write((global::com.belnera.smash.proto.LadderBufferData)value, dest); 
				break;
			case 129:
				Write((global::com.belnera.smash.proto.LadderBufferElement)value, dest); 
				break;
			case 130:
				Write((global::com.belnera.smash.proto.LadderDeleteStruts)value, dest); 
				break;
			case 131:
				Write((global::com.belnera.smash.proto.LadderMessageStruts)value, dest); 
				break;
			case 132:
				Write((global::com.belnera.smash.proto.LadderVersion)value, dest); 
				break;
			case 133:
				Write((global::com.belnera.smash.proto.LbCreateReq)value, dest); 
				break;
			case 134:
				Write((global::com.belnera.smash.proto.LbDeleteLadderReq)value, dest); 
				break;
			case 135:
				Write((global::com.belnera.smash.proto.LbUpdateReq)value, dest); 
				break;
			case 136:
				Write((global::com.belnera.smash.proto.LbUpdateUserNameReq)value, dest); 
				break;
			case 137:
				Write((global::com.belnera.smash.proto.LeaderboardsVersion)value, dest); 
				break;
			case 138:
				Write((global::com.belnera.smash.proto.LoginAutoReq)value, dest); 
				break;
			case 139:
				Write((global::com.belnera.smash.proto.LoginAutoRsp)value, dest); 
				break;
			case 140:
				Write((global::com.belnera.smash.proto.LoginClearCharacterReq)value, dest); 
				break;
			case 141:
				Write((global::com.belnera.smash.proto.LoginLinkcodeRsp)value, dest); 
				break;
			case 142:
				Write((global::com.belnera.smash.proto.LoginLinkcodeSubmitReq)value, dest); 
				break;
			case 143:
				Write((global::com.belnera.smash.proto.LoginPlatformBindingReq)value, dest); 
				break;
			case 144:
				Write((global::com.belnera.smash.proto.LoginPlatformBindingRsp)value, dest); 
				break;
			case 145:
				Write((global::com.belnera.smash.proto.LoginQqBindingReq)value, dest); 
				break;
			case 146:
				Write((global::com.belnera.smash.proto.LoginQqBindingRsp)value, dest); 
				break;
			case 147:
				Write((global::com.belnera.smash.proto.LoginQqReq)value, dest); 
				break;
			case 148:
				Write((global::com.belnera.smash.proto.LoginQqRsp)value, dest); 
				break;
			case 149:
				Write((global::com.belnera.smash.proto.LoginReq)value, dest); 
				break;
			case 150:
				Write((global::com.belnera.smash.proto.LoginRsp)value, dest); 
				break;
			case 151:
				Write((global::com.belnera.smash.proto.LoginSmartReq)value, dest); 
				break;
			case 152:
				Write((global::com.belnera.smash.proto.LoginSmartRsp)value, dest); 
				break;
			case 153:
				Write((global::com.belnera.smash.proto.LoginSocialBindingReq)value, dest); 
				break;
			case 154:
				Write((global::com.belnera.smash.proto.LoginSocialBindingRsp)value, dest); 
				break;
			case 155:
				Write((global::com.belnera.smash.proto.LoginType)value, dest); 
				break;
			case 156:
				Write((global::com.belnera.smash.proto.LoginUserDeleteReq)value, dest); 
				break;
			case 157:
				Write((global::com.belnera.smash.proto.LoginWeiboBindingReq)value, dest); 
				break;
			case 158:
				Write((global::com.belnera.smash.proto.LoginWeiboBindingRsp)value, dest); 
				break;
			case 159:
				Write((global::com.belnera.smash.proto.LoginWeiboReq)value, dest); 
				break;
			case 160:
				Write((global::com.belnera.smash.proto.LoginWeiboRsp)value, dest); 
				break;
			case 161:
				Write((global::com.belnera.smash.proto.ManualStatisticData)value, dest); 
				break;
			case 162:
				Write((global::com.belnera.smash.proto.Message)value, dest); 
				break;
			case 163:
				Write((global::com.belnera.smash.proto.MessageBody)value, dest); 
				break;
			case 164:
				Write((global::com.belnera.smash.proto.MessageHead)value, dest); 
				break;
			case 165:
				Write((global::com.belnera.smash.proto.MessageId)value, dest); 
				break;
			case 166:
				Write((global::com.belnera.smash.proto.MessagePackage)value, dest); 
				break;
			case 167:
				Write((global::com.belnera.smash.proto.MissionData)value, dest); 
				break;
			case 168:
				Write((global::com.belnera.smash.proto.PaymentData)value, dest); 
				break;
			case 169:
				Write((global::com.belnera.smash.proto.PaymentQueryReq)value, dest); 
				break;
			case 170:
				Write((global::com.belnera.smash.proto.PaymentQueryRsp)value, dest); 
				break;
			case 171:
				Write((global::com.belnera.smash.proto.PaymentsData)value, dest); 
				break;
			case 172:
				Write((global::com.belnera.smash.proto.PaymentState)value, dest); 
				break;
			case 173:
				Write((global::com.belnera.smash.proto.PlatformType)value, dest); 
				break;
			case 174:
				Write((global::com.belnera.smash.proto.RecentCharacterData)value, dest); 
				break;
			case 175:
				Write((global::com.belnera.smash.proto.RequirementProgressData)value, dest); 
				break;
			case 176:
				Write((global::com.belnera.smash.proto.ResearchType)value, dest); 
				break;
			case 177:
				Write((global::com.belnera.smash.proto.ResourceStatisticData)value, dest); 
				break;
			case 178:
				Write((global::com.belnera.smash.proto.ResourceType)value, dest); 
				break;
			case 179:
				Write((global::com.belnera.smash.proto.Reward)value, dest); 
				break;
			case 180:
				Write((global::com.belnera.smash.proto.RewardEntry)value, dest); 
				break;
			case 181:
				Write((global::com.belnera.smash.proto.RewardReason)value, dest); 
				break;
			case 182:
				Write((global::com.belnera.smash.proto.RewardType)value, dest); 
				break;
			case 183:
				Write((global::com.belnera.smash.proto.SessionData)value, dest); 
				break;
			case 184:
				Write((global::com.belnera.smash.proto.SharedConst)value, dest); 
				break;
			case 185:
				Write((global::com.belnera.smash.proto.SkillNodeData)value, dest); 
				break;
			case 186:
				Write((global::com.belnera.smash.proto.SkillTreeData)value, dest); 
				break;
			case 187:
				Write((global::com.belnera.smash.proto.SlotInfoData)value, dest); 
				break;
			case 188:
				Write((global::com.belnera.smash.proto.SocialNetworkType)value, dest); 
				break;
			case 189:
				Write((global::com.belnera.smash.proto.StatisticData)value, dest); 
				break;
			case 190:
				Write((global::com.belnera.smash.proto.SyncMessageIdRsp)value, dest); 
				break;
			case 191:
				Write((global::com.belnera.smash.proto.UserDailyPaRewardLimitationData)value, dest); 
				break;
			case 192:
				Write((global::com.belnera.smash.proto.UserData)value, dest); 
				break;
			case 193:
				Write((global::com.belnera.smash.proto.UserDataVersion)value, dest); 
				break;
			case 194:
				Write((global::com.belnera.smash.proto.VarPoolData)value, dest); 
				break;
			case 195:
				Write((global::com.belnera.smash.proto.VersionedData)value, dest); 
				break;
			case 196:
				Write((global::com.belnera.smash.proto.VersionReq)value, dest); 
				break;
			case 197:
				Write((global::com.belnera.smash.proto.VersionRsp)value, dest); 
				break;
		}
	}
}
