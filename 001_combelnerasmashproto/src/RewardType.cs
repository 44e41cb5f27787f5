/*
 * Assigns protobuf-net values 0 to 7 in one unbroken run to reward kinds: two currencies, items,
 * XP, cups, skill points and fame.
 */
using ProtoBuf;
namespace com.belnera.smash.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"RewardType")]
    public enum RewardType
    {

        /// <summary>
        /// REWARD_INVALID holds 0, which is also default(RewardType), so a RewardType that is never
        /// assigned reads as invalid rather than as a real reward kind.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"REWARD_INVALID", Value = 0)]
        REWARD_INVALID = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"REWARD_SOFT_CURRENCY", Value = 1)]
        REWARD_SOFT_CURRENCY = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"REWARD_HARD_CURRENCY", Value = 2)]
        REWARD_HARD_CURRENCY = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"REWARD_ITEM", Value = 3)]
        REWARD_ITEM = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"REWARD_XP", Value = 4)]
        REWARD_XP = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"REWARD_CUP", Value = 5)]
        REWARD_CUP = 5,

        [global::ProtoBuf.ProtoEnum(Name = @"REWARD_SKILLPOINT", Value = 6)]
        REWARD_SKILLPOINT = 6,

        [global::ProtoBuf.ProtoEnum(Name = @"REWARD_FAME", Value = 7)]
        REWARD_FAME = 7
    }

}
