/*
 * Field layout as EldaNor reads and writes it: always-present fighting, userId, characterId,
 * selfCharacterId; optional fightStartTime, fightReviveCount (a null backing field means absent;
 * the Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"FightData")]
  public partial class FightData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A required bool, so false is still written as an explicit 0 varint instead of being omitted.
    /// </summary>
    private bool _fighting;
    [ProtoMember(1, IsRequired = true, Name=@"fighting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool fighting
    {
      get { return _fighting; }
      set { _fighting = value; }
    }

    /// <summary>
    /// Required at tag 2, written even when 0.
    /// </summary>
    private int _userId;
    [ProtoMember(2, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    /// <summary>
    /// Required at tag 3.
    /// </summary>
    private int _characterId;
    [ProtoMember(3, IsRequired = true, Name=@"characterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int characterId
    {
      get { return _characterId; }
      set { _characterId = value; }
    }

    /// <summary>
    /// Required at tag 4, serialized independently of characterId.
    /// </summary>
    private int _selfCharacterId;
    [ProtoMember(4, IsRequired = true, Name=@"selfCharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int selfCharacterId
    {
      get { return _selfCharacterId; }
      set { _selfCharacterId = value; }
    }

    /// <summary>
    /// Optional at tag 5. When absent the getter returns 0, so a start time of 0 and "not sent"
    /// look the same without fightStartTimeSpecified.
    /// </summary>
    private int? _fightStartTime;
    [ProtoMember(5, IsRequired = false, Name=@"fightStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fightStartTime
    {
      get { return _fightStartTime ?? default(int); }
      set { _fightStartTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fightStartTimeSpecified
    {
      get { return _fightStartTime != null; }
      // Example: with _fightStartTime null, fightStartTimeSpecified = true stores 0; setting the
      // flag true again keeps the stored value, and false clears it.
      set { if (value == (_fightStartTime == null)) _fightStartTime = value ? this.fightStartTime : (int?)null; }
    }
    /// <summary>
    /// protobuf-net discovers ShouldSerializefightStartTime and ResetfightStartTime by name, so the
    /// field is written only while a value is held.
    /// </summary>
    private bool ShouldSerializefightStartTime() { return fightStartTimeSpecified; }
    private void ResetfightStartTime() { fightStartTimeSpecified = false; }

    /// <summary>
    /// Optional at tag 6, with the same null-means-absent rule and a fallback of 0.
    /// </summary>
    private int? _fightReviveCount;
    [ProtoMember(6, IsRequired = false, Name=@"fightReviveCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fightReviveCount
    {
      get { return _fightReviveCount ?? default(int); }
      set { _fightReviveCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fightReviveCountSpecified
    {
      get { return _fightReviveCount != null; }
      // Like the other Specified setters, this records 0 when switched on for an absent value and
      // drops a held value when switched off.
      set { if (value == (_fightReviveCount == null)) _fightReviveCount = value ? this.fightReviveCount : (int?)null; }
    }
    private bool ShouldSerializefightReviveCount() { return fightReviveCountSpecified; }
    private void ResetfightReviveCount() { fightReviveCountSpecified = false; }

    /// <summary>
    /// Stores fields with tags beyond 6 so they survive re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
