/*
 * No serializer layout survives for this type: its members are the ones the game reads
 * (PlayerDataMgr), numbered in that order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"ResourceStatisticData")]
  public partial class ResourceStatisticData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Repeated int field 1 has no IsPacked, so each entry is written under its own field-1 header
    /// in list order. The get-only list is never null, and an empty list writes nothing.
    /// </summary>
    private readonly List<int> _resourcesAll = new List<int>();
    [ProtoMember(1, Name=@"resourcesAll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> resourcesAll
    {
      get { return _resourcesAll; }
    }

    /// <summary>
    /// Required field 2, written even when 0.
    /// </summary>
    private int _missionCompleteNumber;
    [ProtoMember(2, IsRequired = true, Name=@"missionCompleteNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int missionCompleteNumber
    {
      get { return _missionCompleteNumber; }
      set { _missionCompleteNumber = value; }
    }

    /// <summary>
    /// Keeps unknown field numbers so they are written back.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
