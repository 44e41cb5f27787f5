/*
 * Numbers four platform kinds from 1 to 4 for protobuf-net. No member has 0, so
 * default(PlatformType) holds a value that matches none of GOOGLE, AMAZON, NIBIRU or APPLE.
 */
using ProtoBuf;
namespace com.belnera.smash.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"PlatformType")]
    public enum PlatformType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"GOOGLE", Value = 1)]
        GOOGLE = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"AMAZON", Value = 2)]
        AMAZON = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"NIBIRU", Value = 3)]
        NIBIRU = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"APPLE", Value = 4)]
        APPLE = 4
    }

}
