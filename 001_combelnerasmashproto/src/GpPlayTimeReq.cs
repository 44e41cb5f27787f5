/*
 * Field layout as EldaNor reads and writes it: always-present play_time.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpPlayTimeReq")]
  public partial class GpPlayTimeReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Wraps one play time integer under tag 1 for a request. Because it is required, it is written
    /// even when zero, as a varint. A negative value takes ten bytes on the wire, because
    /// TwosComplement does not zigzag-encode.
    /// </summary>
    private int _play_time;
    [ProtoMember(1, IsRequired = true, Name=@"play_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int play_time
    {
      get { return _play_time; }
      set { _play_time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
