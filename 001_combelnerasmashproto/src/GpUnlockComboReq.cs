/*
 * Field layout as EldaNor reads and writes it: always-present stage_index, character_id.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpUnlockComboReq")]
  public partial class GpUnlockComboReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Asks to unlock a combo by naming a stage index under tag 1 and a character id under tag 2.
    /// Both are required ints, so each is written even when 0. A reader therefore cannot tell an
    /// explicit 0 from a value that was never assigned, so set both before sending.
    /// </summary>
    private int _stage_index;
    [ProtoMember(1, IsRequired = true, Name=@"stage_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage_index
    {
      get { return _stage_index; }
      set { _stage_index = value; }
    }

    private int _character_id;
    [ProtoMember(2, IsRequired = true, Name=@"character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int character_id
    {
      get { return _character_id; }
      set { _character_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
