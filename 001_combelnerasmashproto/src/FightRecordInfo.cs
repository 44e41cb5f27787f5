/*
 * Field layout as EldaNor reads and writes it: always-present defend; repeated combos, specials.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"FightRecordInfo")]
  public partial class FightRecordInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Readonly with no setter, so protobuf-net fills this same list while reading: each tag-1
    /// entry appends one FightRecordCombo, and merging into an existing object adds to the entries
    /// already present.
    /// </summary>
    private readonly List<FightRecordCombo> _combos = new List<FightRecordCombo>();
    [ProtoMember(1, Name=@"combos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<FightRecordCombo> combos
    {
      get { return _combos; }
    }

    /// <summary>
    /// An empty specials list writes nothing on tag 2, so a reader cannot tell an empty list from
    /// one that was never sent.
    /// </summary>
    private readonly List<FightRecordSpecial> _specials = new List<FightRecordSpecial>();
    [ProtoMember(2, Name=@"specials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<FightRecordSpecial> specials
    {
      get { return _specials; }
    }

    /// <summary>
    /// Not marked required: a null defend is skipped on write and stays null when tag 3 is missing,
    /// so check for null before reading its counts.
    /// </summary>
    private FightRecordDefend _defend;
    [ProtoMember(3, IsRequired = false, Name=@"defend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public FightRecordDefend defend
    {
      get { return _defend; }
      set { _defend = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
