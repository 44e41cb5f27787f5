/*
 * Holds a player's achievement progress as one protocol-buffer message. The message has a run of
 * optional int counters and three repeated int tag lists. Each counter is kept in a nullable
 * backing field, so "never set" differs from zero. For each counter, the public property reads and
 * writes the value, and the XSpecified property exposes or clears the set state. The private
 * ShouldSerializeX and ResetX methods, which protobuf-net finds by name, make the serializer write
 * a field only when it was set and clear it on reset. Fields read from the wire that the class
 * does not declare are kept in an extension object, so they survive a read-then-write round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.belnera.smash.proto
{

    /// <summary>
    /// The contract Name is the message name protobuf-net uses for this type, and Serializable also
    /// marks it for .NET runtime serialization.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AchievementData")]
    public class AchievementData : global::ProtoBuf.IExtensible
    {


        /// <summary>
        /// Null means the counter was never set or has been cleared. Every counter below repeats
        /// this exact pattern, so a change to how one behaves has to be made to all of them.
        /// </summary>
        private int? _currentLoseStreak;
        /// <summary>
        /// TwosComplement writes a plain varint. The key byte is (1 &lt;&lt; 3) | 0 = 0x08, and a
        /// value of 300 follows as 0xAC 0x02. A negative value such as -1 always costs ten bytes
        /// because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"currentLoseStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentLoseStreak
        {
            // An unset counter reads as 0, so this getter cannot tell unset apart from a stored 0;
            // check currentLoseStreakSpecified for that.
            get { return _currentLoseStreak ?? default(int); }
            // Any assignment marks the field as set, including 0. On a fresh object,
            // currentLoseStreak = 0 makes the field serialize as 0x08 0x00, where before nothing
            // was written.
            set { _currentLoseStreak = value; }
        }

        /// <summary>
        /// Hidden from property grids and kept out of XmlSerializer output as its own element. It
        /// exists for protobuf-net and for code that needs the set state.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool currentLoseStreakSpecified
        {
            // True only while the backing field holds a value, whatever that value is, zero
            // included.
            get => _currentLoseStreak != null;
            set
            {
                // True only when the requested state differs from the current one. Setting true on
                // a set field, or false on an unset field, changes nothing, so an existing value
                // is never overwritten. Setting true on an unset field stores the getter's result,
                // which is 0 there; setting false drops the value to null.
                if (value == (_currentLoseStreak == null))
                    _currentLoseStreak = value ? this.currentLoseStreak : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls this before writing field 1, and a false result skips the field
        /// entirely; this is how an unset counter stays off the wire.
        /// </summary>
        private bool ShouldSerializecurrentLoseStreak() => currentLoseStreakSpecified;
        /// <summary>
        /// Clears the field by going through the Specified setter, so the value becomes null rather
        /// than 0.
        /// </summary>
        private void ResetcurrentLoseStreak() => currentLoseStreakSpecified = false;

        private int? _defeatGuardian;
        /// <summary>
        /// Field 2 uses key byte 0x10, with the same optional varint handling as field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"defeatGuardian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int defeatGuardian
        {
            get { return _defeatGuardian ?? default(int); }
            set { _defeatGuardian = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool defeatGuardianSpecified
        {
            get => _defeatGuardian != null;
            set
            {
                // Same state-change test as currentLoseStreakSpecified: turning the flag on for an
                // unset field stores 0, and turning it off discards the value.
                if (value == (_defeatGuardian == null))
                    _defeatGuardian = value ? this.defeatGuardian : (int?)null;
            }
        }
        private bool ShouldSerializedefeatGuardian() => defeatGuardianSpecified;
        private void ResetdefeatGuardian() => defeatGuardianSpecified = false;

        /// <summary>
        /// Nothing in this class ties this value to currentLoseStreak. Any relation between the
        /// current and longest streak must be kept by the code that updates them.
        /// </summary>
        private int? _longestLoseStreak;
        /// <summary>
        /// Field 3 uses key byte 0x18.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"longestLoseStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int longestLoseStreak
        {
            get { return _longestLoseStreak ?? default(int); }
            set { _longestLoseStreak = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool longestLoseStreakSpecified
        {
            get => _longestLoseStreak != null;
            set
            {
                if (value == (_longestLoseStreak == null))
                    _longestLoseStreak = value ? this.longestLoseStreak : (int?)null;
            }
        }
        private bool ShouldSerializelongestLoseStreak() => longestLoseStreakSpecified;
        private void ResetlongestLoseStreak() => longestLoseStreakSpecified = false;

        private int? _fightFriend;
        /// <summary>
        /// Field 4 uses key byte 0x20.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"fightFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fightFriend
        {
            get { return _fightFriend ?? default(int); }
            set { _fightFriend = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fightFriendSpecified
        {
            get => _fightFriend != null;
            set
            {
                if (value == (_fightFriend == null))
                    _fightFriend = value ? this.fightFriend : (int?)null;
            }
        }
        private bool ShouldSerializefightFriend() => fightFriendSpecified;
        private void ResetfightFriend() => fightFriendSpecified = false;

        private int? _purchaseInventory;
        /// <summary>
        /// Field 5 uses key byte 0x28.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"purchaseInventory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int purchaseInventory
        {
            get { return _purchaseInventory ?? default(int); }
            set { _purchaseInventory = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool purchaseInventorySpecified
        {
            get => _purchaseInventory != null;
            set
            {
                if (value == (_purchaseInventory == null))
                    _purchaseInventory = value ? this.purchaseInventory : (int?)null;
            }
        }
        private bool ShouldSerializepurchaseInventory() => purchaseInventorySpecified;
        private void ResetpurchaseInventory() => purchaseInventorySpecified = false;

        private int? _playerBeHitBySpecialCount;
        /// <summary>
        /// Field 8 gives key byte (8 &lt;&lt; 3) = 0x40. Field numbers, not declaration order,
        /// identify a value on the wire, so renumbering one breaks compatibility with data already
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"playerBeHitBySpecialCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerBeHitBySpecialCount
        {
            get { return _playerBeHitBySpecialCount ?? default(int); }
            set { _playerBeHitBySpecialCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool playerBeHitBySpecialCountSpecified
        {
            get => _playerBeHitBySpecialCount != null;
            set
            {
                if (value == (_playerBeHitBySpecialCount == null))
                    _playerBeHitBySpecialCount = value ? this.playerBeHitBySpecialCount : (int?)null;
            }
        }
        private bool ShouldSerializeplayerBeHitBySpecialCount() => playerBeHitBySpecialCountSpecified;
        private void ResetplayerBeHitBySpecialCount() => playerBeHitBySpecialCountSpecified = false;

        private int? _releaseSpecialCount;
        /// <summary>
        /// Field 9 uses key byte 0x48.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"releaseSpecialCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int releaseSpecialCount
        {
            get { return _releaseSpecialCount ?? default(int); }
            set { _releaseSpecialCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool releaseSpecialCountSpecified
        {
            get => _releaseSpecialCount != null;
            set
            {
                if (value == (_releaseSpecialCount == null))
                    _releaseSpecialCount = value ? this.releaseSpecialCount : (int?)null;
            }
        }
        private bool ShouldSerializereleaseSpecialCount() => releaseSpecialCountSpecified;
        private void ResetreleaseSpecialCount() => releaseSpecialCountSpecified = false;

        private int? _fightWithController;
        /// <summary>
        /// Field 11 uses key byte 0x58.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"fightWithController", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fightWithController
        {
            get { return _fightWithController ?? default(int); }
            set { _fightWithController = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool fightWithControllerSpecified
        {
            get => _fightWithController != null;
            set
            {
                if (value == (_fightWithController == null))
                    _fightWithController = value ? this.fightWithController : (int?)null;
            }
        }
        private bool ShouldSerializefightWithController() => fightWithControllerSpecified;
        private void ResetfightWithController() => fightWithControllerSpecified = false;

        private int? _changeNameCount;
        /// <summary>
        /// Field 12 uses key byte 0x60.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"changeNameCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int changeNameCount
        {
            get { return _changeNameCount ?? default(int); }
            set { _changeNameCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool changeNameCountSpecified
        {
            get => _changeNameCount != null;
            set
            {
                if (value == (_changeNameCount == null))
                    _changeNameCount = value ? this.changeNameCount : (int?)null;
            }
        }
        private bool ShouldSerializechangeNameCount() => changeNameCountSpecified;
        private void ResetchangeNameCount() => changeNameCountSpecified = false;

        private int? _changeIconCount;
        /// <summary>
        /// Field 13 uses key byte 0x68.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"changeIconCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int changeIconCount
        {
            get { return _changeIconCount ?? default(int); }
            set { _changeIconCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool changeIconCountSpecified
        {
            get => _changeIconCount != null;
            set
            {
                if (value == (_changeIconCount == null))
                    _changeIconCount = value ? this.changeIconCount : (int?)null;
            }
        }
        private bool ShouldSerializechangeIconCount() => changeIconCountSpecified;
        private void ResetchangeIconCount() => changeIconCountSpecified = false;

        private int? _delecteCharacterCount;
        /// <summary>
        /// Field 14 uses key byte 0x70.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"delecteCharacterCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int delecteCharacterCount
        {
            get { return _delecteCharacterCount ?? default(int); }
            set { _delecteCharacterCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool delecteCharacterCountSpecified
        {
            get => _delecteCharacterCount != null;
            set
            {
                if (value == (_delecteCharacterCount == null))
                    _delecteCharacterCount = value ? this.delecteCharacterCount : (int?)null;
            }
        }
        private bool ShouldSerializedelecteCharacterCount() => delecteCharacterCountSpecified;
        private void ResetdelecteCharacterCount() => delecteCharacterCountSpecified = false;

        private int? _equipAniformSkin;
        /// <summary>
        /// Field 15 is the highest number whose key fits in one byte (0x78). From field 16 on, each
        /// key takes two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"equipAniformSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int equipAniformSkin
        {
            get { return _equipAniformSkin ?? default(int); }
            set { _equipAniformSkin = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool equipAniformSkinSpecified
        {
            get => _equipAniformSkin != null;
            set
            {
                if (value == (_equipAniformSkin == null))
                    _equipAniformSkin = value ? this.equipAniformSkin : (int?)null;
            }
        }
        private bool ShouldSerializeequipAniformSkin() => equipAniformSkinSpecified;
        private void ResetequipAniformSkin() => equipAniformSkinSpecified = false;

        private int? _socialLoginCount;
        /// <summary>
        /// Field 16 gives key (16 &lt;&lt; 3) = 128, which does not fit in seven bits, so it is
        /// written as the two varint bytes 0x80 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"socialLoginCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int socialLoginCount
        {
            get { return _socialLoginCount ?? default(int); }
            set { _socialLoginCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool socialLoginCountSpecified
        {
            get => _socialLoginCount != null;
            set
            {
                if (value == (_socialLoginCount == null))
                    _socialLoginCount = value ? this.socialLoginCount : (int?)null;
            }
        }
        private bool ShouldSerializesocialLoginCount() => socialLoginCountSpecified;
        private void ResetsocialLoginCount() => socialLoginCountSpecified = false;

        private int? _goldenCount;
        /// <summary>
        /// Field 17 uses the two-byte key 0x88 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"goldenCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goldenCount
        {
            get { return _goldenCount ?? default(int); }
            set { _goldenCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool goldenCountSpecified
        {
            get => _goldenCount != null;
            set
            {
                if (value == (_goldenCount == null))
                    _goldenCount = value ? this.goldenCount : (int?)null;
            }
        }
        private bool ShouldSerializegoldenCount() => goldenCountSpecified;
        private void ResetgoldenCount() => goldenCountSpecified = false;

        private int? _silverCount;
        /// <summary>
        /// Field 18 uses the two-byte key 0x90 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"silverCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int silverCount
        {
            get { return _silverCount ?? default(int); }
            set { _silverCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool silverCountSpecified
        {
            get => _silverCount != null;
            set
            {
                if (value == (_silverCount == null))
                    _silverCount = value ? this.silverCount : (int?)null;
            }
        }
        private bool ShouldSerializesilverCount() => silverCountSpecified;
        private void ResetsilverCount() => silverCountSpecified = false;

        private int? _cuprumCup;
        /// <summary>
        /// Field 19 uses the two-byte key 0x98 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"cuprumCup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cuprumCup
        {
            get { return _cuprumCup ?? default(int); }
            set { _cuprumCup = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cuprumCupSpecified
        {
            get => _cuprumCup != null;
            set
            {
                if (value == (_cuprumCup == null))
                    _cuprumCup = value ? this.cuprumCup : (int?)null;
            }
        }
        private bool ShouldSerializecuprumCup() => cuprumCupSpecified;
        private void ResetcuprumCup() => cuprumCupSpecified = false;

        /// <summary>
        /// Repeated fields have no Specified flag. The list is created once with the object and
        /// never replaced, and an empty list writes nothing, so an empty list and one that was
        /// never sent read back the same.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _achievementTag = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Not marked IsPacked, so each element is written with its own key: [3, 7] becomes 0xA0
        /// 0x01 0x03 0xA0 0x01 0x07. Deserializing into an existing instance appends to this list,
        /// while the scalar counters are overwritten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, Name = @"achievementTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> achievementTag => _achievementTag;

        /// <summary>
        /// Same handling as achievementTag, under field 21. Nothing here keeps the two lists
        /// consistent with each other, and duplicate tags are kept exactly as written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _achievementRewardTag = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(21, Name = @"achievementRewardTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> achievementRewardTag => _achievementRewardTag;

        private int? _rarityItemCount;
        /// <summary>
        /// Field 22 uses the two-byte key 0xB0 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"rarityItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rarityItemCount
        {
            get { return _rarityItemCount ?? default(int); }
            set { _rarityItemCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool rarityItemCountSpecified
        {
            get => _rarityItemCount != null;
            set
            {
                if (value == (_rarityItemCount == null))
                    _rarityItemCount = value ? this.rarityItemCount : (int?)null;
            }
        }
        private bool ShouldSerializerarityItemCount() => rarityItemCountSpecified;
        private void ResetrarityItemCount() => rarityItemCountSpecified = false;

        /// <summary>
        /// totalWinCount and totalLoseCount are independent fields, and nothing here keeps them in
        /// step with each other or with the streak counters.
        /// </summary>
        private int? _totalWinCount;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"totalWinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalWinCount
        {
            get { return _totalWinCount ?? default(int); }
            set { _totalWinCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool totalWinCountSpecified
        {
            get => _totalWinCount != null;
            set
            {
                if (value == (_totalWinCount == null))
                    _totalWinCount = value ? this.totalWinCount : (int?)null;
            }
        }
        private bool ShouldSerializetotalWinCount() => totalWinCountSpecified;
        private void ResettotalWinCount() => totalWinCountSpecified = false;

        private int? _totalLoseCount;
        /// <summary>
        /// Field 24 uses the two-byte key 0xC0 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"totalLoseCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalLoseCount
        {
            get { return _totalLoseCount ?? default(int); }
            set { _totalLoseCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalLoseCountSpecified
        {
            get => _totalLoseCount != null;
            set
            {
                if (value == (_totalLoseCount == null))
                    _totalLoseCount = value ? this.totalLoseCount : (int?)null;
            }
        }
        private bool ShouldSerializetotalLoseCount() => totalLoseCountSpecified;
        private void ResettotalLoseCount() => totalLoseCountSpecified = false;

        private int? _winMonsterTypeCount;
        /// <summary>
        /// Field 25 uses the two-byte key 0xC8 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"winMonsterTypeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int winMonsterTypeCount
        {
            get { return _winMonsterTypeCount ?? default(int); }
            set { _winMonsterTypeCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool winMonsterTypeCountSpecified
        {
            get => _winMonsterTypeCount != null;
            set
            {
                if (value == (_winMonsterTypeCount == null))
                    _winMonsterTypeCount = value ? this.winMonsterTypeCount : (int?)null;
            }
        }
        private bool ShouldSerializewinMonsterTypeCount() => winMonsterTypeCountSpecified;
        private void ResetwinMonsterTypeCount() => winMonsterTypeCountSpecified = false;

        /// <summary>
        /// The property is declared before its backing field, which C# allows. Field 26 uses key
        /// 0xD0 0x01 before each element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, Name = @"achievementSyncTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> achievementSyncTag => _achievementSyncTag;

        private readonly global::System.Collections.Generic.List<int> _achievementSyncTag = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Stays null until protobuf-net reads a field number this class does not declare, or until
        /// a caller asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Being an explicit interface implementation, it can be reached only through an
        /// IExtensible reference. Extensible.GetExtensionObject returns the existing store; when
        /// createIfMissing is true and none exists, it creates one and stores it through the ref
        /// parameter.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
