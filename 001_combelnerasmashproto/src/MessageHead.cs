/*
 * Field layout as EldaNor reads and writes it: always-present message_id; optional session_id,
 * user_id, error_code, encryption, sid (a null backing field means absent; the Specified flag
 * follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"MessageHead")]
  public partial class MessageHead : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Field 1 is required and always written. The enum goes out as its numeric value in plain
    /// varint form.
    /// </summary>
    private MessageId _message_id;
    [ProtoMember(1, IsRequired = true, Name=@"message_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MessageId message_id
    {
      get { return _message_id; }
      set { _message_id = value; }
    }

    /// <summary>
    /// A null backing field marks session_id as absent. The getter still returns "" so callers
    /// never see null, and session_idSpecified is the only way to tell an absent id from an empty
    /// one.
    /// </summary>
    private string _session_id;
    [ProtoMember(2, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_id
    {
      get { return _session_id ?? ""; }
      set { _session_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_idSpecified
    {
      get { return _session_id != null; }
      // The setter acts only when the requested state differs from the current one. Setting true
      // on an absent field stores the getter's fallback, so session_id becomes present as "".
      // Setting false on a present field nulls it, which leaves it out of the output.
      set { if (value == (_session_id == null)) _session_id = value ? this.session_id : null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset members by name, so renaming them changes
    /// optional-field handling. Here both just delegate to the Specified flag.
    /// </summary>
    private bool ShouldSerializesession_id() { return session_idSpecified; }
    private void Resetsession_id() { session_idSpecified = false; }

    private int? _user_id;
    [ProtoMember(3, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int user_id
    {
      // An absent user_id reads as 0, the same as a present 0.
      get { return _user_id ?? default(int); }
      set { _user_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Example: with user_id absent, user_idSpecified = true stores 0 and marks it present, so a
      // 0 is then written under field 3.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (int?)null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private ErrorCode? _error_code;
    [ProtoMember(4, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ErrorCode error_code
    {
      // An absent error_code reads as ErrorCode.SERVER_ERROR rather than the enum's zero value.
      // Code that inspects error_code without checking error_codeSpecified therefore treats a
      // missing code as that error.
      get { return _error_code ?? ErrorCode.SERVER_ERROR; }
      set { _error_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool error_codeSpecified
    {
      get { return _error_code != null; }
      // Turning the flag on for an absent code stores SERVER_ERROR, the getter's fallback, as the
      // present value.
      set { if (value == (_error_code == null)) _error_code = value ? this.error_code : (ErrorCode?)null; }
    }
    private bool ShouldSerializeerror_code() { return error_codeSpecified; }
    private void Reseterror_code() { error_codeSpecified = false; }

    private int? _encryption;
    [ProtoMember(5, IsRequired = false, Name=@"encryption", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int encryption
    {
      // Absent reads as 0, the same as a present 0; only encryptionSpecified tells the two apart.
      get { return _encryption ?? default(int); }
      set { _encryption = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool encryptionSpecified
    {
      get { return _encryption != null; }
      set { if (value == (_encryption == null)) _encryption = value ? this.encryption : (int?)null; }
    }
    private bool ShouldSerializeencryption() { return encryptionSpecified; }
    private void Resetencryption() { encryptionSpecified = false; }

    private int? _sid;
    [ProtoMember(6, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sid
    {
      // sid follows the same pattern: absent reads as 0, and sidSpecified records whether field 6
      // is present.
      get { return _sid ?? default(int); }
      set { _sid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sidSpecified
    {
      get { return _sid != null; }
      set { if (value == (_sid == null)) _sid = value ? this.sid : (int?)null; }
    }
    private bool ShouldSerializesid() { return sidSpecified; }
    private void Resetsid() { sidSpecified = false; }

    /// <summary>
    /// Keeps unknown header fields so they pass through a read and write unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
