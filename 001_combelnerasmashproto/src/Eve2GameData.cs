/*
 * Defines the wire contracts that protobuf-net serializes between client and server. A Message
 * pairs a required head with an optional body. A MessagePackage carries an ordered list of
 * Messages, so several can travel in one payload. The enums supply the numeric codes those
 * payloads use for achievements, errors, fights, ranks, elements, items, login kinds and data
 * versions. Only the ProtoMember tags and ProtoEnum values reach the wire, so renaming a member is
 * harmless, but changing a number breaks every peer that still expects the old one.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.belnera.smash.proto
{
  /// <summary>
  /// Holds one envelope on the wire, with field 1 for the head and field 2 for the body. Both sides
  /// match fields by these tag numbers, not by the property names.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Message")]
  public class Message : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing field for head; it starts null, so a freshly constructed Message has no head until
    /// the caller assigns one.
    /// </summary>
    private com.belnera.smash.proto.MessageHead _head;
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it holds what would otherwise count
    /// as a default, so an encoded Message always carries its head slot.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"head", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public com.belnera.smash.proto.MessageHead head
    {
      get { return _head; }
      set { _head = value; }
    }
    /// <summary>
    /// The body starts null, and while it stays null protobuf-net skips writing it. A decoded
    /// Message with no field 2 therefore has a null body, and readers must check for that before
    /// using it.
    /// </summary>
    private com.belnera.smash.proto.MessageBody _body = null;
    /// <summary>
    /// Declaring null as the default, together with IsRequired = false, is what lets protobuf-net
    /// leave the body out of the encoded bytes entirely.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public com.belnera.smash.proto.MessageBody body
    {
      get { return _body; }
      set { _body = value; }
    }
    /// <summary>
    /// Holds any fields that arrive with tags this class does not declare, so they survive a decode
    /// followed by a re-encode. It stays null until protobuf-net asks for it with createIfMissing
    /// set, so a message with no unknown fields allocates nothing extra.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so the hook can only be reached through
    /// IExtensible. The field is passed by ref so that the library can create the extension object
    /// and store it back in place.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds a batch of envelopes sent as one payload. Each Message is written as a separate field 1
  /// entry, and the list order is the order in which they are encoded and decoded.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MessagePackage")]
  public class MessagePackage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is readonly and created up front, so message is never null. protobuf-net adds
    /// decoded entries to this existing list. An empty batch encodes no bytes for this field and
    /// decodes back to an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.belnera.smash.proto.Message> _message = new global::System.Collections.Generic.List<com.belnera.smash.proto.Message>();
    /// <summary>
    /// No setter is exposed, so callers fill the batch with Add. The repeated field 1 lets one
    /// package hold zero, one or many Messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.belnera.smash.proto.Message> message
    {
      get { return _message; }
    }
  
    /// <summary>
    /// Uses the same lazily created store for unknown fields as Message, kept per package so that
    /// unrecognised top-level data round-trips with the batch.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Lists the condition kinds an achievement can track. The numbers are not contiguous, so code
    /// must not use a value as an array index or assume the next condition is one higher.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"AchievementConditions")]
    public enum AchievementConditions
    {
        [global::ProtoBuf.ProtoEnum(Name = @"none", Value = 0)]
        none = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"SuccessionWin", Value = 1)]
        SuccessionWin = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"AccumulateWin", Value = 2)]
        AccumulateWin = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"SuccessionLose", Value = 3)]
        SuccessionLose = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"AccumulateLose", Value = 4)]
        AccumulateLose = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"JockeyLevel", Value = 5)]
        JockeyLevel = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"AccumulateS", Value = 6)]
        AccumulateS = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"FightGuardianWin", Value = 7)]
        FightGuardianWin = 7,
        [global::ProtoBuf.ProtoEnum(Name = @"ReleaseSpecial", Value = 8)]
        ReleaseSpecial = 8,
        [global::ProtoBuf.ProtoEnum(Name = @"MonsterLevel", Value = 9)]
        MonsterLevel = 9,
        [global::ProtoBuf.ProtoEnum(Name = @"SpecialLevel", Value = 10)]
        SpecialLevel = 10,
        /// <summary>
        /// After SpecialLevel the numbering jumps from 10 to 13, and it jumps again from 15 to 17
        /// below. A new condition needs a number that no peer already reads as another condition.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"LevelSpecialUp", Value = 13)]
        LevelSpecialUp = 13,
        [global::ProtoBuf.ProtoEnum(Name = @"LevelComboUp", Value = 14)]
        LevelComboUp = 14,
        [global::ProtoBuf.ProtoEnum(Name = @"LevelGeneUp", Value = 15)]
        LevelGeneUp = 15,
        [global::ProtoBuf.ProtoEnum(Name = @"BuyAndEquipSkin", Value = 17)]
        BuyAndEquipSkin = 17,
        [global::ProtoBuf.ProtoEnum(Name = @"ChangeAniformName", Value = 18)]
        ChangeAniformName = 18,
        [global::ProtoBuf.ProtoEnum(Name = @"ChangeAvatar", Value = 19)]
        ChangeAvatar = 19,
        [global::ProtoBuf.ProtoEnum(Name = @"SocialNetworks", Value = 20)]
        SocialNetworks = 20,
        [global::ProtoBuf.ProtoEnum(Name = @"PurchaseInventory", Value = 21)]
        PurchaseInventory = 21,
        [global::ProtoBuf.ProtoEnum(Name = @"EjectAniform", Value = 22)]
        EjectAniform = 22,
        [global::ProtoBuf.ProtoEnum(Name = @"WinWithController", Value = 23)]
        WinWithController = 23,
        [global::ProtoBuf.ProtoEnum(Name = @"SoftCurrencyCost", Value = 24)]
        SoftCurrencyCost = 24,
        [global::ProtoBuf.ProtoEnum(Name = @"HardCurrencyCost", Value = 25)]
        HardCurrencyCost = 25,
        [global::ProtoBuf.ProtoEnum(Name = @"SkinKind", Value = 26)]
        SkinKind = 26,
        [global::ProtoBuf.ProtoEnum(Name = @"AniformKind", Value = 27)]
        AniformKind = 27,
        [global::ProtoBuf.ProtoEnum(Name = @"GatherSkin", Value = 28)]
        GatherSkin = 28,
        [global::ProtoBuf.ProtoEnum(Name = @"RarityItem", Value = 29)]
        RarityItem = 29,
        [global::ProtoBuf.ProtoEnum(Name = @"AttackedBySpecial", Value = 30)]
        AttackedBySpecial = 30,
        [global::ProtoBuf.ProtoEnum(Name = @"FightFriends", Value = 31)]
        FightFriends = 31,
        [global::ProtoBuf.ProtoEnum(Name = @"AniformType", Value = 32)]
        AniformType = 32,
        [global::ProtoBuf.ProtoEnum(Name = @"EquippedFight", Value = 33)]
        EquippedFight = 33,
        /// <summary>
        /// The five DivisionNTournamentWin values run from 34 to 38 in division order, so division
        /// n maps to 33 + n; division 3, for example, gives 36. The BigBossWin set below follows
        /// the same pattern, running from 41 to 45, which is 40 + n.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Division1TournamentWin", Value = 34)]
        Division1TournamentWin = 34,
        [global::ProtoBuf.ProtoEnum(Name = @"Division2TournamentWin", Value = 35)]
        Division2TournamentWin = 35,
        [global::ProtoBuf.ProtoEnum(Name = @"Division3TournamentWin", Value = 36)]
        Division3TournamentWin = 36,
        [global::ProtoBuf.ProtoEnum(Name = @"Division4TournamentWin", Value = 37)]
        Division4TournamentWin = 37,
        [global::ProtoBuf.ProtoEnum(Name = @"Division5TournamentWin", Value = 38)]
        Division5TournamentWin = 38,
        [global::ProtoBuf.ProtoEnum(Name = @"UnlockSkills", Value = 39)]
        UnlockSkills = 39,
        [global::ProtoBuf.ProtoEnum(Name = @"ChallengeWin", Value = 40)]
        ChallengeWin = 40,
        [global::ProtoBuf.ProtoEnum(Name = @"Division1BigBossWin", Value = 41)]
        Division1BigBossWin = 41,
        [global::ProtoBuf.ProtoEnum(Name = @"Division2BigBossWin", Value = 42)]
        Division2BigBossWin = 42,
        [global::ProtoBuf.ProtoEnum(Name = @"Division3BigBossWin", Value = 43)]
        Division3BigBossWin = 43,
        [global::ProtoBuf.ProtoEnum(Name = @"Division4BigBossWin", Value = 44)]
        Division4BigBossWin = 44,
        [global::ProtoBuf.ProtoEnum(Name = @"Division5BigBossWin", Value = 45)]
        Division5BigBossWin = 45,
        [global::ProtoBuf.ProtoEnum(Name = @"FullSkillFight", Value = 46)]
        FullSkillFight = 46,
        [global::ProtoBuf.ProtoEnum(Name = @"PitFightWin", Value = 47)]
        PitFightWin = 47,
        [global::ProtoBuf.ProtoEnum(Name = @"WinMonsterType", Value = 48)]
        WinMonsterType = 48,
        [global::ProtoBuf.ProtoEnum(Name = @"DefeatAllTournament", Value = 49)]
        DefeatAllTournament = 49
    }



    /// <summary>
    /// This enum's only value is 1, so default(CharacterDataVersion), which is 0, matches no named
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CharacterDataVersion")]
    public enum CharacterDataVersion
    {
        [global::ProtoBuf.ProtoEnum(Name = @"CHARACTER_CURRENT_VERSION", Value = 1)]
        CHARACTER_CURRENT_VERSION = 1
    }
    
    /// <summary>
    /// There is no zero member, so an unset field of this type holds the C# default of 0. That is
    /// neither NORMAL_REQ (1) nor TUTORIAL_REQ (2).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CharacterRequestType")]
    public enum CharacterRequestType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NORMAL_REQ", Value=1)]
      NORMAL_REQ = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUTORIAL_REQ", Value=2)]
      TUTORIAL_REQ = 2
    }
  
    /// <summary>
    /// Golden is 0, so a Cup that was never assigned reads as Golden.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Cup")]
    public enum Cup
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Golden", Value=0)]
      Golden = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Silver", Value=1)]
      Silver = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Cuprum", Value=2)]
      Cuprum = 2
    }
  
    /// <summary>
    /// ICE is 0 and is therefore the value that any unset ElementType holds. The four elements
    /// cover 0 to 3 with no gaps.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ElementType")]
    public enum ElementType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ICE", Value=0)]
      ICE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOCK", Value=1)]
      SHOCK = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TOXIN", Value=2)]
      TOXIN = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FIRE", Value=3)]
      FIRE = 3
    }
  
    /// <summary>
    /// Result codes are grouped by numeric range: 5 to 8 for registration, 9 to 12 for login, the
    /// 30s for characters, the 50s for sessions, the 60s for social binding, 101 to 108 for user
    /// data requests and stores, the 120s for items and the 140s for missions. Numbers in the gaps,
    /// such as 13 to 19, have no member, so compare against the named values.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ErrorCode")]
    public enum ErrorCode
    {
            
      /// <summary>
      /// SERVER_ERROR takes 0, so a reply whose code was never set reads as a server error rather
      /// than as success. SUCCESS is 3, not 0.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SERVER_ERROR", Value=0)]
      SERVER_ERROR = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EXISTED", Value=2)]
      EXISTED = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=3)]
      SUCCESS = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAIL", Value=4)]
      FAIL = 4,
            
      /// <summary>
      /// The registration and login groups mirror each other. NONE, SUCCESS and FAIL sit at 5, 6
      /// and 7 for registration and at 9, 10 and 11 for login. The existed case closes each group,
      /// at 8 and 12.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_REGIST_NONE", Value=5)]
      LOGIN_REGIST_NONE = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_REGIST_SUCCESS", Value=6)]
      LOGIN_REGIST_SUCCESS = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_REGIST_FAIL", Value=7)]
      LOGIN_REGIST_FAIL = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_REGIST_USER_EXISTED", Value=8)]
      LOGIN_REGIST_USER_EXISTED = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_NONE", Value=9)]
      LOGIN_NONE = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_SUCCESS", Value=10)]
      LOGIN_SUCCESS = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_FAIL", Value=11)]
      LOGIN_FAIL = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_EXISTED", Value=12)]
      LOGIN_EXISTED = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INVALID_MESSAGE_SID", Value=20)]
      INVALID_MESSAGE_SID = 20,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHARACTER_NOT_EXIST", Value=30)]
      CHARACTER_NOT_EXIST = 30,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHARACTER_SLOTS_FULL", Value=31)]
      CHARACTER_SLOTS_FULL = 31,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RESOURCE_NOT_ENOUGH", Value=40)]
      RESOURCE_NOT_ENOUGH = 40,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SESSION_INVALID", Value=50)]
      SESSION_INVALID = 50,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAIL_BY_GUARDIAN_LESS_MONEY", Value=51)]
      FAIL_BY_GUARDIAN_LESS_MONEY = 51,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SESSION_TIME_OUT", Value=52)]
      SESSION_TIME_OUT = 52,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SOCIAL_BINDING_SERIAL_NUMBER_NONE", Value=60)]
      SOCIAL_BINDING_SERIAL_NUMBER_NONE = 60,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SOCIAL_BINDING_SN_EXSIST", Value=61)]
      SOCIAL_BINDING_SN_EXSIST = 61,
            
      /// <summary>
      /// The request and store groups share one layout, offset by 5. NONE, SUCCESS and NOT_LOGIN
      /// are 101 to 103 for requests and 106 to 108 for stores.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GP_USERDATA_REQUEST_NONE", Value=101)]
      GP_USERDATA_REQUEST_NONE = 101,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GP_USERDATA_REQUEST_SUCCESS", Value=102)]
      GP_USERDATA_REQUEST_SUCCESS = 102,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GP_USERDATA_REQUEST_NOT_LOGIN", Value=103)]
      GP_USERDATA_REQUEST_NOT_LOGIN = 103,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GP_USERDATA_STORE_NONE", Value=106)]
      GP_USERDATA_STORE_NONE = 106,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GP_USERDATA_STORE_SUCCESS", Value=107)]
      GP_USERDATA_STORE_SUCCESS = 107,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GP_USERDATA_STORE_NOT_LOGIN", Value=108)]
      GP_USERDATA_STORE_NOT_LOGIN = 108,
            
      /// <summary>
      /// The item outcomes run contiguously from 120 to 124.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GP_ITEM_NOT_FOUND", Value=120)]
      GP_ITEM_NOT_FOUND = 120,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GP_ITEM_INVALID_TID", Value=121)]
      GP_ITEM_INVALID_TID = 121,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GP_ITEM_NOT_USABLE", Value=122)]
      GP_ITEM_NOT_USABLE = 122,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GP_ITEM_INVENTORY_FULL", Value=123)]
      GP_ITEM_INVENTORY_FULL = 123,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GP_ITEM_INVALID_GOODS", Value=124)]
      GP_ITEM_INVALID_GOODS = 124,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PREVIOUS_FIGHT_NOT_FINISHED", Value=130)]
      PREVIOUS_FIGHT_NOT_FINISHED = 130,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MISSION_NOT_EXIST", Value=140)]
      MISSION_NOT_EXIST = 140,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MISSION_NOT_COMPELTE", Value=141)]
      MISSION_NOT_COMPELTE = 141
    }
  
    /// <summary>
    /// The values rise by one from C (0) to SSS (5) in declared order, so a numeric comparison of
    /// two FightRank values follows that order. An unset rank reads as C.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FightRank")]
    public enum FightRank
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"C", Value=0)]
      C = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"B", Value=1)]
      B = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"A", Value=2)]
      A = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"S", Value=3)]
      S = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SS", Value=4)]
      SS = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SSS", Value=5)]
      SSS = 5
    }
  
    /// <summary>
    /// This enum starts at 1 with no zero member. A FightResultType left at its C# default of 0 is
    /// therefore none of WIN, LOSE or SURRENDER.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FightResultType")]
    public enum FightResultType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"WIN", Value=1)]
      WIN = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOSE", Value=2)]
      LOSE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SURRENDER", Value=3)]
      SURRENDER = 3
    }
  
    /// <summary>
    /// PitFight is 0, so a FightType that was never assigned reads as PitFight. Tutorial comes
    /// last, at 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FightType")]
    public enum FightType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"PitFight", Value=0)]
      PitFight = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DailyFight", Value=1)]
      DailyFight = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Tournament", Value=2)]
      Tournament = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BossFight", Value=3)]
      BossFight = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ChallangeFight", Value=4)]
      ChallangeFight = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Tutorial", Value=5)]
      Tutorial = 5
    }
  
    /// <summary>
    /// This enum starts at 1, so default(GameMessageType) is 0 and names no email kind.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameMessageType")]
    public enum GameMessageType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"EMAIL_UPDATE", Value=1)]
      EMAIL_UPDATE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EMAIL_FRIEND", Value=2)]
      EMAIL_FRIEND = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EMAIL_EVENT", Value=3)]
      EMAIL_EVENT = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EMAIL_TIPS", Value=4)]
      EMAIL_TIPS = 4
    }
  
    /// <summary>
    /// DEFAULT is 0, so goods with no tag set read as DEFAULT rather than HIDDEN.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GoodsTag")]
    public enum GoodsTag
    {
        [global::ProtoBuf.ProtoEnum(Name = @"DEFAULT", Value = 0)]
        DEFAULT = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"HIDDEN", Value = 1)]
        HIDDEN = 1
    }
  
    /// <summary>
    /// The real categories occupy 0 to 4, with FIGHT_BOOSTS declared last at 4. Enum.GetValues
    /// sorts by value rather than by declaration, so it yields FIGHT_BOOSTS before CATEGORY_COUNT.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ItemCategory")]
    public enum ItemCategory
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"COMPONENTS", Value=0)]
      COMPONENTS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BOOSTS", Value=1)]
      BOOSTS = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STEMGEL", Value=2)]
      STEMGEL = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CURRENCY", Value=3)]
      CURRENCY = 3,
            
      /// <summary>
      /// This value equals the number of categories, 0 through 4, so it can act as an exclusive
      /// upper bound for loops or arrays over categories. Because it is itself a member,
      /// enumerating the enum by value also yields it.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"CATEGORY_COUNT", Value=5)]
      CATEGORY_COUNT = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FIGHT_BOOSTS", Value=4)]
      FIGHT_BOOSTS = 4
    }
  
    /// <summary>
    /// Rarity climbs from COMMON (0) to NEVER (4), so an unset rarity reads as COMMON.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ItemRarity")]
    public enum ItemRarity
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"COMMON", Value=0)]
      COMMON = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNCOMMON", Value=1)]
      UNCOMMON = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RARE", Value=2)]
      RARE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VERY_RARE", Value=3)]
      VERY_RARE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NEVER", Value=4)]
      NEVER = 4
    }
  
    /// <summary>
    /// JOCKEY is 0, so an item whose target was never set reads as targeting JOCKEY.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ItemTarget")]
    public enum ItemTarget
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"JOCKEY", Value=0)]
      JOCKEY = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ANIFORM", Value=1)]
      ANIFORM = 1
    }
  
    /// <summary>
    /// Like CharacterDataVersion, this enum holds only the value 1, which leaves the C# default of
    /// 0 outside its named members.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LadderVersion")]
    public enum LadderVersion
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"LADDER_CURRENT_VERSION", Value=1)]
      LADDER_CURRENT_VERSION = 1
    }
  
    /// <summary>
    /// This enum also has a single member at 1, so a default LeaderboardsVersion of 0 matches no
    /// named value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LeaderboardsVersion")]
    public enum LeaderboardsVersion
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"LEADERBOARDS_CURRENT_VERSION", Value=1)]
      LEADERBOARDS_CURRENT_VERSION = 1
    }
  
    /// <summary>
    /// The values skip 2 to 5: LOGIN_COMMON is 1 and the other kinds run from 6 to 9, so a kind
    /// cannot be derived by counting. With no zero member, an unset LoginType is 0 and matches none
    /// of them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LoginType")]
    public enum LoginType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_COMMON", Value=1)]
      LOGIN_COMMON = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_GOOGLE", Value=6)]
      LOGIN_GOOGLE = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_AMAZON", Value=7)]
      LOGIN_AMAZON = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_NIBIRU", Value=8)]
      LOGIN_NIBIRU = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_APPLE", Value=9)]
      LOGIN_APPLE = 9
    }
}
