/*
 * Field layout as EldaNor reads and writes it: always-present trigger_flags.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpTriggerFlagsReq")]
  public partial class GpTriggerFlagsReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Sends one integer of trigger flags under tag 1 as a plain varint, and it is written even
    /// when zero since it is required. The raw int goes out as is, so setting the sign bit makes
    /// the value negative and costs ten bytes.
    /// </summary>
    private int _trigger_flags;
    [ProtoMember(1, IsRequired = true, Name=@"trigger_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int trigger_flags
    {
      get { return _trigger_flags; }
      set { _trigger_flags = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
