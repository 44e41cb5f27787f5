/*
 * Field layout as EldaNor reads and writes it: always-present nodeId, data.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"SkillNodeData")]
  public partial class SkillNodeData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both fields are required, so every node is written with nodeId and data, even when either is
    /// 0.
    /// </summary>
    private int _nodeId;
    [ProtoMember(1, IsRequired = true, Name=@"nodeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nodeId
    {
      get { return _nodeId; }
      set { _nodeId = value; }
    }

    private int _data;
    [ProtoMember(2, IsRequired = true, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int data
    {
      get { return _data; }
      set { _data = value; }
    }

    /// <summary>
    /// Keeps unknown field numbers for round-tripping.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
