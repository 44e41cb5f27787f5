/*
 * Item target code, NONE as 0 or JOCKEY as 1; any other number throws in EldaNor.
 */
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::ProtoBuf.ProtoContract()]
  public enum ItemTarget
  {
    [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
    NONE = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"JOCKEY", Value=1)]
    JOCKEY = 1
  }
}
