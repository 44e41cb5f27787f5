/*
 * Field layout as EldaNor reads and writes it: always-present data.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"EncryptedData")]
  public partial class EncryptedData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The setter stores the array reference as given. With IsRequired false it is written as a
    /// length-prefixed field only when non-null, and a reader with no tag 1 leaves data null.
    /// </summary>
    private byte[] _data;
    [ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] data
    {
      get { return _data; }
      set { _data = value; }
    }

    /// <summary>
    /// Keeps undeclared fields for round trips.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
