/*
 * Numbers three currency kinds from 0 to 2 for protobuf-net, then COUNT at 3, which equals the
 * number of members before it. SOFT_CURRENCY at 0 is what default(ResourceType) reads as.
 */
using ProtoBuf;
namespace com.belnera.smash.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"ResourceType")]
    public enum ResourceType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"SOFT_CURRENCY", Value = 0)]
        SOFT_CURRENCY = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"HARD_CURRENCY", Value = 1)]
        HARD_CURRENCY = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"REAL_CURRENCY", Value = 2)]
        REAL_CURRENCY = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"COUNT", Value = 3)]
        COUNT = 3
    }

}
