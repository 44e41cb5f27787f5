/*
 * Field layout as EldaNor reads and writes it: always-present ladder_msg.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LbCreateReq")]
  public partial class LbCreateReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Wraps one LadderMessageStruts under tag 1 to create a ladder entry. The member is not
    /// required, so a null ladder_msg sends the request with no body fields at all; set it before
    /// sending.
    /// </summary>
    private LadderMessageStruts _ladder_msg;
    [ProtoMember(1, IsRequired = false, Name=@"ladder_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LadderMessageStruts ladder_msg
    {
      get { return _ladder_msg; }
      set { _ladder_msg = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
