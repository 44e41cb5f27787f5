/*
 * Field layout as EldaNor reads and writes it: always-present skillPoint; repeated nodeDatas.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"SkillTreeData")]
  public partial class SkillTreeData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Field 1 holds the nodes as length-delimited SkillNodeData items. The get-only list starts
    /// empty, and decoded nodes are appended to it.
    /// </summary>
    private readonly List<SkillNodeData> _nodeDatas = new List<SkillNodeData>();
    [ProtoMember(1, Name=@"nodeDatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SkillNodeData> nodeDatas
    {
      get { return _nodeDatas; }
    }

    /// <summary>
    /// skillPoint is required, so it is written even at 0. As field 2, it follows the node list on
    /// the wire.
    /// </summary>
    private int _skillPoint;
    [ProtoMember(2, IsRequired = true, Name=@"skillPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillPoint
    {
      get { return _skillPoint; }
      set { _skillPoint = value; }
    }

    /// <summary>
    /// Unknown fields are kept and re-emitted.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
