/*
 * Item record pairing tid at field 1 with stack at field 2. EldaNor reads and writes it on its own
 * and as each entry of ItemPackage.attachments.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.belnera.smash.proto
{
  [global::ProtoBuf.ProtoContract()]
  [global::System.Serializable]
  public partial class ItemData : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Both fields are required, so EldaNor writes them even when 0; a field missing on read
        /// leaves the property at its current value, 0 on a new object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tid")]
        public int tid { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"stack")]
        public int stack { get; set; }

    private global::ProtoBuf.IExtension __pbn__extensionData;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
  }
}
