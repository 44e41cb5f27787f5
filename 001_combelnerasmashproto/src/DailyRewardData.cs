/*
 * Holds a player's login-reward state as one protocol-buffer message: three optional int counters
 * and two repeated int tag lists. The counters follow the same nullable-field, Specified-flag and
 * ShouldSerialize/Reset pattern as AchievementData. A counter is written only after it has been
 * assigned, reads back as 0 while unset, and fields the class does not declare are carried in the
 * extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.belnera.smash.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyRewardData")]
    public class DailyRewardData : global::ProtoBuf.IExtensible
    {


        private int? _continuousLoginCount;
        /// <summary>
        /// Field 1 uses key 0x08. Nothing here ties continuousLoginCount to cumulativeLoginCount,
        /// so resetting one leaves the other untouched.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"continuousLoginCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int continuousLoginCount
        {
            get { return _continuousLoginCount ?? default(int); }
            set { _continuousLoginCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool continuousLoginCountSpecified
        {
            get => _continuousLoginCount != null;
            set
            {
                // Changes state only when the requested flag differs from the current one. Turning
                // it on for an unset field stores 0, and turning it off discards the value.
                if (value == (_continuousLoginCount == null))
                    _continuousLoginCount = value ? this.continuousLoginCount : (int?)null;
            }
        }
        private bool ShouldSerializecontinuousLoginCount() => continuousLoginCountSpecified;
        private void ResetcontinuousLoginCount() => continuousLoginCountSpecified = false;

        private int? _cumulativeLoginCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cumulativeLoginCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cumulativeLoginCount
        {
            get { return _cumulativeLoginCount ?? default(int); }
            set { _cumulativeLoginCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool cumulativeLoginCountSpecified
        {
            get => _cumulativeLoginCount != null;
            set
            {
                if (value == (_cumulativeLoginCount == null))
                    _cumulativeLoginCount = value ? this.cumulativeLoginCount : (int?)null;
            }
        }
        private bool ShouldSerializecumulativeLoginCount() => cumulativeLoginCountSpecified;
        private void ResetcumulativeLoginCount() => cumulativeLoginCountSpecified = false;

        private int? _dailyRewardTime;
        /// <summary>
        /// Stored as a plain int varint; the class gives this number no unit, so how it is read and
        /// compared is left to its callers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"dailyRewardTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dailyRewardTime
        {
            get { return _dailyRewardTime ?? default(int); }
            set { _dailyRewardTime = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dailyRewardTimeSpecified
        {
            get => _dailyRewardTime != null;
            set
            {
                if (value == (_dailyRewardTime == null))
                    _dailyRewardTime = value ? this.dailyRewardTime : (int?)null;
            }
        }
        private bool ShouldSerializedailyRewardTime() => dailyRewardTimeSpecified;
        private void ResetdailyRewardTime() => dailyRewardTimeSpecified = false;

        /// <summary>
        /// The list reference never changes, and protobuf-net appends decoded elements into it.
        /// Reading a second message into the same object therefore adds to the tags already
        /// present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _dailyRewardTag = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"dailyRewardTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> dailyRewardTag => _dailyRewardTag;

        private readonly global::System.Collections.Generic.List<int> _milestoneBonusTag = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Field 5 is unpacked, so key byte 0x28 precedes every element, and an empty list writes
        /// nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"milestoneBonusTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> milestoneBonusTag => _milestoneBonusTag;

        /// <summary>
        /// Null until undeclared fields arrive or a caller asks for it with createIfMissing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
