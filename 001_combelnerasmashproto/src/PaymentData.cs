/*
 * Field layout as EldaNor reads and writes it: always-present id, state, tid.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"PaymentData")]
  public partial class PaymentData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Fields 1 to 3 are all required, so each save writes them even at their zero values.
    /// </summary>
    private int _id;
    [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// The enum is encoded as a varint of its numeric value, so the member values decide what goes
    /// on the wire.
    /// </summary>
    private PaymentState _state;
    [ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PaymentState state
    {
      get { return _state; }
      set { _state = value; }
    }

    /// <summary>
    /// tid is field 3, written even when it is 0.
    /// </summary>
    private int _tid;
    [ProtoMember(3, IsRequired = true, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tid
    {
      get { return _tid; }
      set { _tid = value; }
    }

    /// <summary>
    /// Storage for fields this class does not declare, kept so they round-trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
