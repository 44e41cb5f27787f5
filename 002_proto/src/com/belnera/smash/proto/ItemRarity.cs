/*
 * Item rarity levels 0 to 4 as protocol-buffer enum values; EldaNor rejects any other number when
 * reading or writing.
 */
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::ProtoBuf.ProtoContract()]
  public enum ItemRarity
  {
    [global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=0)]
    NORMAL = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"CELESTIAL", Value=1)]
    CELESTIAL = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"APOCRYPHA", Value=2)]
    APOCRYPHA = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"ETHEREAL", Value=3)]
    ETHEREAL = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"MYTHICAL", Value=4)]
    MYTHICAL = 4
  }
}
