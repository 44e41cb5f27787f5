/*
 * Ladder block element with three required ints, offset, buffer_count and element_count, at fields
 * 1 to 3. EldaNor writes all three on every call, zeros included.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.belnera.smash.proto
{
  [global::ProtoBuf.ProtoContract()]
  [global::System.Serializable]
  public partial class LadderBlockElement : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Each is encoded as an int32 varint, so a value from 0 to 127 takes one byte and a
        /// negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"offset")]
        public int offset { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buffer_count")]
        public int buffer_count { get; set; }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"element_count")]
        public int element_count { get; set; }

    private global::ProtoBuf.IExtension __pbn__extensionData;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
  }
}
