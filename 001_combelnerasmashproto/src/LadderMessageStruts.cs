/*
 * Field layout as EldaNor reads and writes it: always-present user_id, user_name, slot_index,
 * character_data, icon.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LadderMessageStruts")]
  public partial class LadderMessageStruts : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries one player's ladder entry for the create and update requests: user id, user name,
    /// slot index, character data and icon under tags 1 to 5. The three ints are required and
    /// written even at 0. user_name and character_data are skipped when null, so a reader gets null
    /// back, not an empty string or an empty message.
    /// </summary>
    private int _user_id;
    [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    private string _user_name;
    [ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name; }
      set { _user_name = value; }
    }

    private int _slot_index;
    [ProtoMember(3, IsRequired = true, Name=@"slot_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slot_index
    {
      get { return _slot_index; }
      set { _slot_index = value; }
    }

    /// <summary>
    /// Nested message. A null value writes no tag 4 at all, and reading a message without that tag
    /// leaves this null.
    /// </summary>
    private CharacterData _character_data;
    [ProtoMember(4, IsRequired = false, Name=@"character_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterData character_data
    {
      get { return _character_data; }
      set { _character_data = value; }
    }

    private int _icon;
    [ProtoMember(5, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
