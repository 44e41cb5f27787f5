/*
 * Returns a UserData after a free gift claim, declared as required member 1.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpFreeGiftRsp")]
  public partial class GpFreeGiftRsp : global::ProtoBuf.IExtensible {
    private UserData _userData;
    [ProtoMember(1, IsRequired = true, Name=@"userData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserData userData
    {
      get { return _userData; }
      set { _userData = value; }
    }
    /// <summary>
    /// Keeps undeclared fields for re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
