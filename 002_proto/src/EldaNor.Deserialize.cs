/*
 * Rebuilds objects from a protobuf-net ProtoReader by overriding TypeModel.Deserialize, so that an
 * integer key picks the concrete type to read. The key is matched to one cast and one strongly
 * typed Read overload per type, and the result is handed back to the library as a plain object.
 * Most keys cast the incoming value directly. Some go through small static helpers that swap a
 * null value for the type's default before reading. No state is shared between calls: each call
 * depends only on its key, the value passed in and the reader.
 */
using ProtoBuf.Meta;
#pragma warning disable 1591
public sealed partial class EldaNor : TypeModel
{
    /// <summary>
    /// The library calls this with a key that names a type in this model, an optional existing
    /// instance to merge into (value), and the reader positioned at that type's data. The object
    /// returned is whatever the matching Read overload produces. For value-type results it is boxed
    /// on the way out, so callers must cast it back. The reader is passed straight through and
    /// never touched here, so how far it advances depends entirely on the Read overload that runs.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        // Keys run without gaps from 0 to 197, and each one is bound to exactly one type. The key
        // must agree with the index this model uses for that type everywhere else. If two cases
        // were swapped, the reader would decode one type's bytes into another, or the cast would
        // throw InvalidCastException when value holds an instance of the expected type.
        switch (key)
        {
            // Key 0 does not cast inline like its neighbours; it goes through _0. A direct cast of
            // a null object to a value type would throw, while the helper can fall back to the
            // default value instead.
            case 0: return _0(value, source);
            // A direct cast succeeds only when value is null or an instance of this exact type (or
            // a subclass). Any other object makes the cast throw before reading starts. For a
            // class type, a null value reaches Read unchanged as null.
            case 1: return Read((global::com.belnera.smash.proto.AchievementData)value, source);
            case 2: return Read((global::com.belnera.smash.proto.AiStatisticData)value, source);
            case 3: return Read((global::com.belnera.smash.proto.AniformLeaderboardData)value, source);
            case 4: return Read((global::com.belnera.smash.proto.AniformLeaderboardDesc)value, source);
            case 5: return Read((global::com.belnera.smash.proto.BaseLeaderboardData)value, source);
            case 6: return Read((global::com.belnera.smash.proto.BuffData)value, source);
            case 7: return Read((global::com.belnera.smash.proto.BuffsData)value, source);
            case 8: return Read((global::com.belnera.smash.proto.CharacterAttributesData)value, source);
            case 9: return Read((global::com.belnera.smash.proto.CharacterData)value, source);
            // Routed through _10 for the same null handling as key 0. A call with key 10 and a
            // null value reads into default(CharacterDataVersion) rather than failing on the cast.
            case 10: return _10(value, source);
            case 11: return Read((global::com.belnera.smash.proto.CharacterDesc)value, source);
            case 12: return Read((global::com.belnera.smash.proto.CharacterExtInfo)value, source);
            case 13: return Read((global::com.belnera.smash.proto.CharacterLimitationData)value, source);
            case 14: return _14(value, source);
            case 15: return _15(value, source);
            case 16: return Read((global::com.belnera.smash.proto.DailyRewardData)value, source);
            case 17: return _17(value, source);
            case 18: return Read((global::com.belnera.smash.proto.EmailItems)value, source);
            // EncryptedData is read like any other message here. Nothing in this dispatcher treats
            // its contents differently; only the Read overload for that type decides how its
            // fields are read.
            case 19: return Read((global::com.belnera.smash.proto.EncryptedData)value, source);
            case 20: return _20(value, source);
            case 21: return Read((global::com.belnera.smash.proto.FightData)value, source);
            case 22: return _22(value, source);
            case 23: return Read((global::com.belnera.smash.proto.FightRecordCombo)value, source);
            case 24: return Read((global::com.belnera.smash.proto.FightRecordDefend)value, source);
            case 25: return Read((global::com.belnera.smash.proto.FightRecordInfo)value, source);
            case 26: return Read((global::com.belnera.smash.proto.FightRecordSpecial)value, source);
            case 27: return _27(value, source);
            case 28: return _28(value, source);
            case 29: return Read((global::com.belnera.smash.proto.FreeGiftData)value, source);
            case 30: return Read((global::com.belnera.smash.proto.FriendItem)value, source);
            case 31: return Read((global::com.belnera.smash.proto.GameMessage)value, source);
            case 32: return _32(value, source);
            case 33: return Read((global::com.belnera.smash.proto.GoodsData)value, source);
            case 34: return _34(value, source);
            case 35: return Read((global::com.belnera.smash.proto.GpAchievementRewardReq)value, source);
            case 36: return Read((global::com.belnera.smash.proto.GpAchievementRewardRsp)value, source);
            case 37: return Read((global::com.belnera.smash.proto.GpAchievementTagReq)value, source);
            case 38: return Read((global::com.belnera.smash.proto.GpAchievementTagRsp)value, source);
            case 39: return Read((global::com.belnera.smash.proto.GpAmazonPurchaseReq)value, source);
            case 40: return Read((global::com.belnera.smash.proto.GpAmazonPurchaseRsp)value, source);
            case 41: return Read((global::com.belnera.smash.proto.GpBagUnlockReq)value, source);
            case 42: return Read((global::com.belnera.smash.proto.GpBagUnlockRsp)value, source);
            case 43: return Read((global::com.belnera.smash.proto.GpChangeCharacterNameReq)value, source);
            case 44: return Read((global::com.belnera.smash.proto.GpChangeCharacterNameRsp)value, source);
            case 45: return Read((global::com.belnera.smash.proto.GpCharacterCreateReq)value, source);
            case 46: return Read((global::com.belnera.smash.proto.GpCharacterDataReq)value, source);
            case 47: return Read((global::com.belnera.smash.proto.GpCharacterDataRsp)value, source);
            case 48: return Read((global::com.belnera.smash.proto.GpCommitFightReq)value, source);
            case 49: return Read((global::com.belnera.smash.proto.GpCommitFightRsp)value, source);
            case 50: return Read((global::com.belnera.smash.proto.GpDailyRewardReq)value, source);
            case 51: return Read((global::com.belnera.smash.proto.GpDailyRewardRsp)value, source);
            case 52: return Read((global::com.belnera.smash.proto.GpDebugCharacterDataReq)value, source);
            case 53: return Read((global::com.belnera.smash.proto.GpEmailItemReq)value, source);
            case 54: return Read((global::com.belnera.smash.proto.GpEmailItemRsp)value, source);
            case 55: return Read((global::com.belnera.smash.proto.GpFeedbackReq)value, source);
            case 56: return Read((global::com.belnera.smash.proto.GpFestivalReq)value, source);
            case 57: return Read((global::com.belnera.smash.proto.GpFestivalRsp)value, source);
            case 58: return Read((global::com.belnera.smash.proto.GpFreeGiftRsp)value, source);
            case 59: return Read((global::com.belnera.smash.proto.GpFriendJudgeReq)value, source);
            case 60: return Read((global::com.belnera.smash.proto.GpFriendJudgeRsp)value, source);
            case 61: return Read((global::com.belnera.smash.proto.GpGameMessageRsp)value, source);
            case 62: return Read((global::com.belnera.smash.proto.GpGuardianKeeperReq)value, source);
            case 63: return Read((global::com.belnera.smash.proto.GpGuardianKeeperRsp)value, source);
            case 64: return Read((global::com.belnera.smash.proto.GpItemBuyReq)value, source);
            case 65: return Read((global::com.belnera.smash.proto.GpItemBuyRsp)value, source);
            case 66: return Read((global::com.belnera.smash.proto.GpItemSellReq)value, source);
            case 67: return Read((global::com.belnera.smash.proto.GpItemSellRsp)value, source);
            case 68: return Read((global::com.belnera.smash.proto.GpItemUseReq)value, source);
            case 69: return Read((global::com.belnera.smash.proto.GpItemUseRsp)value, source);
            case 70: return Read((global::com.belnera.smash.proto.GpLeaderboardAniformReq)value, source);
            case 71: return Read((global::com.belnera.smash.proto.GpLeaderboardAniformRsp)value, source);
            case 72: return Read((global::com.belnera.smash.proto.GpLeaderboardJockeyReq)value, source);
            case 73: return Read((global::com.belnera.smash.proto.GpLeaderboardJockeyRsp)value, source);
            case 74: return Read((global::com.belnera.smash.proto.GpListCharacterReq)value, source);
            case 75: return Read((global::com.belnera.smash.proto.GpListCharacterRsp)value, source);
            case 76: return Read((global::com.belnera.smash.proto.GpMissionCheckReq)value, source);
            case 77: return Read((global::com.belnera.smash.proto.GpMissionCheckRsp)value, source);
            case 78: return Read((global::com.belnera.smash.proto.GpMissionCommitProgressReq)value, source);
            case 79: return Read((global::com.belnera.smash.proto.GpMissionCommitProgressRsp)value, source);
            case 80: return Read((global::com.belnera.smash.proto.GpMissionRequestReq)value, source);
            case 81: return Read((global::com.belnera.smash.proto.GpMissionRequestRsp)value, source);
            case 82: return Read((global::com.belnera.smash.proto.GpMissionRewardReq)value, source);
            case 83: return Read((global::com.belnera.smash.proto.GpMissionRewardRsp)value, source);
            case 84: return Read((global::com.belnera.smash.proto.GpNewListCharacterReq)value, source);
            case 85: return Read((global::com.belnera.smash.proto.GpNewListCharacterRsp)value, source);
            case 86: return Read((global::com.belnera.smash.proto.GpPitFightReq)value, source);
            case 87: return Read((global::com.belnera.smash.proto.GpPitFightRsp)value, source);
            case 88: return Read((global::com.belnera.smash.proto.GpPlayTimeReq)value, source);
            case 89: return Read((global::com.belnera.smash.proto.GpReviveReq)value, source);
            case 90: return Read((global::com.belnera.smash.proto.GpReviveRsp)value, source);
            case 91: return Read((global::com.belnera.smash.proto.GpSelectIconReq)value, source);
            case 92: return Read((global::com.belnera.smash.proto.GpSelectIconRsp)value, source);
            case 93: return Read((global::com.belnera.smash.proto.GpShopEntryCountReq)value, source);
            case 94: return Read((global::com.belnera.smash.proto.GpShopRsp)value, source);
            case 95: return Read((global::com.belnera.smash.proto.GpSkillTreeAddPointReq)value, source);
            case 96: return Read((global::com.belnera.smash.proto.GpSkillTreeAddPointRsp)value, source);
            case 97: return Read((global::com.belnera.smash.proto.GpSkinBuyReq)value, source);
            case 98: return Read((global::com.belnera.smash.proto.GpSkinBuyRsp)value, source);
            case 99: return Read((global::com.belnera.smash.proto.GpSkinEquipReq)value, source);
            case 100: return Read((global::com.belnera.smash.proto.GpSkinEquipRsp)value, source);
            case 101: return Read((global::com.belnera.smash.proto.GpSlotBuyReq)value, source);
            case 102: return Read((global::com.belnera.smash.proto.GpSlotBuyRsp)value, source);
            case 103: return Read((global::com.belnera.smash.proto.GpSlotClearReq)value, source);
            case 104: return Read((global::com.belnera.smash.proto.GpSlotClearRsp)value, source);
            case 105: return Read((global::com.belnera.smash.proto.GpTankUseReq)value, source);
            case 106: return Read((global::com.belnera.smash.proto.GpTankUseRsp)value, source);
            case 107: return Read((global::com.belnera.smash.proto.GpTriggerFlagsReq)value, source);
            case 108: return Read((global::com.belnera.smash.proto.GpTutorialDataRsp)value, source);
            case 109: return Read((global::com.belnera.smash.proto.GpUnlockComboReq)value, source);
            case 110: return Read((global::com.belnera.smash.proto.GpUnlockComboRsp)value, source);
            case 111: return Read((global::com.belnera.smash.proto.GpUserDataReq)value, source);
            case 112: return Read((global::com.belnera.smash.proto.GpUserDataRsp)value, source);
            case 113: return Read((global::com.belnera.smash.proto.GpUserDataStoreReq)value, source);
            case 114: return Read((global::com.belnera.smash.proto.GpUserDataUpdateRsp)value, source);
            case 115: return Read((global::com.belnera.smash.proto.GpUserEventFlagReq)value, source);
            case 116: return Read((global::com.belnera.smash.proto.GpUserTutorialFlagReq)value, source);
            // Keys do not strictly follow the alphabetical order of the type names; this entry
            // follows the GpUser requests, not the other GpG types. Only the number matters, so
            // new types must take a free number rather than slot in alphabetically and shift later
            // keys.
            case 117: return Read((global::com.belnera.smash.proto.GpGARRELINPurchaseReq)value, source);
            case 118: return Read((global::com.belnera.smash.proto.GpGARRELINPurchaseRsp)value, source);
            case 119: return _119(value, source);
            case 120: return Read((global::com.belnera.smash.proto.ItemData)value, source);
            case 121: return Read((global::com.belnera.smash.proto.ItemPackage)value, source);
            case 122: return _122(value, source);
            case 123: return _123(value, source);
            case 124: return Read((global::com.belnera.smash.proto.JockeyLeaderboardData)value, source);
            case 125: return Read((global::com.belnera.smash.proto.JockeyLeaderboardDesc)value, source);
            case 126: return Read((global::com.belnera.smash.proto.LadderBlockData)value, source);
            case 127: return Read((global::com.belnera.smash.proto.LadderBlockElement)value, source);
            case 128: return Read((global::com.belnera.smash.proto.LadderBufferData)value, source);
            case 129: return Read((global::com.belnera.smash.proto.LadderBufferElement)value, source);
            case 130: return Read((global::com.belnera.smash.proto.LadderDeleteStruts)value, source);
            case 131: return Read((global::com.belnera.smash.proto.LadderMessageStruts)value, source);
            case 132: return _132(value, source);
            case 133: return Read((global::com.belnera.smash.proto.LbCreateReq)value, source);
            case 134: return Read((global::com.belnera.smash.proto.LbDeleteLadderReq)value, source);
            case 135: return Read((global::com.belnera.smash.proto.LbUpdateReq)value, source);
            case 136: return Read((global::com.belnera.smash.proto.LbUpdateUserNameReq)value, source);
            case 137: return _137(value, source);
            case 138: return Read((global::com.belnera.smash.proto.LoginAutoReq)value, source);
            case 139: return Read((global::com.belnera.smash.proto.LoginAutoRsp)value, source);
            case 140: return Read((global::com.belnera.smash.proto.LoginClearCharacterReq)value, source);
            case 141: return Read((global::com.belnera.smash.proto.LoginLinkcodeRsp)value, source);
            case 142: return Read((global::com.belnera.smash.proto.LoginLinkcodeSubmitReq)value, source);
            case 143: return Read((global::com.belnera.smash.proto.LoginPlatformBindingReq)value, source);
            case 144: return Read((global::com.belnera.smash.proto.LoginPlatformBindingRsp)value, source);
            case 145: return Read((global::com.belnera.smash.proto.LoginQqBindingReq)value, source);
            case 146: return Read((global::com.belnera.smash.proto.LoginQqBindingRsp)value, source);
            case 147: return Read((global::com.belnera.smash.proto.LoginQqReq)value, source);
            case 148: return Read((global::com.belnera.smash.proto.LoginQqRsp)value, source);
            case 149: return Read((global::com.belnera.smash.proto.LoginReq)value, source);
            case 150: return Read((global::com.belnera.smash.proto.LoginRsp)value, source);
            case 151: return Read((global::com.belnera.smash.proto.LoginSmartReq)value, source);
            case 152: return Read((global::com.belnera.smash.proto.LoginSmartRsp)value, source);
            case 153: return Read((global::com.belnera.smash.proto.LoginSocialBindingReq)value, source);
            case 154: return Read((global::com.belnera.smash.proto.LoginSocialBindingRsp)value, source);
            case 155: return _155(value, source);
            case 156: return Read((global::com.belnera.smash.proto.LoginUserDeleteReq)value, source);
            case 157: return Read((global::com.belnera.smash.proto.LoginWeiboBindingReq)value, source);
            case 158: return Read((global::com.belnera.smash.proto.LoginWeiboBindingRsp)value, source);
            case 159: return Read((global::com.belnera.smash.proto.LoginWeiboReq)value, source);
            case 160: return Read((global::com.belnera.smash.proto.LoginWeiboRsp)value, source);
            case 161: return Read((global::com.belnera.smash.proto.ManualStatisticData)value, source);
            case 162: return Read((global::com.belnera.smash.proto.Message)value, source);
            case 163: return Read((global::com.belnera.smash.proto.MessageBody)value, source);
            case 164: return Read((global::com.belnera.smash.proto.MessageHead)value, source);
            // MessagePackage and the keys around it use plain casts. Only the types routed through
            // numbered helpers get the null-to-default treatment.
            case 165: return _165(value, source);
            case 166: return Read((global::com.belnera.smash.proto.MessagePackage)value, source);
            case 167: return Read((global::com.belnera.smash.proto.MissionData)value, source);
            case 168: return Read((global::com.belnera.smash.proto.PaymentData)value, source);
            case 169: return Read((global::com.belnera.smash.proto.PaymentQueryReq)value, source);
            case 170: return Read((global::com.belnera.smash.proto.PaymentQueryRsp)value, source);
            case 171: return Read((global::com.belnera.smash.proto.PaymentsData)value, source);
            case 172: return _172(value, source);
            case 173: return _173(value, source);
            case 174: return Read((global::com.belnera.smash.proto.RecentCharacterData)value, source);
            case 175: return Read((global::com.belnera.smash.proto.RequirementProgressData)value, source);
            case 176: return _176(value, source);
            case 177: return Read((global::com.belnera.smash.proto.ResourceStatisticData)value, source);
            case 178: return _178(value, source);
            case 179: return Read((global::com.belnera.smash.proto.Reward)value, source);
            case 180: return Read((global::com.belnera.smash.proto.RewardEntry)value, source);
            case 181: return _181(value, source);
            case 182: return _182(value, source);
            case 183: return Read((global::com.belnera.smash.proto.SessionData)value, source);
            case 184: return _184(value, source);
            case 185: return Read((global::com.belnera.smash.proto.SkillNodeData)value, source);
            case 186: return Read((global::com.belnera.smash.proto.SkillTreeData)value, source);
            case 187: return Read((global::com.belnera.smash.proto.SlotInfoData)value, source);
            case 188: return _188(value, source);
            case 189: return Read((global::com.belnera.smash.proto.StatisticData)value, source);
            case 190: return Read((global::com.belnera.smash.proto.SyncMessageIdRsp)value, source);
            case 191: return Read((global::com.belnera.smash.proto.UserDailyPaRewardLimitationData)value, source);
            case 192: return Read((global::com.belnera.smash.proto.UserData)value, source);
            case 193: return _193(value, source);
            case 194: return Read((global::com.belnera.smash.proto.VarPoolData)value, source);
            case 195: return Read((global::com.belnera.smash.proto.VersionedData)value, source);
            case 196: return Read((global::com.belnera.smash.proto.VersionReq)value, source);
            // Key 197 is the highest key handled. Adding a type means adding a case at 198 or
            // above, plus matching entries wherever else this model numbers its types.
            case 197: return Read((global::com.belnera.smash.proto.VersionRsp)value, source);
        }
        // Any key outside 0 to 197 falls through the switch and yields null without reading from
        // source. Callers get no exception for an unknown key, so a null result can mean either a
        // bad key or a Read overload that itself returned null.
        return null;
    }
    /// <summary>
    /// Chooses between two calls to the same overload. If value is non-null, it is cast and passed
    /// on so the read can start from the caller's instance. If value is null,
    /// default(AchievementConditions) is passed instead. For a value type this avoids the
    /// NullReferenceException that unboxing null raises; for a reference type the default is null,
    /// so both branches behave alike. Example: key 0 with value null calls
    /// Read(default(AchievementConditions), source).
    /// </summary>
    internal static object _0(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.AchievementConditions)value, source) : Read(default(global::com.belnera.smash.proto.AchievementConditions), source); }
    /// <summary>
    /// Serves key 10. A non-null value of any type other than CharacterDataVersion still throws
    /// InvalidCastException; only null gets the substitute.
    /// </summary>
    internal static object _10(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.CharacterDataVersion)value, source) : Read(default(global::com.belnera.smash.proto.CharacterDataVersion), source); }
    /// <summary>
    /// Serves key 14. With null input the read starts from default(CharacterRequestType), the same
    /// starting point a freshly declared variable of that type would have.
    /// </summary>
    internal static object _14(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.CharacterRequestType)value, source) : Read(default(global::com.belnera.smash.proto.CharacterRequestType), source); }
    /// <summary>
    /// Serves key 15 and keeps the same null rule for Cup. The boxed result is what Deserialize
    /// returns.
    /// </summary>
    internal static object _15(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.Cup)value, source) : Read(default(global::com.belnera.smash.proto.Cup), source); }
    /// <summary>
    /// Serves key 17. The ternary means source is read exactly once, whichever branch is taken.
    /// </summary>
    internal static object _17(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.ElementType)value, source) : Read(default(global::com.belnera.smash.proto.ElementType), source); }
    /// <summary>
    /// Serves key 20 for ErrorCode. With value null, the result comes from reading into
    /// default(ErrorCode), not from skipping the read.
    /// </summary>
    internal static object _20(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.ErrorCode)value, source) : Read(default(global::com.belnera.smash.proto.ErrorCode), source); }
    /// <summary>
    /// Serves key 22 for FightRank, following the same null check.
    /// </summary>
    internal static object _22(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.FightRank)value, source) : Read(default(global::com.belnera.smash.proto.FightRank), source); }
    /// <summary>
    /// Serves key 27. The type parameter is fixed, so overload resolution always binds both
    /// branches to the FightResultType overload.
    /// </summary>
    internal static object _27(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.FightResultType)value, source) : Read(default(global::com.belnera.smash.proto.FightResultType), source); }
    /// <summary>
    /// Serves key 28 for FightType. The value is checked before the cast, because the cast itself
    /// cannot tell null apart for a value type.
    /// </summary>
    internal static object _28(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.FightType)value, source) : Read(default(global::com.belnera.smash.proto.FightType), source); }
    /// <summary>
    /// Serves key 32 for GameMessageType. A boxed GameMessageType passed as value is unboxed and
    /// handed on to the read.
    /// </summary>
    internal static object _32(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.GameMessageType)value, source) : Read(default(global::com.belnera.smash.proto.GameMessageType), source); }
    /// <summary>
    /// Serves key 34 for GoodsTag, with the default taking the place of a null value.
    /// </summary>
    internal static object _34(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.GoodsTag)value, source) : Read(default(global::com.belnera.smash.proto.GoodsTag), source); }
    /// <summary>
    /// Serves key 119 for ItemCategory, using the same two-branch pattern as key 0.
    /// </summary>
    internal static object _119(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.ItemCategory)value, source) : Read(default(global::com.belnera.smash.proto.ItemCategory), source); }
    /// <summary>
    /// Serves key 122 for ItemRarity. A null input does not stop the read; the read starts from the
    /// default instead.
    /// </summary>
    internal static object _122(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.ItemRarity)value, source) : Read(default(global::com.belnera.smash.proto.ItemRarity), source); }
    /// <summary>
    /// Serves key 123 for ItemTarget.
    /// </summary>
    internal static object _123(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.ItemTarget)value, source) : Read(default(global::com.belnera.smash.proto.ItemTarget), source); }
    /// <summary>
    /// Serves key 132 for LadderVersion. The returned object is whatever the Read overload yields
    /// from that starting value.
    /// </summary>
    internal static object _132(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.LadderVersion)value, source) : Read(default(global::com.belnera.smash.proto.LadderVersion), source); }
    /// <summary>
    /// Serves key 137 for LeaderboardsVersion, guarding the cast the same way.
    /// </summary>
    internal static object _137(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.LeaderboardsVersion)value, source) : Read(default(global::com.belnera.smash.proto.LeaderboardsVersion), source); }
    /// <summary>
    /// Serves key 155 for LoginType. Example: key 155 with value null reads into
    /// default(LoginType).
    /// </summary>
    internal static object _155(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.LoginType)value, source) : Read(default(global::com.belnera.smash.proto.LoginType), source); }
    /// <summary>
    /// Serves key 165 for MessageId, applying the same null substitution before the typed read.
    /// </summary>
    internal static object _165(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.MessageId)value, source) : Read(default(global::com.belnera.smash.proto.MessageId), source); }
    /// <summary>
    /// Serves key 172 for PaymentState.
    /// </summary>
    internal static object _172(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.PaymentState)value, source) : Read(default(global::com.belnera.smash.proto.PaymentState), source); }
    /// <summary>
    /// Serves key 173 for PlatformType. A value of the wrong type still throws at the cast, so the
    /// substitute covers only null.
    /// </summary>
    internal static object _173(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.PlatformType)value, source) : Read(default(global::com.belnera.smash.proto.PlatformType), source); }
    /// <summary>
    /// Serves key 176 for ResearchType, following the same rule as the other helpers.
    /// </summary>
    internal static object _176(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.ResearchType)value, source) : Read(default(global::com.belnera.smash.proto.ResearchType), source); }
    /// <summary>
    /// Serves key 178 for ResourceType. As in every helper here, the default is used only when
    /// value is null.
    /// </summary>
    internal static object _178(object value, ProtoBuf.ProtoReader source)
    { return value != null ? Read((global::com.belnera.smash.proto.ResourceType)value, source) : Read(default(global::com.belnera.smash.proto.ResourceType), source); }
}
#pragma warning restore 1591
