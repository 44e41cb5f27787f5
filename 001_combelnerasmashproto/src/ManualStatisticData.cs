/*
 * Field layout as EldaNor reads and writes it: always-present victory_count, defeated_count.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"ManualStatisticData")]
  public partial class ManualStatisticData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Field 1 is required, so protobuf-net writes it even when the count is 0. TwosComplement is
    /// the plain varint encoding, so a negative count takes ten bytes on the wire.
    /// </summary>
    private int _victory_count;
    [ProtoMember(1, IsRequired = true, Name=@"victory_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int victory_count
    {
      get { return _victory_count; }
      set { _victory_count = value; }
    }

    /// <summary>
    /// Field 2 is handled like victory_count: required, written even at 0, and sent as a plain
    /// varint.
    /// </summary>
    private int _defeated_count;
    [ProtoMember(2, IsRequired = true, Name=@"defeated_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defeated_count
    {
      get { return _defeated_count; }
      set { _defeated_count = value; }
    }

    /// <summary>
    /// Holds fields whose numbers this class does not declare, so they survive a read and are
    /// written back out. Extensible.GetExtensionObject creates the storage only when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
