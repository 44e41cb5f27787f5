/*
 * Field layout as EldaNor reads and writes it: repeated ladder_buffer_elements.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LadderBufferData")]
  public partial class LadderBufferData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Wraps a list of ladder entries, each a nested LadderBufferElement written under tag 1. The
    /// list is read-only and created with the object, so deserializing appends to it. Deserializing
    /// into an instance that already holds entries keeps the old ones as well.
    /// </summary>
    private readonly List<LadderBufferElement> _ladder_buffer_elements = new List<LadderBufferElement>();
    [ProtoMember(1, Name=@"ladder_buffer_elements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<LadderBufferElement> ladder_buffer_elements
    {
      get { return _ladder_buffer_elements; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
