/*
 * Defines the sign-in request that the client serializes with protobuf-net: a required login type
 * and login ID, plus an optional build name, version, recent login ID, login name and
 * force-platform flag. Each optional member keeps a nullable backing field, and null in that field
 * means the member is absent. Its Specified property reports and toggles that state, and the
 * ShouldSerialize and Reset methods let protobuf-net skip or clear the member. Getters never
 * return null, so a caller reading an absent string gets "" and must check the Specified flag to
 * tell absent from empty.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LoginSmartReq")]
  public class LoginSmartReq : IExtensible {
    /// <summary>
    /// Field numbers, not property names, identify each member on the wire, so renumbering breaks
    /// agreement with the server and renaming does not. TwosComplement sends the enum value as a
    /// plain varint.
    /// </summary>
    private LoginType _loginType;
    [ProtoMember(1, IsRequired = true, Name = @"loginType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LoginType loginType {
      get { return _loginType; }
      set { _loginType = value; }
    }


    /// <summary>
    /// Required, so protobuf-net writes it every time. Unlike the optional strings below, its
    /// getter returns null unchanged.
    /// </summary>
    private string _loginID;
    [ProtoMember(2, IsRequired=true, Name=@"loginID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string loginID {
      get { return _loginID; }
      set { _loginID = value; }
    }


    /// <summary>
    /// Null is the only marker of absence. Assigning null through the setter un-specifies the
    /// field, while assigning "" marks it present and sends an empty string.
    /// </summary>
    private string _buildName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string buildName {
      get { return _buildName ?? ""; }
      set { _buildName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool buildNameSpecified {
      get { return _buildName != null; }
      // Acts only when the requested state differs from the current one. True on an absent field
      // stores "", which is what the getter returns, and false on a present field stores null. A
      // redundant assignment leaves the value untouched.
      set { if (value == (_buildName == null)) _buildName = value ? this.buildName : null; }
    }
    /// <summary>
    /// protobuf-net finds these methods by naming convention. ShouldSerialize leaves field 3 out of
    /// the output while it is null, and Reset makes it absent again.
    /// </summary>
    private bool ShouldSerializebuildName() { return buildNameSpecified; }
    private void ResetbuildName() { buildNameSpecified = false; }


    private string _version;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version {
      get { return _version ?? ""; }
      set { _version = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified {
      get { return _version != null; }
      set { if (value == (_version == null)) _version = value ? this.version : null; }
    }
    private bool ShouldSerializeversion() { return versionSpecified; }
    private void Resetversion() { versionSpecified = false; }


    private string _recentLoginID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"recentLoginID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string recentLoginID {
      get { return _recentLoginID ?? ""; }
      set { _recentLoginID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool recentLoginIDSpecified {
      get { return _recentLoginID != null; }
      set { if (value == (_recentLoginID == null)) _recentLoginID = value ? this.recentLoginID : null; }
    }
    private bool ShouldSerializerecentLoginID() { return recentLoginIDSpecified; }
    private void ResetrecentLoginID() { recentLoginIDSpecified = false; }


    private string _loginName;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"loginName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string loginName {
      get { return _loginName ?? ""; }
      set { _loginName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loginNameSpecified {
      get { return _loginName != null; }
      set { if (value == (_loginName == null)) _loginName = value ? this.loginName : null; }
    }
    private bool ShouldSerializeloginName() { return loginNameSpecified; }
    private void ResetloginName() { loginNameSpecified = false; }


    /// <summary>
    /// Nullable so that an explicit false can be sent. Because the getter falls back to false,
    /// reading forceLoginPlatform alone cannot tell false from absent.
    /// </summary>
    private bool? _forceLoginPlatform;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"forceLoginPlatform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool forceLoginPlatform {
      get { return _forceLoginPlatform ?? default(bool); }
      set { _forceLoginPlatform = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool forceLoginPlatformSpecified {
      get { return _forceLoginPlatform != null; }
      set { if (value == (_forceLoginPlatform == null)) _forceLoginPlatform = value ? this.forceLoginPlatform : (bool?)null; }
    }
    private bool ShouldSerializeforceLoginPlatform() { return forceLoginPlatformSpecified; }
    private void ResetforceLoginPlatform() { forceLoginPlatformSpecified = false; }

    /// <summary>
    /// Holds fields from the wire that this contract does not declare, so they survive a read and
    /// rewrite. Extensible.GetExtensionObject creates it only when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
