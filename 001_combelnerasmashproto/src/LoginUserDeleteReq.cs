/*
 * Field layout as EldaNor reads and writes it: always-present userId, userName, famePoint,
 * loginType, loginName; optional useSerialSuffix (a null backing field means absent; the Specified
 * flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LoginUserDeleteReq")]
  public partial class LoginUserDeleteReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries a user id, user name, fame point, login type and login name under tags 1 to 5, and
    /// an optional serial suffix flag under tag 6. The three required members, userId, famePoint
    /// and loginType, are written even when zero, and the two strings only when not null.
    /// useSerialSuffix is written only once a value or its Specified flag has been set.
    /// </summary>
    private int _userId;
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    private string _userName;
    [ProtoMember(2, IsRequired = false, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userName
    {
      get { return _userName; }
      set { _userName = value; }
    }

    private int _famePoint;
    [ProtoMember(3, IsRequired = true, Name=@"famePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int famePoint
    {
      get { return _famePoint; }
      set { _famePoint = value; }
    }

    private LoginType _loginType;
    /// <summary>
    /// Uses the same enum and varint encoding as LoginReq, but at tag 4 here. The two messages
    /// number their shared fields differently, so copy between them by property, not by tag.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"loginType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LoginType loginType
    {
      get { return _loginType; }
      set { _loginType = value; }
    }

    private string _loginName;
    [ProtoMember(5, IsRequired = false, Name=@"loginName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string loginName
    {
      get { return _loginName; }
      set { _loginName = value; }
    }

    private bool? _useSerialSuffix;
    [ProtoMember(6, IsRequired = false, Name=@"useSerialSuffix", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool useSerialSuffix
    {
      get { return _useSerialSuffix ?? default(bool); }
      set { _useSerialSuffix = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useSerialSuffixSpecified
    {
      get { return _useSerialSuffix != null; }
      // Only a change of state has an effect: setting true on null stores false through the
      // getter, and setting false on a value clears it.
      set { if (value == (_useSerialSuffix == null)) _useSerialSuffix = value ? this.useSerialSuffix : (bool?)null; }
    }
    private bool ShouldSerializeuseSerialSuffix() { return useSerialSuffixSpecified; }
    private void ResetuseSerialSuffix() { useSerialSuffixSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
