/*
 * No serializer layout survives for this type: its members are the ones the game reads
 * (PlayerDataMgr), numbered in that order.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"PaymentsData")]
  public partial class PaymentsData : global::ProtoBuf.IExtensible {
    private int _payment_sid;
    [ProtoMember(1, IsRequired = true, Name=@"payment_sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int payment_sid
    {
      get { return _payment_sid; }
      set { _payment_sid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
