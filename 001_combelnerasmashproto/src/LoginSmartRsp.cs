/*
 * Carries the server's answer to a sign-in: the required login type, session ID and user number,
 * then an optional encryption method and key, login ID and user name. Optional values follow the
 * request's pattern: a null backing field means absent, the Specified property exposes that state,
 * and ShouldSerialize and Reset let protobuf-net leave absent members out. Getters return 0 or ""
 * for absent numbers and strings. encryptionKey returns its array as stored, so it may be null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LoginSmartRsp")]
  public class LoginSmartRsp : IExtensible {
    private LoginType _loginType;
    [ProtoMember(1, IsRequired = true, Name = @"loginType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LoginType loginType {
      get { return _loginType; }
      set { _loginType = value; }
    }


    private string _sessionId;
    [ProtoMember(2, IsRequired=true, Name=@"sessionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sessionId {
      get { return _sessionId; }
      set { _sessionId = value; }
    }


    /// <summary>
    /// A required int sent as a varint, so a userId of 0 is still written. Under TwosComplement a
    /// negative value takes ten bytes.
    /// </summary>
    private int _userId;
    [ProtoMember(3, IsRequired=true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userId {
      get { return _userId; }
      set { _userId = value; }
    }


    /// <summary>
    /// Absent and 0 both read back as 0 from encryptionMethod, so a caller that must tell them
    /// apart checks encryptionMethodSpecified.
    /// </summary>
    private int? _encryptionMethod;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"encryptionMethod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int encryptionMethod {
      get { return _encryptionMethod ?? default(int); }
      set { _encryptionMethod = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool encryptionMethodSpecified {
      get { return _encryptionMethod != null; }
      set { if (value == (_encryptionMethod == null)) _encryptionMethod = value ? this.encryptionMethod : (int?)null; }
    }
    private bool ShouldSerializeencryptionMethod() { return encryptionMethodSpecified; }
    private void ResetencryptionMethod() { encryptionMethodSpecified = false; }


    /// <summary>
    /// A reference type, so it needs no nullable wrapper. A null array is absent, and any non-null
    /// array, even an empty one, is written.
    /// </summary>
    private byte[] _encryptionKey;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"encryptionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] encryptionKey {
      get { return _encryptionKey; }
      set { _encryptionKey = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool encryptionKeySpecified {
      get { return _encryptionKey != null; }
      set { if (value == (_encryptionKey == null)) _encryptionKey = value ? this.encryptionKey : null; }
    }
    private bool ShouldSerializeencryptionKey() { return encryptionKeySpecified; }
    private void ResetencryptionKey() { encryptionKeySpecified = false; }


    private string _loginID;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"loginID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string loginID {
      get { return _loginID ?? ""; }
      set { _loginID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loginIDSpecified {
      get { return _loginID != null; }
      set { if (value == (_loginID == null)) _loginID = value ? this.loginID : null; }
    }
    private bool ShouldSerializeloginID() { return loginIDSpecified; }
    private void ResetloginID() { loginIDSpecified = false; }


    /// <summary>
    /// Tag 10 follows tag 6 directly, and the gap costs nothing on the wire. A value that arrives
    /// under an undeclared tag goes to the extension object instead of a property.
    /// </summary>
    private string _userName;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userName {
      get { return _userName ?? ""; }
      set { _userName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool userNameSpecified {
      get { return _userName != null; }
      set { if (value == (_userName == null)) _userName = value ? this.userName : null; }
    }
    private bool ShouldSerializeuserName() { return userNameSpecified; }
    private void ResetuserName() { userNameSpecified = false; }

    /// <summary>
    /// Stores unknown wire fields for this message and is created on first request when
    /// createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
