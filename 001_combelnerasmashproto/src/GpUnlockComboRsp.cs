/*
 * Field layout as EldaNor reads and writes it: repeated resources.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpUnlockComboRsp")]
  public partial class GpUnlockComboRsp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Returns a list of resource integers under tag 1. The list is not packed, so each element
    /// goes out with its own tag and varint. Order is kept, duplicates are allowed, and an empty
    /// list writes nothing.
    /// </summary>
    private readonly List<int> _resources = new List<int>();
    [ProtoMember(1, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> resources
    {
      get { return _resources; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
