/*
 * Field layout as EldaNor reads and writes it: always-present openId, character; optional userId (a
 * null backing field means absent; the Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"FriendItem")]
  public partial class FriendItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Not marked required, so protobuf-net writes openId only when it is non-null; with no
    /// fallback in the getter, a message lacking tag 1 leaves openId null rather than an empty
    /// string.
    /// </summary>
    private string _openId;
    [ProtoMember(1, IsRequired = false, Name=@"openId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string openId
    {
      get { return _openId; }
      set { _openId = value; }
    }

    /// <summary>
    /// The nested character message is likewise skipped when null and stays null if tag 2 is
    /// absent.
    /// </summary>
    private CharacterDesc _character;
    [ProtoMember(2, IsRequired = false, Name=@"character", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterDesc character
    {
      get { return _character; }
      set { _character = value; }
    }

    /// <summary>
    /// Null means userId was not sent and the getter reports 0; check userIdSpecified to tell that
    /// from a real 0.
    /// </summary>
    private int? _userId;
    [ProtoMember(3, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userId
    {
      get { return _userId ?? default(int); }
      set { _userId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool userIdSpecified
    {
      get { return _userId != null; }
      // Setting userIdSpecified to true while absent stores 0 and makes it present; setting it
      // false while present clears the value.
      set { if (value == (_userId == null)) _userId = value ? this.userId : (int?)null; }
    }
    private bool ShouldSerializeuserId() { return userIdSpecified; }
    private void ResetuserId() { userIdSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
