/*
 * Field layout as EldaNor reads and writes it: always-present manual_statistic, ai_statistic.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"StatisticData")]
  public partial class StatisticData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This nested message is marked IsRequired false, so a null manual_statistic is left out
    /// rather than written as an empty message. The getter returns null when the field did not
    /// arrive.
    /// </summary>
    private ManualStatisticData _manual_statistic;
    [ProtoMember(1, IsRequired = false, Name=@"manual_statistic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ManualStatisticData manual_statistic
    {
      get { return _manual_statistic; }
      set { _manual_statistic = value; }
    }

    /// <summary>
    /// ai_statistic follows the same rule under field 2: omitted when null, and null after a read
    /// that lacked it.
    /// </summary>
    private AiStatisticData _ai_statistic;
    [ProtoMember(2, IsRequired = false, Name=@"ai_statistic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AiStatisticData ai_statistic
    {
      get { return _ai_statistic; }
      set { _ai_statistic = value; }
    }

    /// <summary>
    /// Unknown fields are kept and written back.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
