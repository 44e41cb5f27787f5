/*
 * Field layout as EldaNor reads and writes it: always-present exp_max.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"CharacterExtInfo")]
  public partial class CharacterExtInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The only member, required, so exp_max is written even when it is 0.
    /// </summary>
    private int _exp_max;
    [ProtoMember(1, IsRequired = true, Name=@"exp_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp_max
    {
      get { return _exp_max; }
      set { _exp_max = value; }
    }

    /// <summary>
    /// Holds any fields beyond tag 1 so that they round-trip unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
