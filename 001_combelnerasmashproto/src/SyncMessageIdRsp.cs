/*
 * Field layout as EldaNor reads and writes it: always-present msgId.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"SyncMessageIdRsp")]
  public partial class SyncMessageIdRsp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The only declared field. It is required, so a 0 is still written.
    /// </summary>
    private int _msgId;
    [ProtoMember(1, IsRequired = true, Name=@"msgId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int msgId
    {
      get { return _msgId; }
      set { _msgId = value; }
    }

    /// <summary>
    /// Keeps unknown fields so they pass through.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
