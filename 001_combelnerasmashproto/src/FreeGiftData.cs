/*
 * Field layout as EldaNor reads and writes it: always-present payTotal, freeGiftGetPay.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"FreeGiftData")]
  public partial class FreeGiftData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both tags are required, so payTotal and freeGiftGetPay are written even at 0; this class
    /// enforces no relation between the two, and a negative value would take ten bytes on the wire.
    /// </summary>
    private int _payTotal;
    [ProtoMember(1, IsRequired = true, Name=@"payTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int payTotal
    {
      get { return _payTotal; }
      set { _payTotal = value; }
    }

    private int _freeGiftGetPay;
    [ProtoMember(2, IsRequired = true, Name=@"freeGiftGetPay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int freeGiftGetPay
    {
      get { return _freeGiftGetPay; }
      set { _freeGiftGetPay = value; }
    }

    /// <summary>
    /// Keeps unknown-tag fields read from the wire so they survive a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
