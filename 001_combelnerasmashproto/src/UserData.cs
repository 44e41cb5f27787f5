/*
 * Defines the protobuf-net contract for a saved player profile, binding each property to a fixed
 * wire tag. Optional scalar and string fields keep a nullable backing field in which null means
 * absent. The public getter returns a default, the paired Specified property reports and toggles
 * presence, and the ShouldSerialize and Reset methods let the serializer skip absent values.
 * Repeated fields are read-only lists created with the object, which the serializer fills in
 * place. Nested messages are plain references where null means not written, and unknown tags met
 * while reading are kept in the extension object so they survive a round trip.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.belnera.smash.proto
{


    /// <summary>
    /// protobuf-net builds instances through the parameterless constructor, so every list below
    /// already exists before any field is read; reading and writing match members by tag number,
    /// while the Name values only label them in schema text.
    /// </summary>
    [Serializable, ProtoContract(Name = "UserData")]
    public class UserData : IExtensible
    {
/// <summary>
/// Null means the field is absent; an empty string is a present value and is written as a
/// zero-length field.
/// </summary>
private string _serial_number;

        /// <summary>
        /// Tag 1 is what saved data is matched by; renumbering it means profiles saved earlier no
        /// longer fill this member.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "serial_number", DataFormat = DataFormat.Default)]
        public string serial_number
        { get { return this._serial_number ?? ""; } set { this._serial_number = value; } }
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from emitting the presence flag as data, and
        /// Browsable(false) hides it from property grids; neither attribute changes protobuf
        /// output.
        /// </summary>
        [XmlIgnore]
        [Browsable (false)]
        public bool serial_numberSpecified { get { return this._serial_number != null; } set { if (value == (this._serial_number == null)) this._serial_number = value ? this.serial_number : (string)null; } }
        /// <summary>
        /// protobuf-net and the component model find this method by its name, ShouldSerialize plus
        /// the property name, so renaming the property without renaming this method stops it from
        /// being consulted.
        /// </summary>
        private bool ShouldSerializeserial_number() { return serial_numberSpecified; }
        /// <summary>
        /// Clearing through serial_numberSpecified nulls the backing field, after which the value
        /// is neither written nor reported as present.
        /// </summary>
        private void Resetserial_number() { serial_numberSpecified = false; }

        /// <summary>
        /// Marked required, so it is written on every save even when it holds a default, and there
        /// is no presence flag to clear it.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "user_name", DataFormat = DataFormat.Default)]
        public string user_name
        { get; set; }
        /// <summary>
        /// Created once and exposed without a setter, so deserialization adds into this same
        /// instance; reading into an object that already holds characters appends to them rather
        /// than replacing them.
        /// </summary>
        private readonly System.Collections.Generic.List<CharacterData> _characters = new System.Collections.Generic.List<CharacterData>();
        /// <summary>
        /// An empty list writes nothing, so an empty list and a never-filled one read back the
        /// same; elements are written in list order, each under tag 3.
        /// </summary>
        [ProtoMember(3, Name = "characters", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<CharacterData> characters
        {
            get
            {
                return this._characters;
            }
        }

        /// <summary>
        /// TwosComplement writes a plain varint: small non-negative values take one or two bytes,
        /// but any negative value takes ten bytes because it is sign-extended to 64 bits.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = "icon", DataFormat = DataFormat.TwosComplement)]
        public int icon
        { get; set; }
        /// <summary>
        /// Required message: always written, with the nested StatisticData encoded as its own
        /// length-prefixed message under tag 7.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name = "statistic", DataFormat = DataFormat.Default)]
        public StatisticData statistic
        { get; set; }
        /// <summary>
        /// Written unpacked, one tag-and-varint pair per element, so three small resources cost
        /// three tag bytes plus three value bytes.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _resources = new System.Collections.Generic.List<int>();
        [ProtoMember(8, Name = "resources", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> resources
        {
            get
            {
                return this._resources;
            }
        }

        /// <summary>
        /// Required like statistic, so every save carries this nested message under tag 9.
        /// </summary>
        [ProtoMember(9, IsRequired = true, Name = "pa_reward_limit", DataFormat = DataFormat.Default)]
        public UserDailyPaRewardLimitationData pa_reward_limit
        { get; set; }
        /// <summary>
        /// Item order survives a save and load because repeated entries are written and read back
        /// in sequence.
        /// </summary>
        private readonly System.Collections.Generic.List<ItemData> _items = new System.Collections.Generic.List<ItemData>();
        [ProtoMember(10, Name = "items", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<ItemData> items
        {
            get
            {
                return this._items;
            }
        }

/// <summary>
/// Same presence rule as _serial_number: null is absent, and assigning "" makes the field present.
/// </summary>
private string _sn_name;

        [ProtoMember(11, IsRequired = false, Name = "sn_name", DataFormat = DataFormat.Default)]
        public string sn_name
        { get { return this._sn_name ?? ""; } set { this._sn_name = value; } }
        [XmlIgnore]
        [Browsable (false)]
        public bool sn_nameSpecified { get { return this._sn_name != null; } set { if (value == (this._sn_name == null)) this._sn_name = value ? this.sn_name : (string)null; } }
        private bool ShouldSerializesn_name() { return sn_nameSpecified; }
        private void Resetsn_name() { sn_nameSpecified = false; }
        /// <summary>
        /// Required counter under tag 12, always written; a fresh instance writes 0 here.
        /// </summary>
        [ProtoMember(12, IsRequired = true, Name = "next_character_id", DataFormat = DataFormat.TwosComplement)]
        public int next_character_id
        { get; set; }

        /// <summary>
        /// Nested messages need no Specified flag: null itself marks absence, and
        /// DefaultValue(null) tells the serializer that null is the value to skip.
        /// </summary>
        private BuffsData _buff = null;
        [ProtoMember(13, IsRequired = false, Name = "buff", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public BuffsData buff
        {
            get { return _buff; }
            set { _buff = value; }
        }
        /// <summary>
        /// Same read-only pattern as characters: clear or add to this list in place, since there is
        /// no setter to swap in a new one.
        /// </summary>
        private readonly System.Collections.Generic.List<RewardEntry> _sponsor_prizes = new System.Collections.Generic.List<RewardEntry>();
        [ProtoMember(14, Name = "sponsor_prizes", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<RewardEntry> sponsor_prizes
        {
            get
            {
                return this._sponsor_prizes;
            }
        }

        /// <summary>
        /// Nullable backing store: null means absent, so assigning 0 is still recorded and written,
        /// which a plain int could not express.
        /// </summary>
        private int? _broadcast_version;
        [ProtoMember(15, IsRequired = false, Name = "broadcast_version", DataFormat = DataFormat.TwosComplement)]
        public int broadcast_version
        {
            // An absent value reads as 0, so comparing against 0 cannot tell "set to 0" from
            // "never set" without broadcast_versionSpecified.
            get { return _broadcast_version ?? default(int); }
            set { _broadcast_version = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool broadcast_versionSpecified
        {
            get { return (this._broadcast_version != null); }
            // Trace: with the field null, setting true stores this.broadcast_version, which is 0,
            // so it becomes present with 0; with it holding 5, setting false clears it and a later
            // true brings back 0, not 5.
            set { if (value == (this._broadcast_version == null)) this._broadcast_version = value ? this.broadcast_version : (int?)null; }
        }
        /// <summary>
        /// Consulted before tag 15 is written, so an absent value adds no bytes at all.
        /// </summary>
        private bool ShouldSerializebroadcast_version() { return broadcast_versionSpecified; }
        private void Resetbroadcast_version() { broadcast_versionSpecified = false; }
        /// <summary>
        /// GameMessage entries go under tag 16, one length-prefixed message per element, in list
        /// order.
        /// </summary>
        private readonly System.Collections.Generic.List<GameMessage> _personal_message = new System.Collections.Generic.List<GameMessage>();
        [ProtoMember(16, Name = "personal_message", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<GameMessage> personal_message
        {
            get
            {
                return this._personal_message;
            }
        }

        /// <summary>
        /// Example: stem_gel = 0 makes stem_gelSpecified true and the save carries tag 17 with 0;
        /// leaving it untouched omits the tag, and loading then reports false.
        /// </summary>
        private int? _stem_gel;
        [ProtoMember(17, IsRequired = false, Name = "stem_gel", DataFormat = DataFormat.TwosComplement)]
        public int stem_gel
        {
            get { return _stem_gel ?? default(int); }
            set { _stem_gel = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool stem_gelSpecified
        {
            get { return (this._stem_gel != null); }
            set { if (value == (this._stem_gel == null)) this._stem_gel = value ? this.stem_gel : (int?)null; }
        }
        private bool ShouldSerializestem_gel() { return stem_gelSpecified; }
        private void Resetstem_gel() { stem_gelSpecified = false; }

        /// <summary>
        /// Nothing in this class relates this to stem_gel; the two are stored and written
        /// independently, so a stem_gel above max_stem_gel loads back unchanged.
        /// </summary>
        private int? _max_stem_gel;
        [ProtoMember(18, IsRequired = false, Name = "max_stem_gel", DataFormat = DataFormat.TwosComplement)]
        public int max_stem_gel
        {
            get { return _max_stem_gel ?? default(int); }
            set { _max_stem_gel = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool max_stem_gelSpecified
        {
            get { return (this._max_stem_gel != null); }
            set { if (value == (this._max_stem_gel == null)) this._max_stem_gel = value ? this.max_stem_gel : (int?)null; }
        }
        private bool ShouldSerializemax_stem_gel() { return max_stem_gelSpecified; }
        private void Resetmax_stem_gel() { max_stem_gelSpecified = false; }

        /// <summary>
        /// Like the other lists, the serializer fills this existing instance, so the property is
        /// never null, even for a profile loaded with no entries.
        /// </summary>
        private readonly System.Collections.Generic.List<EmailItems> _email_items = new System.Collections.Generic.List<EmailItems>();
        [ProtoMember(19, Name = "email_items", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<EmailItems> email_items
        {
            get
            {
                return this._email_items;
            }
        }

        /// <summary>
        /// Unpacked int list under tag 20; duplicates and order are kept exactly as stored, since
        /// nothing here validates or sorts them.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _slot = new System.Collections.Generic.List<int>();
        [ProtoMember(20, Name = "slot", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> slot
        {
            get
            {
                return this._slot;
            }
        }

        /// <summary>
        /// Null omits tag 21 entirely; any non-null object is written, so presence here is decided
        /// by the reference alone.
        /// </summary>
        private JockeyLeaderboardData _leaderBoardInfo = null;
        [ProtoMember(21, IsRequired = false, Name = "leaderBoardInfo", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public JockeyLeaderboardData leaderBoardInfo
        {
            get { return _leaderBoardInfo; }
            set { _leaderBoardInfo = value; }
        }

        /// <summary>
        /// Presence follows the nullable backing field, so a streak set back to 0 is still written,
        /// not dropped; a negative value would take ten bytes.
        /// </summary>
        private int? _current_win_streak;
        [ProtoMember(22, IsRequired = false, Name = "current_win_streak", DataFormat = DataFormat.TwosComplement)]
        public int current_win_streak
        {
            get { return _current_win_streak ?? default(int); }
            set { _current_win_streak = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool current_win_streakSpecified
        {
            get { return (this._current_win_streak != null); }
            set { if (value == (this._current_win_streak == null)) this._current_win_streak = value ? this.current_win_streak : (int?)null; }
        }
        private bool ShouldSerializecurrent_win_streak() { return current_win_streakSpecified; }
        private void Resetcurrent_win_streak() { current_win_streakSpecified = false; }

        /// <summary>
        /// The class gives no meaning to individual bits and writes the whole value as is, so a
        /// value with the top bit set is negative and takes ten bytes.
        /// </summary>
        private int? _flags;
        [ProtoMember(23, IsRequired = false, Name = "flags", DataFormat = DataFormat.TwosComplement)]
        public int flags
        {
            get { return _flags ?? default(int); }
            set { _flags = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool flagsSpecified
        {
            get { return (this._flags != null); }
            set { if (value == (this._flags == null)) this._flags = value ? this.flags : (int?)null; }
        }
        private bool ShouldSerializeflags() { return flagsSpecified; }
        private void Resetflags() { flagsSpecified = false; }

        /// <summary>
        /// No access modifier, so the field is private by the C# default, like the fields marked
        /// private explicitly.
        /// </summary>
        PaymentsData _payment = null;
        [ProtoMember(24, IsRequired = false, Name = "payment", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public PaymentsData payment
        {
            get { return _payment; }
            set { _payment = value; }
        }

        /// <summary>
        /// Null leaves tag 25 out; assigning a FightData instance makes it present on the next
        /// save.
        /// </summary>
        FightData _fight = null;
        [ProtoMember(25, IsRequired = false, Name = "fight", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public FightData fight
        {
            get { return _fight; }
            set { _fight = value; }
        }

        /// <summary>
        /// Stored separately from buff, so either one can be present without the other.
        /// </summary>
        private int? _buffSid;
        [ProtoMember(26, IsRequired = false, Name = "buffSid", DataFormat = DataFormat.TwosComplement)]
        public int buffSid
        {
            get { return _buffSid ?? default(int); }
            set { _buffSid = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool buffSidSpecified
        {
            get { return (this._buffSid != null); }
            set { if (value == (this._buffSid == null)) this._buffSid = value ? this.buffSid : (int?)null; }
        }
        private bool ShouldSerializebuffSid() { return buffSidSpecified; }
        private void ResetbuffSid() { buffSidSpecified = false; }

        /// <summary>
        /// Absent until assigned; assigning 0 is recorded and differs from leaving it unset.
        /// </summary>
        private int? _bagSlotFlag;
        [ProtoMember(27, IsRequired = false, Name = "bagSlotFlag", DataFormat = DataFormat.TwosComplement)]
        public int bagSlotFlag
        {
            get { return _bagSlotFlag ?? default(int); }
            set { _bagSlotFlag = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool bagSlotFlagSpecified
        {
            get { return (this._bagSlotFlag != null); }
            set { if (value == (this._bagSlotFlag == null)) this._bagSlotFlag = value ? this.bagSlotFlag : (int?)null; }
        }
        private bool ShouldSerializebagSlotFlag() { return bagSlotFlagSpecified; }
        private void ResetbagSlotFlag() { bagSlotFlagSpecified = false; }
        /// <summary>
        /// Held as a 32-bit int with no conversion here, so whatever unit or base the assigned
        /// value uses is written and read back unchanged.
        /// </summary>
        private int? _lastLoginTime;
        [ProtoMember(28, IsRequired = false, Name = "lastLoginTime", DataFormat = DataFormat.TwosComplement)]
        public int lastLoginTime
        {
            get { return _lastLoginTime ?? default(int); }
            set { _lastLoginTime = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool lastLoginTimeSpecified
        {
            get { return (this._lastLoginTime != null); }
            set { if (value == (this._lastLoginTime == null)) this._lastLoginTime = value ? this.lastLoginTime : (int?)null; }
        }
        private bool ShouldSerializelastLoginTime() { return lastLoginTimeSpecified; }
        private void ResetlastLoginTime() { lastLoginTimeSpecified = false; }

        /// <summary>
        /// Unpacked int list; emptying it means calling Clear on this instance, since the property
        /// cannot be reassigned.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _skins = new System.Collections.Generic.List<int>();
        [ProtoMember(29, Name = "skins", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> skins
        {
            get
            {
                return this._skins;
            }
        }

        /// <summary>
        /// Decoding matches by number, so the order in which members are declared does not change
        /// which member a tag fills.
        /// </summary>
        DailyRewardData _dailyRewardData = null;
        [ProtoMember(32, IsRequired = false, Name = "dailyRewardData", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public DailyRewardData dailyRewardData
        {
            get { return _dailyRewardData; }
            set { _dailyRewardData = value; }
        }

        /// <summary>
        /// Null leaves tag 33 out; a non-null reference is always written as a nested message.
        /// </summary>
        private AchievementData _achievementData = null;
        [ProtoMember(33, IsRequired = false, Name = "achievementData", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public AchievementData achievementData
        {
            get { return _achievementData; }
            set { _achievementData = value; }
        }

        /// <summary>
        /// Same reference-based presence as the other nested messages, under tag 34.
        /// </summary>
        private ResourceStatisticData _resourceStatistic = null;
        [ProtoMember(34, IsRequired = false, Name = "resourceStatistic", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public ResourceStatisticData resourceStatistic
        {
            get { return _resourceStatistic; }
            set { _resourceStatistic = value; }
        }
        /// <summary>
        /// Private by default like _payment; null omits tag 35.
        /// </summary>
        FreeGiftData _freeGiftInfo = null;
        [ProtoMember(35, IsRequired = false, Name = "freeGiftInfo", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public FreeGiftData freeGiftInfo
        {
            get { return _freeGiftInfo; }
            set { _freeGiftInfo = value; }
        }

/// <summary>
/// Loading a profile that lacks tag 36 leaves this null, so LoginLanguage reads "" and
/// LoginLanguageSpecified reads false.
/// </summary>
private string _LoginLanguage;

        [ProtoMember(36, IsRequired = false, Name = "LoginLanguage", DataFormat = DataFormat.Default)]
        public string LoginLanguage
        { get { return this._LoginLanguage ?? ""; } set { this._LoginLanguage = value; } }
        [XmlIgnore]
        [Browsable (false)]
        public bool LoginLanguageSpecified { get { return this._LoginLanguage != null; } set { if (value == (this._LoginLanguage == null)) this._LoginLanguage = value ? this.LoginLanguage : (string)null; } }
        private bool ShouldSerializeLoginLanguage() { return LoginLanguageSpecified; }
        private void ResetLoginLanguage() { LoginLanguageSpecified = false; }

        /// <summary>
        /// Moving this list off tag 55 would leave mission data in earlier saves unread by this
        /// member.
        /// </summary>
        private readonly System.Collections.Generic.List<MissionData> _mission_datas = new System.Collections.Generic.List<MissionData>();
        [ProtoMember(55, Name = "mission_datas", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<MissionData> mission_datas
        {
            get
            {
                return this._mission_datas;
            }
        }

/// <summary>
/// Null means absent; an empty string assigned here is still written under tag 56.
/// </summary>
private string _anotherSnId;

        [ProtoMember(56, IsRequired = false, Name = "anotherSnId", DataFormat = DataFormat.Default)]
        public string anotherSnId
        { get { return this._anotherSnId ?? ""; } set { this._anotherSnId = value; } }
        [XmlIgnore]
        [Browsable (false)]
        public bool anotherSnIdSpecified { get { return this._anotherSnId != null; } set { if (value == (this._anotherSnId == null)) this._anotherSnId = value ? this.anotherSnId : (string)null; } }
        private bool ShouldSerializeanotherSnId() { return anotherSnIdSpecified; }
        private void ResetanotherSnId() { anotherSnIdSpecified = false; }

/// <summary>
/// Same string presence pattern; clearing via lastLinkCodeSpecified nulls the stored text.
/// </summary>
private string _lastLinkCode;

        [ProtoMember(57, IsRequired = false, Name = "lastLinkCode", DataFormat = DataFormat.Default)]
        public string lastLinkCode
        { get { return this._lastLinkCode ?? ""; } set { this._lastLinkCode = value; } }
        [XmlIgnore]
        [Browsable (false)]
        public bool lastLinkCodeSpecified { get { return this._lastLinkCode != null; } set { if (value == (this._lastLinkCode == null)) this._lastLinkCode = value ? this.lastLinkCode : (string)null; } }
        private bool ShouldSerializelastLinkCode() { return lastLinkCodeSpecified; }
        private void ResetlastLinkCode() { lastLinkCodeSpecified = false; }

        /// <summary>
        /// Kept independent of lastLinkCode: either can be present or absent on its own.
        /// </summary>
        private int? _lastLinkCodeTime;
        [ProtoMember(58, IsRequired = false, Name = "lastLinkCodeTime", DataFormat = DataFormat.TwosComplement)]
        public int lastLinkCodeTime
        {
            get { return _lastLinkCodeTime ?? default(int); }
            set { _lastLinkCodeTime = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool lastLinkCodeTimeSpecified
        {
            get { return (this._lastLinkCodeTime != null); }
            set { if (value == (this._lastLinkCodeTime == null)) this._lastLinkCodeTime = value ? this.lastLinkCodeTime : (int?)null; }
        }
        private bool ShouldSerializelastLinkCodeTime() { return lastLinkCodeTimeSpecified; }
        private void ResetlastLinkCodeTime() { lastLinkCodeTimeSpecified = false; }

        /// <summary>
        /// An unset round reads as 0 and is not written; assigning 0 makes it present.
        /// </summary>
        private int? _round;
        [ProtoMember(60, IsRequired = false, Name = "round", DataFormat = DataFormat.TwosComplement)]
        public int round
        {
            get { return _round ?? default(int); }
            set { _round = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool roundSpecified
        {
            get { return (this._round != null); }
            set { if (value == (this._round == null)) this._round = value ? this.round : (int?)null; }
        }
        private bool ShouldSerializeround() { return roundSpecified; }
        private void Resetround() { roundSpecified = false; }

        /// <summary>
        /// Plain int with nullable presence; no range is enforced, so negative values are stored as
        /// given.
        /// </summary>
        private int? _dailyFightTime;
        [ProtoMember(61, IsRequired = false, Name = "dailyFightTime", DataFormat = DataFormat.TwosComplement)]
        public int dailyFightTime
        {
            get { return _dailyFightTime ?? default(int); }
            set { _dailyFightTime = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool dailyFightTimeSpecified
        {
            get { return (this._dailyFightTime != null); }
            set { if (value == (this._dailyFightTime == null)) this._dailyFightTime = value ? this.dailyFightTime : (int?)null; }
        }
        private bool ShouldSerializedailyFightTime() { return dailyFightTimeSpecified; }
        private void ResetdailyFightTime() { dailyFightTimeSpecified = false; }

        /// <summary>
        /// Presence rule as elsewhere: only assignment or Specified = true adds tag 62 to the
        /// output.
        /// </summary>
        private int? _class_division;
        [ProtoMember(62, IsRequired = false, Name = "class_division", DataFormat = DataFormat.TwosComplement)]
        public int class_division
        {
            get { return _class_division ?? default(int); }
            set { _class_division = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool class_divisionSpecified
        {
            get { return (this._class_division != null); }
            set { if (value == (this._class_division == null)) this._class_division = value ? this.class_division : (int?)null; }
        }
        private bool ShouldSerializeclass_division() { return class_divisionSpecified; }
        private void Resetclass_division() { class_divisionSpecified = false; }

        /// <summary>
        /// Counter stored as given; nothing here increments it or ties it to the other win counts.
        /// </summary>
        private int? _pitFightWinCount;
        [ProtoMember(63, IsRequired = false, Name = "pitFightWinCount", DataFormat = DataFormat.TwosComplement)]
        public int pitFightWinCount
        {
            get { return _pitFightWinCount ?? default(int); }
            set { _pitFightWinCount = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool pitFightWinCountSpecified
        {
            get { return (this._pitFightWinCount != null); }
            set { if (value == (this._pitFightWinCount == null)) this._pitFightWinCount = value ? this.pitFightWinCount : (int?)null; }
        }
        private bool ShouldSerializepitFightWinCount() { return pitFightWinCountSpecified; }
        private void ResetpitFightWinCount() { pitFightWinCountSpecified = false; }

        /// <summary>
        /// Separate counter from pitFightWinCount and hardPitFightWinCount; each has its own tag
        /// and presence flag.
        /// </summary>
        private int? _mediumPitFightWinCount;
        [ProtoMember(64, IsRequired = false, Name = "mediumPitFightWinCount", DataFormat = DataFormat.TwosComplement)]
        public int mediumPitFightWinCount
        {
            get { return _mediumPitFightWinCount ?? default(int); }
            set { _mediumPitFightWinCount = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool mediumPitFightWinCountSpecified
        {
            get { return (this._mediumPitFightWinCount != null); }
            set { if (value == (this._mediumPitFightWinCount == null)) this._mediumPitFightWinCount = value ? this.mediumPitFightWinCount : (int?)null; }
        }
        private bool ShouldSerializemediumPitFightWinCount() { return mediumPitFightWinCountSpecified; }
        private void ResetmediumPitFightWinCount() { mediumPitFightWinCountSpecified = false; }

        /// <summary>
        /// Not linked to the bossFight list below; each is read and written on its own.
        /// </summary>
        private int? _bossFightWinCount;
        [ProtoMember(65, IsRequired = false, Name = "bossFightWinCount", DataFormat = DataFormat.TwosComplement)]
        public int bossFightWinCount
        {
            get { return _bossFightWinCount ?? default(int); }
            set { _bossFightWinCount = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool bossFightWinCountSpecified
        {
            get { return (this._bossFightWinCount != null); }
            set { if (value == (this._bossFightWinCount == null)) this._bossFightWinCount = value ? this.bossFightWinCount : (int?)null; }
        }
        private bool ShouldSerializebossFightWinCount() { return bossFightWinCountSpecified; }
        private void ResetbossFightWinCount() { bossFightWinCountSpecified = false; }

        /// <summary>
        /// Unpacked int list under tag 66; order and duplicates are preserved exactly.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _bossFight = new System.Collections.Generic.List<int>();
        [ProtoMember(66, Name = "bossFight", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> bossFight
        {
            get
            {
                return this._bossFight;
            }
        }

        /// <summary>
        /// Same in-place list rule: reading appends to whatever the instance already holds.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _tournamentFight = new System.Collections.Generic.List<int>();
        [ProtoMember(67, Name = "tournamentFight", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> tournamentFight
        {
            get
            {
                return this._tournamentFight;
            }
        }
        /// <summary>
        /// Nullable like the other counters; reading while absent returns 0.
        /// </summary>
        private int? _famePoint;
        [ProtoMember(68, IsRequired = false, Name = "famePoint", DataFormat = DataFormat.TwosComplement)]
        public int famePoint
        {
            get { return _famePoint ?? default(int); }
            set { _famePoint = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool famePointSpecified
        {
            get { return (this._famePoint != null); }
            set { if (value == (this._famePoint == null)) this._famePoint = value ? this.famePoint : (int?)null; }
        }
        private bool ShouldSerializefamePoint() { return famePointSpecified; }
        private void ResetfamePoint() { famePointSpecified = false; }

        /// <summary>
        /// Absent until assigned; a loaded profile without tag 69 reports
        /// hardPitFightWinCountSpecified false.
        /// </summary>
        private int? _hardPitFightWinCount;
        [ProtoMember(69, IsRequired = false, Name = "hardPitFightWinCount", DataFormat = DataFormat.TwosComplement)]
        public int hardPitFightWinCount
        {
            get { return _hardPitFightWinCount ?? default(int); }
            set { _hardPitFightWinCount = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool hardPitFightWinCountSpecified
        {
            get { return (this._hardPitFightWinCount != null); }
            set { if (value == (this._hardPitFightWinCount == null)) this._hardPitFightWinCount = value ? this.hardPitFightWinCount : (int?)null; }
        }
        private bool ShouldSerializehardPitFightWinCount() { return hardPitFightWinCountSpecified; }
        private void ResethardPitFightWinCount() { hardPitFightWinCountSpecified = false; }

        /// <summary>
        /// Stored as one int with no reset logic here, so any daily rollover happens outside this
        /// class.
        /// </summary>
        private int? _dailyFightWinCount;
        [ProtoMember(70, IsRequired = false, Name = "dailyFightWinCount", DataFormat = DataFormat.TwosComplement)]
        public int dailyFightWinCount
        {
            get { return _dailyFightWinCount ?? default(int); }
            set { _dailyFightWinCount = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool dailyFightWinCountSpecified
        {
            get { return (this._dailyFightWinCount != null); }
            set { if (value == (this._dailyFightWinCount == null)) this._dailyFightWinCount = value ? this.dailyFightWinCount : (int?)null; }
        }
        private bool ShouldSerializedailyFightWinCount() { return dailyFightWinCountSpecified; }
        private void ResetdailyFightWinCount() { dailyFightWinCountSpecified = false; }

        /// <summary>
        /// Unpacked int list under tag 71; values are kept as given, with no deduplication.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _eventFlags = new System.Collections.Generic.List<int>();
        [ProtoMember(71, Name = "eventFlags", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> eventFlags
        {
            get
            {
                return this._eventFlags;
            }
        }

        /// <summary>
        /// Nullable presence as elsewhere; assigning 0 is written, leaving it untouched is not.
        /// </summary>
        private int? _challangeFightTime;
        [ProtoMember(72, IsRequired = false, Name = "challangeFightTime", DataFormat = DataFormat.TwosComplement)]
        public int challangeFightTime
        {
            get { return _challangeFightTime ?? default(int); }
            set { _challangeFightTime = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool challangeFightTimeSpecified
        {
            get { return (this._challangeFightTime != null); }
            set { if (value == (this._challangeFightTime == null)) this._challangeFightTime = value ? this.challangeFightTime : (int?)null; }
        }
        private bool ShouldSerializechallangeFightTime() { return challangeFightTimeSpecified; }
        private void ResetchallangeFightTime() { challangeFightTimeSpecified = false; }

        /// <summary>
        /// Read-only list filled in place; callers add or clear entries rather than replace the
        /// list.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _tutorialFlags = new System.Collections.Generic.List<int>();
        [ProtoMember(73, Name = "tutorialFlags", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> tutorialFlags
        {
            get
            {
                return this._tutorialFlags;
            }
        }
        /// <summary>
        /// Unlike the string fields, the getter's fallback default(byte[]) is null, so an absent
        /// value reads as null and callers must null-check.
        /// </summary>
        private byte[] _lastCommitFightResponse;
        [ProtoMember(74, IsRequired = false, Name = "lastCommitFightResponse", DataFormat = DataFormat.Default)]
        public byte[] lastCommitFightResponse
        {
            get { return _lastCommitFightResponse ?? default(byte[]); }
            set { _lastCommitFightResponse = value; }
        }
        [XmlIgnore]
        [Browsable (false)]
        public bool lastCommitFightResponseSpecified
        {
            // Presence is null versus non-null, so an empty array counts as present and is written
            // as a zero-length field.
            get { return (this._lastCommitFightResponse != null); }
            set { if (value == (this._lastCommitFightResponse == null)) this._lastCommitFightResponse = value ? this.lastCommitFightResponse : (byte[])null; }
        }
        /// <summary>
        /// Returns false for a null array, so tag 74 is left out of the output.
        /// </summary>
        private bool ShouldSerializelastCommitFightResponse() { return lastCommitFightResponseSpecified; }
        private void ResetlastCommitFightResponse() { lastCommitFightResponseSpecified = false; }

        /// <summary>
        /// Holds fields whose tags this class does not declare, collected while reading, so they
        /// are written back out on the next save instead of being lost.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the store on demand when createIfMissing is true;
        /// passing the field by ref lets it keep that instance here for later calls.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
