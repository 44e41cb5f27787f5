/*
 * Carries the server's reply to a mission reward claim: the required missionId, repeated resource
 * ints, changed ItemData and MissionData lists, an optional UserData, and optional newMissionId
 * and famePoint values. Optional ints use the int? plus Specified pattern, so 0 from a getter may
 * mean either absent or sent as 0. Lists are created at construction and are never null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpMissionRewardRsp")]
  public partial class GpMissionRewardRsp : global::ProtoBuf.IExtensible {
    private int _missionId;
    private readonly System.Collections.Generic.List<int> _resources = new System.Collections.Generic.List<int>();
    private readonly System.Collections.Generic.List<ItemData> _itemsChanged = new System.Collections.Generic.List<ItemData>();
    private UserData _userData = null;
    private int? _newMissionId;
    private readonly System.Collections.Generic.List<MissionData> _missionDatas = new System.Collections.Generic.List<MissionData>();
    private int? _famePoint;
    [ProtoMember(1, IsRequired = true, Name=@"missionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int missionId
    {
      get { return _missionId; }
      set { _missionId = value; }
    }

    /// <summary>
    /// Unpacked repeated ints, each element written with its own tag; deserialization appends into
    /// this list.
    /// </summary>
    [ProtoMember(2, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> resources {
      get { return _resources; }
    }

    [ProtoMember(3, Name=@"itemsChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ItemData> itemsChanged {
      get { return _itemsChanged; }
    }

    /// <summary>
    /// When null, member 4 is left out and the receiver sees null.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(4, IsRequired = false, Name=@"userData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserData userData
    {
      get { return _userData; }
      set { _userData = value; }
    }

    [ProtoMember(5, IsRequired = false, Name=@"newMissionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int newMissionId
    {
      // Returns 0 when member 5 was absent; newMissionIdSpecified distinguishes that from an id of
      // 0.
      get { return _newMissionId ?? default(int); }
      set { _newMissionId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool newMissionIdSpecified
    {
      get { return _newMissionId != null; }
      // Changes state only on a real flip: true on an absent value stores 0 so it is serialized,
      // and false sets it back to null.
      set { if (value == (_newMissionId == null)) _newMissionId = value ? this.newMissionId : (int?)null; }
    }
    /// <summary>
    /// protobuf-net writes member 5 only when this returns true.
    /// </summary>
    private bool ShouldSerializenewMissionId() { return newMissionIdSpecified; }
    private void ResetnewMissionId() { newMissionIdSpecified = false; }

    [ProtoMember(6, Name=@"missionDatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<MissionData> missionDatas {
      get { return _missionDatas; }
    }

    [ProtoMember(7, IsRequired = false, Name=@"famePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int famePoint
    {
      // Also 0 when absent, as with newMissionId.
      get { return _famePoint ?? default(int); }
      set { _famePoint = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool famePointSpecified
    {
      get { return _famePoint != null; }
      set { if (value == (_famePoint == null)) _famePoint = value ? this.famePoint : (int?)null; }
    }
    private bool ShouldSerializefamePoint() { return famePointSpecified; }
    private void ResetfamePoint() { famePointSpecified = false; }

    /// <summary>
    /// Lazily created store for unrecognized fields, written back when the message is serialized
    /// again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
