/*
 * Field layout as EldaNor reads and writes it: always-present user_id, user_name; repeated
 * characters_point.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LbUpdateUserNameReq")]
  public partial class LbUpdateUserNameReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries a user id under tag 1, a user name under tag 2 and a list of ints named
    /// characters_point under tag 3. A null user_name is not written. characters_point is unpacked,
    /// so each int carries its own tag, and its order is kept as given.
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

    /// <summary>
    /// This list has only a getter, so fill it with Add or AddRange. Reading appends to it, so a
    /// message without tag 3 leaves it empty, not null.
    /// </summary>
    private readonly List<int> _characters_point = new List<int>();
    [ProtoMember(3, Name=@"characters_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> characters_point
    {
      get { return _characters_point; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
