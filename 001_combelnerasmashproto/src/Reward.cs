/*
 * Field layout as EldaNor reads and writes it: always-present reason; repeated entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"Reward")]
  public partial class Reward : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Field 1 is required, so the reason is written even when it is the enum's zero value.
    /// </summary>
    private RewardReason _reason;
    [ProtoMember(1, IsRequired = true, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RewardReason reason
    {
      get { return _reason; }
      set { _reason = value; }
    }

    /// <summary>
    /// Each RewardEntry is written as its own length-delimited field-2 item in list order. The list
    /// has no setter and starts empty, so it is never null.
    /// </summary>
    private readonly List<RewardEntry> _entries = new List<RewardEntry>();
    [ProtoMember(2, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RewardEntry> entries
    {
      get { return _entries; }
    }

    /// <summary>
    /// Unknown fields are kept here and re-emitted.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
