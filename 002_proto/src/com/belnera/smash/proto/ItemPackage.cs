/*
 * Package of ItemData entries sent as repeated field 1, each entry a nested message. EldaNor
 * writes every entry with its own header and, on read, appends decoded entries to this list.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace com.belnera.smash.proto
{
  [global::ProtoBuf.ProtoContract()]
  [global::System.Serializable]
  public partial class ItemPackage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Readonly and created with the object, so the list is never replaced: reading into a package
    /// that already holds 2 entries and receiving 3 leaves 5.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.belnera.smash.proto.ItemData> _attachments = new global::System.Collections.Generic.List<global::com.belnera.smash.proto.ItemData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"attachments")]
    public global::System.Collections.Generic.List<global::com.belnera.smash.proto.ItemData> attachments {
      get { return _attachments; }
    }

    private global::ProtoBuf.IExtension __pbn__extensionData;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
  }
}
