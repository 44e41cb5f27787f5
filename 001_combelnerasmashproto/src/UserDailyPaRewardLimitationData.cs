/*
 * Field layout as EldaNor reads and writes it: always-present limit_date, number.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"UserDailyPaRewardLimitationData")]
  public partial class UserDailyPaRewardLimitationData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// limit_date is a 64-bit varint under field 1, required and always written.
    /// </summary>
    private long _limit_date;
    [ProtoMember(1, IsRequired = true, Name=@"limit_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long limit_date
    {
      get { return _limit_date; }
      set { _limit_date = value; }
    }

    /// <summary>
    /// number is required field 2, written even when 0.
    /// </summary>
    private int _number;
    [ProtoMember(2, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    /// <summary>
    /// Unknown fields are kept for round-tripping.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
