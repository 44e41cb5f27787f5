/*
 * Field layout as EldaNor reads and writes it: always-present session_id, user_id; optional
 * encryptionMethod, encryptionKey (a null backing field means absent; the Specified flag follows
 * the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LoginAutoRsp")]
  public partial class LoginAutoRsp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Answers an automatic login with a session id string under tag 1 and a required user id under
    /// tag 2, plus an optional encryption method and encryption key under tags 3 and 4. The
    /// optional pair uses nullable or reference backing fields. Through the Specified properties
    /// and ShouldSerialize methods, protobuf-net writes them only when they are set.
    /// </summary>
    private string _session_id;
    [ProtoMember(1, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_id
    {
      get { return _session_id; }
      set { _session_id = value; }
    }

    private int _user_id;
    [ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    private int? _encryptionMethod;
    [ProtoMember(3, IsRequired = false, Name=@"encryptionMethod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int encryptionMethod
    {
      // Reads 0 when absent, so 0 can mean either unset or an explicit 0; check
      // encryptionMethodSpecified to tell them apart. Setting any value, 0 included, marks it
      // present.
      get { return _encryptionMethod ?? default(int); }
      set { _encryptionMethod = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool encryptionMethodSpecified
    {
      get { return _encryptionMethod != null; }
      // Setting true on an absent value stores 0 through the getter, so a 0 is then written.
      // Setting false drops it back to null.
      set { if (value == (_encryptionMethod == null)) _encryptionMethod = value ? this.encryptionMethod : (int?)null; }
    }
    private bool ShouldSerializeencryptionMethod() { return encryptionMethodSpecified; }
    private void ResetencryptionMethod() { encryptionMethodSpecified = false; }

    private byte[] _encryptionKey;
    [ProtoMember(4, IsRequired = false, Name=@"encryptionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] encryptionKey
    {
      // Unlike the string fields, this getter returns null, not an empty array, when no key was
      // received.
      get { return _encryptionKey; }
      set { _encryptionKey = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool encryptionKeySpecified
    {
      get { return _encryptionKey != null; }
      set { if (value == (_encryptionKey == null)) _encryptionKey = value ? this.encryptionKey : null; }
    }
    private bool ShouldSerializeencryptionKey() { return encryptionKeySpecified; }
    private void ResetencryptionKey() { encryptionKeySpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
