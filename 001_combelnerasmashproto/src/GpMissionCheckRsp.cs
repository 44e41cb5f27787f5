/*
 * Reports the result of a mission check: a required isMissionChanged flag plus repeated lists of
 * deleted and new mission ids, each element sent with its own tag.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpMissionCheckRsp")]
  public partial class GpMissionCheckRsp : global::ProtoBuf.IExtensible {
    private bool _isMissionChanged;
    private readonly System.Collections.Generic.List<int> _deletedMissionIds = new System.Collections.Generic.List<int>();
    private readonly System.Collections.Generic.List<int> _newMissionIds = new System.Collections.Generic.List<int>();
    /// <summary>
    /// Required bool, so false is still written explicitly.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"isMissionChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isMissionChanged
    {
      get { return _isMissionChanged; }
      set { _isMissionChanged = value; }
    }

    /// <summary>
    /// Both lists start empty and are never null, so readers can iterate them without checks
    /// whatever the flag says.
    /// </summary>
    [ProtoMember(2, Name=@"deletedMissionIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> deletedMissionIds {
      get { return _deletedMissionIds; }
    }

    [ProtoMember(3, Name=@"newMissionIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> newMissionIds {
      get { return _newMissionIds; }
    }

    /// <summary>
    /// Preserves unrecognized fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
