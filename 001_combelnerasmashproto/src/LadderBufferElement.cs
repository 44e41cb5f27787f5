/*
 * Field layout as EldaNor reads and writes it: always-present points, level, name, user_name, slot,
 * user_id, statistic, last_game, index, icon, attributes.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LadderBufferElement")]
  public partial class LadderBufferElement : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Describes one ladder entry under tags 1 to 11: points, level, slot, user id, index and icon
    /// as ints, a user name string, a last game value, and nested messages for statistics and
    /// attributes. Every int and the uint are required and therefore always written, zero included.
    /// The string and the nested messages are skipped when null. Keep the tag numbers fixed,
    /// because they, not the property names, are what the wire carries.
    /// </summary>
    private int _points;
    [ProtoMember(1, IsRequired = true, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int points
    {
      get { return _points; }
      set { _points = value; }
    }

    private int _level;
    [ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Despite its name this is an int, written as a varint under tag 3, not a string; the text
    /// name is held in user_name.
    /// </summary>
    private int _name;
    [ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int name
    {
      get { return _name; }
      set { _name = value; }
    }

    private string _user_name;
    [ProtoMember(4, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name; }
      set { _user_name = value; }
    }

    private int _slot;
    [ProtoMember(5, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slot
    {
      get { return _slot; }
      set { _slot = value; }
    }

    private int _user_id;
    [ProtoMember(6, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    private StatisticData _statistic;
    [ProtoMember(7, IsRequired = false, Name=@"statistic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public StatisticData statistic
    {
      get { return _statistic; }
      set { _statistic = value; }
    }

    /// <summary>
    /// This value is unsigned, so TwosComplement here is a plain varint: values up to 2^32-1 fit in
    /// at most five bytes and never read back negative.
    /// </summary>
    private uint _last_game;
    [ProtoMember(8, IsRequired = true, Name=@"last_game", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint last_game
    {
      get { return _last_game; }
      set { _last_game = value; }
    }

    private int _index;
    [ProtoMember(9, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    private int _icon;
    [ProtoMember(10, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }

    /// <summary>
    /// Nested message under tag 11. Nothing is written when it is null, and on read an absent field
    /// leaves it null, so callers must check before use.
    /// </summary>
    private CharacterAttributesData _attributes;
    [ProtoMember(11, IsRequired = false, Name=@"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterAttributesData attributes
    {
      get { return _attributes; }
      set { _attributes = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
