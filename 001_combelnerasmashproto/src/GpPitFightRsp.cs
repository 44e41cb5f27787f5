/*
 * Field layout as EldaNor reads and writes it: always-present pit_fight_character_data,
 * pit_fight_character_desc; repeated sponsor_prizes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpPitFightRsp")]
  public partial class GpPitFightRsp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries a pit fight response: one character's data and description as nested messages under
    /// tags 1 and 2, plus a list of sponsor prize entries under tag 3. protobuf-net fills these
    /// properties on read and reads them on write. Neither nested message is marked required, so a
    /// null one is simply left off the wire.
    /// </summary>
    private CharacterData _pit_fight_character_data;
    [ProtoMember(1, IsRequired = false, Name=@"pit_fight_character_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterData pit_fight_character_data
    {
      get { return _pit_fight_character_data; }
      set { _pit_fight_character_data = value; }
    }

    private CharacterDesc _pit_fight_character_desc;
    [ProtoMember(2, IsRequired = false, Name=@"pit_fight_character_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterDesc pit_fight_character_desc
    {
      get { return _pit_fight_character_desc; }
      set { _pit_fight_character_desc = value; }
    }

    /// <summary>
    /// The list is created with the object and has no setter, so reading appends each incoming tag
    /// 3 entry to it. An empty list writes nothing, and a missing field leaves the list empty
    /// rather than null.
    /// </summary>
    private readonly List<RewardEntry> _sponsor_prizes = new List<RewardEntry>();
    [ProtoMember(3, Name=@"sponsor_prizes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RewardEntry> sponsor_prizes
    {
      get { return _sponsor_prizes; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
