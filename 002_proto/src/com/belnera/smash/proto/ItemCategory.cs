/*
 * Item category codes exchanged as protocol-buffer enum values. EldaNor maps each member to its
 * number explicitly and throws on any other number in either direction.
 */
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::ProtoBuf.ProtoContract()]
  public enum ItemCategory
  {
    [global::ProtoBuf.ProtoEnum(Name=@"CONSUMABLE", Value=0)]
    CONSUMABLE = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"UNIFORM_MATERIAL", Value=1)]
    UNIFORM_MATERIAL = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"UNIFORM", Value=2)]
    UNIFORM = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"DRIVER_MATERIAL", Value=3)]
    DRIVER_MATERIAL = 3,
    /// <summary>
    /// SUIT_MATERIAL is 5 though it is declared before GIFT_CATALOG at 4; the wire uses these
    /// numbers, not declaration order.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SUIT_MATERIAL", Value=5)]
    SUIT_MATERIAL = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"GIFT_CATALOG", Value=4)]
    GIFT_CATALOG = 4
  }
}
