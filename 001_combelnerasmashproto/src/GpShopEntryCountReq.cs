/*
 * Field layout as EldaNor reads and writes it: always-present entry_count.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpShopEntryCountReq")]
  public partial class GpShopEntryCountReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Sends a single shop entry count under tag 1. The field is marked required, so a count of 0
    /// is still written rather than skipped, and the receiver always sees the tag.
    /// </summary>
    private int _entry_count;
    [ProtoMember(1, IsRequired = true, Name=@"entry_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int entry_count
    {
      get { return _entry_count; }
      set { _entry_count = value; }
    }

    /// <summary>
    /// Holds fields with tags this class does not declare, so they survive a read-then-write round
    /// trip. It is created only when protobuf-net asks with createIfMissing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
