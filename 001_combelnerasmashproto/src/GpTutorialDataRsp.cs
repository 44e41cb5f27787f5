/*
 * Field layout as EldaNor reads and writes it: always-present tutorialData, tutorialDesc; repeated
 * sponsor_prizes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpTutorialDataRsp")]
  public partial class GpTutorialDataRsp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Returns tutorial content: character data under tag 1, a list of sponsor prize entries under
    /// tag 2 and a character description under tag 3. The tag numbers, not the order of
    /// declaration, decide wire order, so moving members around is harmless but renumbering breaks
    /// readers of existing data. Null nested messages are left out on write.
    /// </summary>
    private CharacterData _tutorialData;
    [ProtoMember(1, IsRequired = false, Name=@"tutorialData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterData tutorialData
    {
      get { return _tutorialData; }
      set { _tutorialData = value; }
    }

    /// <summary>
    /// This list has only a getter, so reads append to it and it is never null.
    /// </summary>
    private readonly List<RewardEntry> _sponsor_prizes = new List<RewardEntry>();
    [ProtoMember(2, Name=@"sponsor_prizes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RewardEntry> sponsor_prizes
    {
      get { return _sponsor_prizes; }
    }

    private CharacterDesc _tutorialDesc;
    [ProtoMember(3, IsRequired = false, Name=@"tutorialDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterDesc tutorialDesc
    {
      get { return _tutorialDesc; }
      set { _tutorialDesc = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
