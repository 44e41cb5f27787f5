/*
 * Field layout as EldaNor reads and writes it: always-present id, slotId.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"SlotInfoData")]
  public partial class SlotInfoData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// id and slotId are both required, so each is written even when 0.
    /// </summary>
    private int _id;
    [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    private int _slotId;
    [ProtoMember(2, IsRequired = true, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }

    /// <summary>
    /// Storage for undeclared fields so they round-trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
