/*
 * Field layout as EldaNor reads and writes it: always-present slot_index, point.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LadderDeleteStruts")]
  public partial class LadderDeleteStruts : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Names one ladder slot to delete, together with a point value, under tags 2 and 3. No member
    /// uses tag 1, so any tag 1 data that arrives is kept only in the extension object. Both ints
    /// are required and written even when 0.
    /// </summary>
    private int _slot_index;
    [ProtoMember(2, IsRequired = true, Name=@"slot_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slot_index
    {
      get { return _slot_index; }
      set { _slot_index = value; }
    }

    private int _point;
    [ProtoMember(3, IsRequired = true, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int point
    {
      get { return _point; }
      set { _point = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
