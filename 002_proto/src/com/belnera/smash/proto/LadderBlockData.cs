/*
 * Ladder block holding a repeated list of LadderBlockElement messages at field 1. EldaNor writes
 * each element as its own length-prefixed entry and reads consecutive entries in one pass.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace com.belnera.smash.proto
{
  [global::ProtoBuf.ProtoContract()]
  [global::System.Serializable]
  public partial class LadderBlockData : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Readonly and created with the object. Reading into a block that already holds elements
        /// keeps them and adds the new ones after them, and an empty list writes no field 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::com.belnera.smash.proto.LadderBlockElement> _ladder_block_elements = new global::System.Collections.Generic.List<global::com.belnera.smash.proto.LadderBlockElement>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ladder_block_elements")]
        public global::System.Collections.Generic.List<global::com.belnera.smash.proto.LadderBlockElement> ladder_block_elements {
            get { return _ladder_block_elements; }
        }

    private global::ProtoBuf.IExtension __pbn__extensionData;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
  }
}
