/*
 * Assigns protobuf-net values 1 to 6 to six reward reasons, among them SPONSOR 3 and NO_SPONSOR 6
 * and the level-up cases 2 and 5. With no member at 0, default(RewardReason) names none of them.
 */
using ProtoBuf;
namespace com.belnera.smash.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"RewardReason")]
    public enum RewardReason
    {

        [global::ProtoBuf.ProtoEnum(Name = @"NORMAL", Value = 1)]
        NORMAL = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"PLAYER_LEVEL_UP", Value = 2)]
        PLAYER_LEVEL_UP = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"SPONSOR", Value = 3)]
        SPONSOR = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"MISSED", Value = 4)]
        MISSED = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"ANIFORM_LEVEL_UP", Value = 5)]
        ANIFORM_LEVEL_UP = 5,

        [global::ProtoBuf.ProtoEnum(Name = @"NO_SPONSOR", Value = 6)]
        NO_SPONSOR = 6
    }

}
