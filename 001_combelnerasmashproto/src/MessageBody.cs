/*
 * Defines an envelope message as a protobuf-net contract whose properties each hold an optional
 * sub-message, identified on the wire only by its field number. When the object is serialized,
 * each non-null property is written as a length-prefixed embedded message and each null one is
 * skipped. When it is deserialized, protobuf-net builds a fresh instance through the empty
 * constructor and fills in only the properties whose tags appear in the stream. Any tag the
 * contract does not declare is kept in the extension object, so it can be written back out.
 * Nothing links the properties to each other, so a reader finds the payload by checking each
 * property for null.
 */
namespace com.belnera.smash.proto {
  /// <summary>
  /// Serializable opts the type into .NET runtime serialization, which is separate from the
  /// protobuf encoding. ProtoContract makes protobuf-net treat the class as a message and records
  /// "MessageBody" as its schema name. That name shows up in schema text produced by the library,
  /// never in the bytes on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MessageBody")]
  public class MessageBody : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds fields read from a stream whose tags match none of the declared members. It stays null
    /// until protobuf-net meets such a field, or until a caller asks for it with createIfMissing
    /// set. Its contents are written back on the next serialization, so a round trip through this
    /// class keeps data the class does not understand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Every backing field starts as null, matching the DefaultValue(null) on its property. A null
    /// field means the sub-message is absent and nothing is written for it. A freshly constructed
    /// MessageBody with no extension data therefore serializes to zero bytes.
    /// </summary>
    private VersionReq _version_req = null;
    
    private VersionRsp _version_rsp = null;
    
    /// <summary>
    /// Like every other slot, this field is independent. Setting it neither clears nor wraps any
    /// other field, and no code in this class reads one field to decide another.
    /// </summary>
    private EncryptedData _encrypted_data = null;
    
    /// <summary>
    /// The login fields below are plain references with no validation. Assigning one does not reset
    /// any other slot, so a single message can carry a request and a response, or several requests,
    /// at once.
    /// </summary>
    private LoginReq _loginReq = null;
    
    private LoginRsp _loginRsp = null;
    
    private LoginSmartReq _loginSmartReq = null;
    
    private LoginSmartRsp _loginSmartRsp = null;
    
    private LoginSocialBindingReq _loginSocialBindingReq = null;
    
    private LoginSocialBindingRsp _loginSocialBindingRsp = null;
    
    private LoginPlatformBindingReq _loginPlatformBindingReq = null;
    
    private LoginPlatformBindingRsp _loginPlatformBindingRsp = null;
    
    private LoginLinkcodeRsp _loginLinkcodeRsp = null;
    
    private LoginLinkcodeSubmitReq _loginLinkcodeSubmitReq = null;
    
    private GpUserDataReq _gp_user_data_rep = null;
    
    private GpUserDataRsp _gp_user_data_rsp = null;

    private GpUserDataStoreReq _gp_user_data_store_req = null;

    private GpCharacterCreateReq _gp_character_create_req = null;
    
    private GpCommitFightReq _gp_commit_fight_req = null;
    
    private GpCommitFightRsp _gp_commit_fight_rsp = null;
    
    private GpSelectIconReq _gp_select_icon_req = null;
    
    private GpSelectIconRsp _gp_select_icon_rsp = null;
    
    private GpUserDataUpdateRsp _gp_user_data_update_rsp = null;
    
    private GpListCharacterReq _gp_list_character_req = null;
    
    private GpListCharacterRsp _gp_list_character_rsp = null;
    
    private GpCharacterDataReq _gp_character_data_req = null;
    
    private GpCharacterDataRsp _gp_character_data_rsp = null;

    private GpNewListCharacterReq _gp_new_list_character_req = null;

    private GpNewListCharacterRsp _gp_new_list_character_rsp = null;

    private GpDebugCharacterDataReq _gpDebugCharacterDataReq = null;
    
    private GpUnlockComboReq _gp_unlock_combo_req = null;
    
    private GpUnlockComboRsp _gp_unlock_combo_rsp = null;
    
    private GpFriendJudgeReq _gp_friend_judge_req = null;
    
    private GpFriendJudgeRsp _gp_friend_judge_rsp = null;
    
    private GpChangeCharacterNameReq _gp_change_character_name_req = null;
    
    private GpChangeCharacterNameRsp _gp_change_character_name_rsp = null;
    
    private GpItemUseReq _gp_item_use_req = null;
    
    private GpItemUseRsp _gp_item_use_rsp = null;
    
    private GpItemBuyReq _gp_item_buy_req = null;
    
    private GpItemBuyRsp _gp_item_buy_rsp = null;
    
    private GpItemSellReq _gp_item_sell_req = null;
    
    private GpItemSellRsp _gp_item_sell_rsp = null;
    
    private GpEmailItemReq _gp_email_item_req = null;
    
    private GpEmailItemRsp _gp_email_item_rsp = null;
    
    private GpAmazonPurchaseReq _gp_amazon_purchase_req = null;
    
    private GpAmazonPurchaseRsp _gp_amazon_purchase_rsp = null;
    
    private GpGARRELINPurchaseReq _gp_garrelin_purchase_req = null;
    
    private GpGARRELINPurchaseRsp _gp_garrelin_purchase_rsp = null;
    
    private GpShopRsp _gp_shop_rsp = null;
    
    private GpTankUseReq _gp_tank_use_req = null;
    
    private GpTankUseRsp _gp_tank_use_rsp = null;
    
    private GpGuardianKeeperReq _gp_guardian_keeper_req = null;
    
    private GpGuardianKeeperRsp _gp_guardian_keeper_rsp = null;
    
    private GpSlotBuyReq _gp_slot_buy_req = null;
    
    private GpSlotBuyRsp _gp_slot_buy_rsp = null;
    
    private GpSlotClearReq _gp_slot_clear_req = null;
    
    private GpSlotClearRsp _gp_slot_clear_rsp = null;
    
    private GpLeaderboardJockeyReq _gpLeaderboardJockeyReq = null;
    
    private GpLeaderboardJockeyRsp _gpLeaderboardJockeyRsp = null;
    
    private GpLeaderboardAniformReq _gpLeaderboardAniformReq = null;
    
    private GpLeaderboardAniformRsp _gpLeaderboardAniformRsp = null;
    
    private GpBagUnlockReq _gpBagUnlockReq = null;
    
    private GpBagUnlockRsp _gpBagUnlockRsp = null;
    
    private GpSkinBuyReq _gpSkinBuyReq = null;
    
    private GpSkinBuyRsp _gpSkinBuyRsp = null;
    
    private GpSkinEquipReq _gpSkinEquipReq = null;
    
    private GpSkinEquipRsp _gpSkinEquipRsp = null;
    
    private GpFeedbackReq _gpFeedbackReq = null;
    
    private GpAchievementTagReq _gpAchievementTagReq = null;
    
    private GpAchievementTagRsp _gpAchievementTagRsp = null;
    
    private GpReviveReq _gpReviveReq = null;
    
    private GpReviveRsp _gpReviveRsp = null;
    
    private GpAchievementRewardReq _gpAchievementRewardReq = null;
    
    private GpAchievementRewardRsp _gpAchievementRewardRsp = null;
    
    private GpDailyRewardReq _gpDailyRewardReq = null;
    
    private GpDailyRewardRsp _gpDailyRewardRsp = null;

    private GpFreeGiftRsp _gpFreeGiftRsp = null;
    
    private PaymentQueryReq _payment_query_req = null;
    
    private PaymentQueryRsp _payment_query_rsp = null;
    
    private LbCreateReq _lb_create_req = null;
    
    private LbUpdateReq _lb_update_req = null;
    
    private LbUpdateUserNameReq _lb_update_user_name_req = null;
    
    private LbDeleteLadderReq _lb_delete_ladder_req = null;
    
    private GpMissionRequestReq _gp_mission_request_req = null;
    
    private GpMissionRequestRsp _gp_mission_request_rsp = null;
    
    private GpMissionCommitProgressReq _gp_mission_commit_progress_req = null;
    
    private GpMissionCommitProgressRsp _gp_mission_commit_progress_rsp = null;
    
    private GpMissionRewardReq _gp_mission_reward_req = null;
    
    private GpMissionRewardRsp _gp_mission_reward_rsp = null;
    
    private GpMissionCheckReq _gp_mission_check_req = null;
    
    private GpMissionCheckRsp _gp_mission_check_rsp = null;
    
    private GpFestivalReq _gp_festival_req = null;
    
    private GpFestivalRsp _gp_festival_rsp = null;
    
    private GpGameMessageRsp _gp_message_rsp = null;
    
    private GpPlayTimeReq _gp_Play_Time_req = null;
    
    private GpTriggerFlagsReq _gp_trigger_flags_req = null;

    private GpShopEntryCountReq _gp_shop_entrycount_req = null;

    private GpPitFightReq _gp_pit_fight_req = null;
    
    private GpPitFightRsp _gp_pit_fight_rsp = null;
    
    private GpSkillTreeAddPointReq _gp_skill_tree_add_point_req = null;
    
    private GpSkillTreeAddPointRsp _gp_skill_tree_add_point_rsp = null;
    
    private GpUserEventFlagReq _gp_user_event_flag_req = null;
    
    private GpUserTutorialFlagReq _gp_user_tutorial_flag_req = null;

    private GpTutorialDataRsp _gpToturialDataRsp = null;

    /// <summary>
    /// The last two fields back tags 59 and 80, which sit numerically near the login range even
    /// though they are declared last. Where a member appears in the source has no bearing on the
    /// encoding.
    /// </summary>
    private LoginUserDeleteReq _loginUserDeletereq = null;

    private SyncMessageIdRsp _SyncMessageIdRsp = null;

    /// <summary>
    /// protobuf-net needs a parameterless constructor to create the instance before reading fields
    /// into it. This constructor leaves every slot null, so only tags actually present in the input
    /// end up non-null.
    /// </summary>
    public MessageBody() {}
  
    /// <summary>
    /// Tag 1 with wire type 2 (length-delimited) gives the key byte (1 &lt;&lt; 3) | 2 = 10. A
    /// present but empty VersionReq therefore costs exactly two bytes: the key 10 and a length of
    /// 0. The receiver gets a non-null, empty object, which differs from an absent one. IsRequired
    /// = false means a stream without tag 1 deserializes without error and leaves the property
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public VersionReq version_req
    {
      // The getter hands back the stored reference itself. Later edits a caller makes to that
      // VersionReq show up in whatever this message serializes next.
      get { return _version_req; }
      // Assigning null removes the sub-message from the next serialization. No other property is
      // touched, and no check is made on the value.
      set { _version_req = value; }
    }
  
    /// <summary>
    /// Tag 2 gives the key (2 &lt;&lt; 3) | 2 = 18. Requests and responses mostly take adjacent
    /// numbers, as tags 1 and 2 do here. That pairing is a convention of the numbering only, since
    /// protobuf-net treats each tag on its own.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public VersionRsp version_rsp
    {
      get { return _version_rsp; }
      set { _version_rsp = value; }
    }
  
    /// <summary>
    /// Tag 5 gives the key (5 &lt;&lt; 3) | 2 = 42, still one byte. Tags 3 and 4 are not declared
    /// in this contract, so if a stream carries them they go to the extension object rather than
    /// causing a failure.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"encrypted_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EncryptedData encrypted_data
    {
      get { return _encrypted_data; }
      set { _encrypted_data = value; }
    }
  
    /// <summary>
    /// loginReq at 13 and loginRsp at 14 follow the adjacent-tag pairing. Both keys fit in one
    /// byte: (13 &lt;&lt; 3) | 2 = 106 and (14 &lt;&lt; 3) | 2 = 114.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"loginReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LoginReq loginReq
    {
      get { return _loginReq; }
      set { _loginReq = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"loginRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LoginRsp loginRsp
    {
      get { return _loginRsp; }
      set { _loginRsp = value; }
    }
  
    /// <summary>
    /// Tag 15 is the highest field number whose key fits in a single varint byte: (15 &lt;&lt; 3) |
    /// 2 = 122, which is below 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"loginSmartReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LoginSmartReq loginSmartReq
    {
      get { return _loginSmartReq; }
      set { _loginSmartReq = value; }
    }
    /// <summary>
    /// Tag 16 crosses into two-byte keys: (16 &lt;&lt; 3) | 2 = 130 is above 127 and is encoded as
    /// 0x82 0x01. Every later property in this class pays the same two-byte key. The largest tag
    /// here, 611, has the key 4890, which is still under the two-byte limit of 16383.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"loginSmartRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LoginSmartRsp loginSmartRsp
    {
      get { return _loginSmartRsp; }
      set { _loginSmartRsp = value; }
    }
  
    /// <summary>
    /// The binding pairs use tags 51 to 54. Field numbers need not be contiguous, so the unused
    /// range 17 to 50 costs nothing in the encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"loginSocialBindingReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LoginSocialBindingReq loginSocialBindingReq
    {
      get { return _loginSocialBindingReq; }
      set { _loginSocialBindingReq = value; }
    }
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"loginSocialBindingRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LoginSocialBindingRsp loginSocialBindingRsp
    {
      get { return _loginSocialBindingRsp; }
      set { _loginSocialBindingRsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"loginPlatformBindingReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LoginPlatformBindingReq loginPlatformBindingReq
    {
      get { return _loginPlatformBindingReq; }
      set { _loginPlatformBindingReq = value; }
    }
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"loginPlatformBindingRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LoginPlatformBindingRsp loginPlatformBindingRsp
    {
      get { return _loginPlatformBindingRsp; }
      set { _loginPlatformBindingRsp = value; }
    }
  
    /// <summary>
    /// Here the response takes tag 56 and the request takes 57, so within a pair the
    /// adjacent-number habit does not decide which side gets the lower number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"loginLinkcodeRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LoginLinkcodeRsp loginLinkcodeRsp {
      get { return _loginLinkcodeRsp; }
      set { _loginLinkcodeRsp = value; }
    }
    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"loginLinkcodeSubmitReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LoginLinkcodeSubmitReq loginLinkcodeSubmitReq {
      get { return _loginLinkcodeSubmitReq; }
      set { _loginLinkcodeSubmitReq = value; }
    }
  
    /// <summary>
    /// Tag 101 starts a block in the hundreds. Its key (101 &lt;&lt; 3) | 2 = 810 is written as
    /// 0xAA 0x06. Because Name is given explicitly, renaming the C# property would not change the
    /// schema name gp_user_data_rep. Changing the number 101, however, would break agreement with
    /// any peer that uses it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"gp_user_data_rep", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpUserDataReq gp_user_data_rep
    {
      get { return _gp_user_data_rep; }
      set { _gp_user_data_rep = value; }
    }
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"gp_user_data_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpUserDataRsp gp_user_data_rsp
    {
      get { return _gp_user_data_rsp; }
      set { _gp_user_data_rsp = value; }
    }

    /// <summary>
    /// Tag 103 carries a store request of a different type from the one at 101. Both can be set
    /// together, since nothing in the class limits a message to a single payload.
    /// </summary>
    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"gp_user_data_store_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpUserDataStoreReq gp_user_data_store_req
    {
      get { return _gp_user_data_store_req; }
      set { _gp_user_data_store_req = value; }
    }
  
    /// <summary>
    /// DataFormat.Default on a class-typed member means a length-prefixed embedded message rather
    /// than a group. A receiver that does not know tag 107 can therefore skip it by reading the
    /// length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"gp_character_create_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpCharacterCreateReq gp_character_create_req
    {
      get { return _gp_character_create_req; }
      set { _gp_character_create_req = value; }
    }
  
    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"gp_commit_fight_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpCommitFightReq gp_commit_fight_req
    {
      get { return _gp_commit_fight_req; }
      set { _gp_commit_fight_req = value; }
    }
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"gp_commit_fight_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpCommitFightRsp gp_commit_fight_rsp
    {
      get { return _gp_commit_fight_rsp; }
      set { _gp_commit_fight_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"gp_select_icon_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpSelectIconReq gp_select_icon_req
    {
      get { return _gp_select_icon_req; }
      set { _gp_select_icon_req = value; }
    }
    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"gp_select_icon_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpSelectIconRsp gp_select_icon_rsp
    {
      get { return _gp_select_icon_rsp; }
      set { _gp_select_icon_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"gp_user_data_update_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpUserDataUpdateRsp gp_user_data_update_rsp
    {
      get { return _gp_user_data_update_rsp; }
      set { _gp_user_data_update_rsp = value; }
    }
  
    /// <summary>
    /// Tags 201 to 209 form a separate block. They are declared after the 100s but before 115 and
    /// 116 further down. The encoding does not depend on where a property sits in the source, so
    /// properties can be rearranged without changing the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(201, IsRequired = false, Name=@"gp_list_character_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpListCharacterReq gp_list_character_req
    {
      get { return _gp_list_character_req; }
      set { _gp_list_character_req = value; }
    }
    [global::ProtoBuf.ProtoMember(202, IsRequired = false, Name=@"gp_list_character_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpListCharacterRsp gp_list_character_rsp
    {
      get { return _gp_list_character_rsp; }
      set { _gp_list_character_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(203, IsRequired = false, Name=@"gp_character_data_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpCharacterDataReq gp_character_data_req
    {
      get { return _gp_character_data_req; }
      set { _gp_character_data_req = value; }
    }
    [global::ProtoBuf.ProtoMember(204, IsRequired = false, Name=@"gp_character_data_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpCharacterDataRsp gp_character_data_rsp
    {
      get { return _gp_character_data_rsp; }
      set { _gp_character_data_rsp = value; }
    }

    [global::ProtoBuf.ProtoMember(207, IsRequired = false, Name=@"gp_new_list_character_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpNewListCharacterReq gp_new_list_character_req
    {
      get { return _gp_new_list_character_req; }
      set { _gp_new_list_character_req = value; }
    }

    [global::ProtoBuf.ProtoMember(208, IsRequired = false, Name=@"gp_new_list_character_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpNewListCharacterRsp gp_new_list_character_rsp
    {
      get { return _gp_new_list_character_rsp; }
      set { _gp_new_list_character_rsp = value; }
    }

    /// <summary>
    /// Tag 209 closes the 201 to 209 block, except for 206, which is declared much further down
    /// next to the reward properties. A new member must take a number that is unused anywhere in
    /// the class, not just unused nearby.
    /// </summary>
    [global::ProtoBuf.ProtoMember(209, IsRequired = false, Name=@"gpDebugCharacterDataReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpDebugCharacterDataReq gpDebugCharacterDataReq
    {
      get { return _gpDebugCharacterDataReq; }
      set { _gpDebugCharacterDataReq = value; }
    }
  
    /// <summary>
    /// Tags 115 and 116 continue the 101 to 116 block numerically, even though they appear after
    /// 209 in the source.
    /// </summary>
    [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"gp_unlock_combo_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpUnlockComboReq gp_unlock_combo_req
    {
      get { return _gp_unlock_combo_req; }
      set { _gp_unlock_combo_req = value; }
    }
    [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"gp_unlock_combo_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpUnlockComboRsp gp_unlock_combo_rsp
    {
      get { return _gp_unlock_combo_rsp; }
      set { _gp_unlock_combo_rsp = value; }
    }
  
    /// <summary>
    /// Tags 135 and 136 form a request/response pair. A stream that carries both fills both
    /// properties. If the same tag appears twice in one stream, the second sub-message is merged
    /// into the existing one rather than replacing it, following protobuf rules for embedded
    /// messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(135, IsRequired = false, Name=@"gp_friend_judge_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpFriendJudgeReq gp_friend_judge_req
    {
      get { return _gp_friend_judge_req; }
      set { _gp_friend_judge_req = value; }
    }
    [global::ProtoBuf.ProtoMember(136, IsRequired = false, Name=@"gp_friend_judge_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpFriendJudgeRsp gp_friend_judge_rsp
    {
      get { return _gp_friend_judge_rsp; }
      set { _gp_friend_judge_rsp = value; }
    }
  
    /// <summary>
    /// Tags 163 and 164 are declared before 151 to 158 below. Only the numbers matter for the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(163, IsRequired = false, Name=@"gp_change_character_name_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpChangeCharacterNameReq gp_change_character_name_req
    {
      get { return _gp_change_character_name_req; }
      set { _gp_change_character_name_req = value; }
    }
    [global::ProtoBuf.ProtoMember(164, IsRequired = false, Name=@"gp_change_character_name_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpChangeCharacterNameRsp gp_change_character_name_rsp
    {
      get { return _gp_change_character_name_rsp; }
      set { _gp_change_character_name_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(151, IsRequired = false, Name=@"gp_item_use_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpItemUseReq gp_item_use_req
    {
      get { return _gp_item_use_req; }
      set { _gp_item_use_req = value; }
    }
    [global::ProtoBuf.ProtoMember(152, IsRequired = false, Name=@"gp_item_use_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpItemUseRsp gp_item_use_rsp
    {
      get { return _gp_item_use_rsp; }
      set { _gp_item_use_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(153, IsRequired = false, Name=@"gp_item_buy_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpItemBuyReq gp_item_buy_req
    {
      get { return _gp_item_buy_req; }
      set { _gp_item_buy_req = value; }
    }
    [global::ProtoBuf.ProtoMember(154, IsRequired = false, Name=@"gp_item_buy_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpItemBuyRsp gp_item_buy_rsp
    {
      get { return _gp_item_buy_rsp; }
      set { _gp_item_buy_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(155, IsRequired = false, Name=@"gp_item_sell_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpItemSellReq gp_item_sell_req
    {
      get { return _gp_item_sell_req; }
      set { _gp_item_sell_req = value; }
    }
    [global::ProtoBuf.ProtoMember(156, IsRequired = false, Name=@"gp_item_sell_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpItemSellRsp gp_item_sell_rsp
    {
      get { return _gp_item_sell_rsp; }
      set { _gp_item_sell_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(157, IsRequired = false, Name=@"gp_email_item_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpEmailItemReq gp_email_item_req
    {
      get { return _gp_email_item_req; }
      set { _gp_email_item_req = value; }
    }
    [global::ProtoBuf.ProtoMember(158, IsRequired = false, Name=@"gp_email_item_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpEmailItemRsp gp_email_item_rsp
    {
      get { return _gp_email_item_rsp; }
      set { _gp_email_item_rsp = value; }
    }
 
    /// <summary>
    /// The pair at 159/160 is followed in numbering by 163/164 and 167/168. Tags 161, 162, 165, 166
    /// and 169 to 171 are not declared, so an incoming field with one of those numbers lands in the
    /// extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(159, IsRequired = false, Name=@"gp_amazon_purchase_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpAmazonPurchaseReq gp_amazon_purchase_req
    {
      get { return _gp_amazon_purchase_req; }
      set { _gp_amazon_purchase_req = value; }
    }
    [global::ProtoBuf.ProtoMember(160, IsRequired = false, Name=@"gp_amazon_purchase_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpAmazonPurchaseRsp gp_amazon_purchase_rsp
    {
      get { return _gp_amazon_purchase_rsp; }
      set { _gp_amazon_purchase_rsp = value; }
    }

    [global::ProtoBuf.ProtoMember(167, IsRequired = false, Name=@"gp_garrelin_purchase_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpGARRELINPurchaseReq gp_garrelin_purchase_req
    {
        get { return _gp_garrelin_purchase_req; }
        set { _gp_garrelin_purchase_req = value; }
    }
    [global::ProtoBuf.ProtoMember(168, IsRequired = false, Name=@"gp_garrelin_purchase_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpGARRELINPurchaseRsp gp_garrelin_purchase_rsp
    {
        get { return _gp_garrelin_purchase_rsp; }
        set { _gp_garrelin_purchase_rsp = value; }
    }

    [global::ProtoBuf.ProtoMember(172, IsRequired = false, Name=@"gp_shop_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpShopRsp gp_shop_rsp
    {
      get { return _gp_shop_rsp; }
      set { _gp_shop_rsp = value; }
    }
  
    /// <summary>
    /// Tags 173 to 200 run nearly consecutively as request/response pairs with the request on the
    /// odd number, for example 173/174 and 199/200. The only number in that run not declared is
    /// 192.
    /// </summary>
    [global::ProtoBuf.ProtoMember(173, IsRequired = false, Name=@"gp_tank_use_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpTankUseReq gp_tank_use_req
    {
      get { return _gp_tank_use_req; }
      set { _gp_tank_use_req = value; }
    }
    [global::ProtoBuf.ProtoMember(174, IsRequired = false, Name=@"gp_tank_use_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpTankUseRsp gp_tank_use_rsp
    {
      get { return _gp_tank_use_rsp; }
      set { _gp_tank_use_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(175, IsRequired = false, Name=@"gp_guardian_keeper_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpGuardianKeeperReq gp_guardian_keeper_req
    {
      get { return _gp_guardian_keeper_req; }
      set { _gp_guardian_keeper_req = value; }
    }
    [global::ProtoBuf.ProtoMember(176, IsRequired = false, Name=@"gp_guardian_keeper_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpGuardianKeeperRsp gp_guardian_keeper_rsp
    {
      get { return _gp_guardian_keeper_rsp; }
      set { _gp_guardian_keeper_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(177, IsRequired = false, Name=@"gp_slot_buy_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpSlotBuyReq gp_slot_buy_req
    {
      get { return _gp_slot_buy_req; }
      set { _gp_slot_buy_req = value; }
    }
    [global::ProtoBuf.ProtoMember(178, IsRequired = false, Name=@"gp_slot_buy_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpSlotBuyRsp gp_slot_buy_rsp
    {
      get { return _gp_slot_buy_rsp; }
      set { _gp_slot_buy_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(179, IsRequired = false, Name=@"gp_slot_clear_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpSlotClearReq gp_slot_clear_req
    {
      get { return _gp_slot_clear_req; }
      set { _gp_slot_clear_req = value; }
    }
    [global::ProtoBuf.ProtoMember(180, IsRequired = false, Name=@"gp_slot_clear_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpSlotClearRsp gp_slot_clear_rsp
    {
      get { return _gp_slot_clear_rsp; }
      set { _gp_slot_clear_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(181, IsRequired = false, Name=@"gpLeaderboardJockeyReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpLeaderboardJockeyReq gpLeaderboardJockeyReq
    {
      get { return _gpLeaderboardJockeyReq; }
      set { _gpLeaderboardJockeyReq = value; }
    }
    [global::ProtoBuf.ProtoMember(182, IsRequired = false, Name=@"gpLeaderboardJockeyRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpLeaderboardJockeyRsp gpLeaderboardJockeyRsp
    {
      get { return _gpLeaderboardJockeyRsp; }
      set { _gpLeaderboardJockeyRsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(183, IsRequired = false, Name=@"gpLeaderboardAniformReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpLeaderboardAniformReq gpLeaderboardAniformReq
    {
      get { return _gpLeaderboardAniformReq; }
      set { _gpLeaderboardAniformReq = value; }
    }
    [global::ProtoBuf.ProtoMember(184, IsRequired = false, Name=@"gpLeaderboardAniformRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpLeaderboardAniformRsp gpLeaderboardAniformRsp
    {
      get { return _gpLeaderboardAniformRsp; }
      set { _gpLeaderboardAniformRsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(185, IsRequired = false, Name=@"gpBagUnlockReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpBagUnlockReq gpBagUnlockReq
    {
      get { return _gpBagUnlockReq; }
      set { _gpBagUnlockReq = value; }
    }
    [global::ProtoBuf.ProtoMember(186, IsRequired = false, Name=@"gpBagUnlockRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpBagUnlockRsp gpBagUnlockRsp
    {
      get { return _gpBagUnlockRsp; }
      set { _gpBagUnlockRsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(187, IsRequired = false, Name=@"gpSkinBuyReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpSkinBuyReq gpSkinBuyReq
    {
      get { return _gpSkinBuyReq; }
      set { _gpSkinBuyReq = value; }
    }
    [global::ProtoBuf.ProtoMember(188, IsRequired = false, Name=@"gpSkinBuyRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpSkinBuyRsp gpSkinBuyRsp
    {
      get { return _gpSkinBuyRsp; }
      set { _gpSkinBuyRsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(189, IsRequired = false, Name=@"gpSkinEquipReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpSkinEquipReq gpSkinEquipReq
    {
      get { return _gpSkinEquipReq; }
      set { _gpSkinEquipReq = value; }
    }
    [global::ProtoBuf.ProtoMember(190, IsRequired = false, Name=@"gpSkinEquipRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpSkinEquipRsp gpSkinEquipRsp
    {
      get { return _gpSkinEquipRsp; }
      set { _gpSkinEquipRsp = value; }
    }
  
    /// <summary>
    /// Tag 191 stands alone because 192 is not declared. The pairs resume at 193/194, with the
    /// request still on the odd number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(191, IsRequired = false, Name=@"gpFeedbackReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpFeedbackReq gpFeedbackReq
    {
      get { return _gpFeedbackReq; }
      set { _gpFeedbackReq = value; }
    }
  
    [global::ProtoBuf.ProtoMember(193, IsRequired = false, Name=@"gpAchievementTagReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpAchievementTagReq gpAchievementTagReq
    {
      get { return _gpAchievementTagReq; }
      set { _gpAchievementTagReq = value; }
    }
    [global::ProtoBuf.ProtoMember(194, IsRequired = false, Name=@"gpAchievementTagRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpAchievementTagRsp gpAchievementTagRsp
    {
      get { return _gpAchievementTagRsp; }
      set { _gpAchievementTagRsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(195, IsRequired = false, Name=@"gpReviveReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpReviveReq gpReviveReq
    {
      get { return _gpReviveReq; }
      set { _gpReviveReq = value; }
    }
    [global::ProtoBuf.ProtoMember(196, IsRequired = false, Name=@"gpReviveRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpReviveRsp gpReviveRsp
    {
      get { return _gpReviveRsp; }
      set { _gpReviveRsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(197, IsRequired = false, Name=@"gpAchievementRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpAchievementRewardReq gpAchievementRewardReq
    {
      get { return _gpAchievementRewardReq; }
      set { _gpAchievementRewardReq = value; }
    }
    [global::ProtoBuf.ProtoMember(198, IsRequired = false, Name=@"gpAchievementRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpAchievementRewardRsp gpAchievementRewardRsp
    {
      get { return _gpAchievementRewardRsp; }
      set { _gpAchievementRewardRsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(199, IsRequired = false, Name=@"gpDailyRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpDailyRewardReq gpDailyRewardReq
    {
      get { return _gpDailyRewardReq; }
      set { _gpDailyRewardReq = value; }
    }
    [global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"gpDailyRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpDailyRewardRsp gpDailyRewardRsp
    {
      get { return _gpDailyRewardRsp; }
      set { _gpDailyRewardRsp = value; }
    }

    /// <summary>
    /// Tag 206 belongs numerically to the 201 to 209 block declared earlier. Tag 205 is not
    /// declared, so this response has no neighbouring request tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(206, IsRequired = false, Name=@"gpFreeGiftRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpFreeGiftRsp gpFreeGiftRsp
    {
      get { return _gpFreeGiftRsp; }
      set { _gpFreeGiftRsp = value; }
    }  
    
    /// <summary>
    /// Tags 401 and 402 form their own block. The key for 401 is (401 &lt;&lt; 3) | 2 = 3210, still
    /// two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(401, IsRequired = false, Name=@"payment_query_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PaymentQueryReq payment_query_req
    {
      get { return _payment_query_req; }
      set { _payment_query_req = value; }
    }
    [global::ProtoBuf.ProtoMember(402, IsRequired = false, Name=@"payment_query_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PaymentQueryRsp payment_query_rsp
    {
      get { return _payment_query_rsp; }
      set { _payment_query_rsp = value; }
    }
  
    /// <summary>
    /// The leaderboard requests use only the odd tags 501, 503, 505 and 507. The even numbers
    /// between them are not declared, so data under them is kept in the extension object instead of
    /// being read into a property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(501, IsRequired = false, Name=@"lb_create_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LbCreateReq lb_create_req
    {
      get { return _lb_create_req; }
      set { _lb_create_req = value; }
    }
    [global::ProtoBuf.ProtoMember(503, IsRequired = false, Name=@"lb_update_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LbUpdateReq lb_update_req
    {
      get { return _lb_update_req; }
      set { _lb_update_req = value; }
    }
    [global::ProtoBuf.ProtoMember(505, IsRequired = false, Name=@"lb_update_user_name_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LbUpdateUserNameReq lb_update_user_name_req
    {
      get { return _lb_update_user_name_req; }
      set { _lb_update_user_name_req = value; }
    }
    [global::ProtoBuf.ProtoMember(507, IsRequired = false, Name=@"lb_delete_ladder_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LbDeleteLadderReq lb_delete_ladder_req
    {
      get { return _lb_delete_ladder_req; }
      set { _lb_delete_ladder_req = value; }
    }
  
    /// <summary>
    /// Tags 550 to 557 hold four request/response pairs, this time with the request on the even
    /// number. Across the whole contract, parity therefore says nothing reliable about direction.
    /// </summary>
    [global::ProtoBuf.ProtoMember(550, IsRequired = false, Name=@"gp_mission_request_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpMissionRequestReq gp_mission_request_req
    {
      get { return _gp_mission_request_req; }
      set { _gp_mission_request_req = value; }
    }
    [global::ProtoBuf.ProtoMember(551, IsRequired = false, Name=@"gp_mission_request_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpMissionRequestRsp gp_mission_request_rsp
    {
      get { return _gp_mission_request_rsp; }
      set { _gp_mission_request_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(552, IsRequired = false, Name=@"gp_mission_commit_progress_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpMissionCommitProgressReq gp_mission_commit_progress_req
    {
      get { return _gp_mission_commit_progress_req; }
      set { _gp_mission_commit_progress_req = value; }
    }
    [global::ProtoBuf.ProtoMember(553, IsRequired = false, Name=@"gp_mission_commit_progress_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpMissionCommitProgressRsp gp_mission_commit_progress_rsp
    {
      get { return _gp_mission_commit_progress_rsp; }
      set { _gp_mission_commit_progress_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(554, IsRequired = false, Name=@"gp_mission_reward_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpMissionRewardReq gp_mission_reward_req
    {
      get { return _gp_mission_reward_req; }
      set { _gp_mission_reward_req = value; }
    }
    [global::ProtoBuf.ProtoMember(555, IsRequired = false, Name=@"gp_mission_reward_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpMissionRewardRsp gp_mission_reward_rsp
    {
      get { return _gp_mission_reward_rsp; }
      set { _gp_mission_reward_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(556, IsRequired = false, Name=@"gp_mission_check_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpMissionCheckReq gp_mission_check_req
    {
      get { return _gp_mission_check_req; }
      set { _gp_mission_check_req = value; }
    }
    [global::ProtoBuf.ProtoMember(557, IsRequired = false, Name=@"gp_mission_check_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpMissionCheckRsp gp_mission_check_rsp
    {
      get { return _gp_mission_check_rsp; }
      set { _gp_mission_check_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(560, IsRequired = false, Name=@"gp_festival_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpFestivalReq gp_festival_req
    {
      get { return _gp_festival_req; }
      set { _gp_festival_req = value; }
    }
    [global::ProtoBuf.ProtoMember(561, IsRequired = false, Name=@"gp_festival_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpFestivalRsp gp_festival_rsp
    {
      get { return _gp_festival_rsp; }
      set { _gp_festival_rsp = value; }
    }
  
    /// <summary>
    /// Tags 300, 301 and 303 sit numerically between the 200s and 401, although they are declared
    /// after 561. Tag 302 is not declared.
    /// </summary>
    [global::ProtoBuf.ProtoMember(300, IsRequired = false, Name=@"gp_message_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpGameMessageRsp gp_message_rsp
    {
      get { return _gp_message_rsp; }
      set { _gp_message_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(301, IsRequired = false, Name=@"gp_Play_Time_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpPlayTimeReq gp_Play_Time_req
    {
      get { return _gp_Play_Time_req; }
      set { _gp_Play_Time_req = value; }
    }
  
    [global::ProtoBuf.ProtoMember(303, IsRequired = false, Name=@"gp_trigger_flags_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpTriggerFlagsReq gp_trigger_flags_req
    {
      get { return _gp_trigger_flags_req; }
      set { _gp_trigger_flags_req = value; }
    }

    /// <summary>
    /// Tags 601 to 611 are the highest in the contract, and 602 is not declared. The key for 601 is
    /// (601 &lt;&lt; 3) | 2 = 4810, encoded in two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(601, IsRequired = false, Name=@"gp_shop_entrycount_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpShopEntryCountReq gp_shop_entrycount_req
    {
      get { return _gp_shop_entrycount_req; }
      set { _gp_shop_entrycount_req = value; }
    }
  
    [global::ProtoBuf.ProtoMember(603, IsRequired = false, Name=@"gp_pit_fight_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpPitFightReq gp_pit_fight_req
    {
      get { return _gp_pit_fight_req; }
      set { _gp_pit_fight_req = value; }
    }
    [global::ProtoBuf.ProtoMember(604, IsRequired = false, Name=@"gp_pit_fight_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpPitFightRsp gp_pit_fight_rsp
    {
      get { return _gp_pit_fight_rsp; }
      set { _gp_pit_fight_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(605, IsRequired = false, Name=@"gp_skill_tree_add_point_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpSkillTreeAddPointReq gp_skill_tree_add_point_req
    {
      get { return _gp_skill_tree_add_point_req; }
      set { _gp_skill_tree_add_point_req = value; }
    }
    [global::ProtoBuf.ProtoMember(606, IsRequired = false, Name=@"gp_skill_tree_add_point_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpSkillTreeAddPointRsp gp_skill_tree_add_point_rsp
    {
      get { return _gp_skill_tree_add_point_rsp; }
      set { _gp_skill_tree_add_point_rsp = value; }
    }
  
    [global::ProtoBuf.ProtoMember(607, IsRequired = false, Name=@"gp_user_event_flag_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpUserEventFlagReq gp_user_event_flag_req
    {
      get { return _gp_user_event_flag_req; }
      set { _gp_user_event_flag_req = value; }
    }

    /// <summary>
    /// Tag 611 is declared before 610. Numbers 608 and 609, between the last request at 607 and
    /// these two, are not declared.
    /// </summary>
    [global::ProtoBuf.ProtoMember(611, IsRequired = false, Name=@"gp_user_tutorial_flag_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpUserTutorialFlagReq gp_user_tutorial_flag_req
    {
        get { return _gp_user_tutorial_flag_req; }
        set { _gp_user_tutorial_flag_req = value; }
    }

    /// <summary>
    /// The Name string and the property name are the same text, gpToturialDataRsp. The Name string
    /// decides what schema output shows, while tag 610 alone decides the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(610, IsRequired = false, Name=@"gpToturialDataRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GpTutorialDataRsp gpToturialDataRsp
    {
      get { return _gpToturialDataRsp; }
      set { _gpToturialDataRsp = value; }
    }

    /// <summary>
    /// Tag 59 falls just after the login range of 51 to 57, although it is declared near the end.
    /// Its key (59 &lt;&lt; 3) | 2 = 474 needs two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"loginUserDeletereq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LoginUserDeleteReq loginUserDeletereq
    {
      get { return _loginUserDeletereq; }
      set { _loginUserDeletereq = value; }
    }

    /// <summary>
    /// Tag 80 has a key of (80 &lt;&lt; 3) | 2 = 642. The property shares its name with its type,
    /// which C# allows. Its wire name starts with a capital letter, unlike most other members here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"SyncMessageIdRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SyncMessageIdRsp SyncMessageIdRsp
    {
      get { return _SyncMessageIdRsp; }
      set { _SyncMessageIdRsp = value; }
    }

    /// <summary>
    /// This is the explicit IExtensible implementation, through which protobuf-net reaches the
    /// store for unrecognized fields. Extensible.GetExtensionObject takes the field by ref so it
    /// can create and assign the store on first need when createIfMissing is true. With false, it
    /// returns the current value, which is null until something has been stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
