/*
 * Gives protobuf-net the values 1 to 4 for SPECIALS, COMBOS, ATTACK_SEQUENCES and GENES, and ALL
 * its own value 5. The type has no Flags attribute, and default(ResearchType) is 0, which names no
 * member.
 */
using ProtoBuf;
namespace com.belnera.smash.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"ResearchType")]
    public enum ResearchType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"SPECIALS", Value = 1)]
        SPECIALS = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"COMBOS", Value = 2)]
        COMBOS = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_SEQUENCES", Value = 3)]
        ATTACK_SEQUENCES = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"GENES", Value = 4)]
        GENES = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"ALL", Value = 5)]
        ALL = 5
    }

}
