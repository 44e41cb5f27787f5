/*
 * Field layout as EldaNor reads and writes it: always-present deflectCount, dodgeCount, blockCount,
 * deflectCountSuccess, dodgeCountSuccess, blockCountSuccess.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"FightRecordDefend")]
  public partial class FightRecordDefend : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tag 1 is marked IsRequired, so protobuf-net writes it on every serialization even when it is
    /// 0, and a message read without tag 1 simply leaves the field at 0.
    /// </summary>
    private int _deflectCount;
    /// <summary>
    /// TwosComplement encodes the int as a plain varint: 0 to 127 fit in one byte, 300 takes two,
    /// and any negative value takes ten; the setter accepts negatives without any check.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"deflectCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int deflectCount
    {
      get { return _deflectCount; }
      set { _deflectCount = value; }
    }

    private int _dodgeCount;
    [ProtoMember(2, IsRequired = true, Name=@"dodgeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dodgeCount
    {
      get { return _dodgeCount; }
      set { _dodgeCount = value; }
    }

    private int _blockCount;
    [ProtoMember(3, IsRequired = true, Name=@"blockCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int blockCount
    {
      get { return _blockCount; }
      set { _blockCount = value; }
    }

    /// <summary>
    /// The success counts are separate fields; nothing in this class keeps deflectCountSuccess at
    /// or below deflectCount, and the same holds for the dodge and block pairs.
    /// </summary>
    private int _deflectCountSuccess;
    [ProtoMember(4, IsRequired = true, Name=@"deflectCountSuccess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int deflectCountSuccess
    {
      get { return _deflectCountSuccess; }
      set { _deflectCountSuccess = value; }
    }

    private int _dodgeCountSuccess;
    [ProtoMember(5, IsRequired = true, Name=@"dodgeCountSuccess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dodgeCountSuccess
    {
      get { return _dodgeCountSuccess; }
      set { _dodgeCountSuccess = value; }
    }

    private int _blockCountSuccess;
    [ProtoMember(6, IsRequired = true, Name=@"blockCountSuccess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int blockCountSuccess
    {
      get { return _blockCountSuccess; }
      set { _blockCountSuccess = value; }
    }

    /// <summary>
    /// Holds fields with unknown tags met while reading, so they are written back out on the next
    /// serialization; GetExtensionObject creates it only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
