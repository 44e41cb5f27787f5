/*
 * Field layout as EldaNor reads and writes it: always-present loginType, loginName; optional
 * buildName, version, useSerialSuffix (a null backing field means absent; the Specified flag
 * follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LoginReq")]
  public partial class LoginReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Builds a login request: a required login type under tag 1, a login name under tag 2, then an
    /// optional build name, version and serial suffix flag under tags 3 to 5. Each optional member
    /// keeps a nullable backing field. Its Specified property and ShouldSerialize method let
    /// protobuf-net skip it while null, so an unset field never reaches the wire even though its
    /// getter reports an empty string or false.
    /// </summary>
    private LoginType _loginType;
    /// <summary>
    /// The enum is written as the varint of its underlying value, and always, because it is
    /// required. The enum's zero value is therefore sent when nothing was assigned.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"loginType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LoginType loginType
    {
      get { return _loginType; }
      set { _loginType = value; }
    }

    private string _loginName;
    [ProtoMember(2, IsRequired = false, Name=@"loginName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string loginName
    {
      get { return _loginName; }
      set { _loginName = value; }
    }

    private string _buildName;
    [ProtoMember(3, IsRequired = false, Name=@"buildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string buildName
    {
      get { return _buildName ?? ""; }
      set { _buildName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool buildNameSpecified
    {
      get { return _buildName != null; }
      set { if (value == (_buildName == null)) _buildName = value ? this.buildName : null; }
    }
    private bool ShouldSerializebuildName() { return buildNameSpecified; }
    private void ResetbuildName() { buildNameSpecified = false; }

    private string _version;
    [ProtoMember(4, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version
    {
      get { return _version ?? ""; }
      set { _version = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified
    {
      get { return _version != null; }
      set { if (value == (_version == null)) _version = value ? this.version : null; }
    }
    private bool ShouldSerializeversion() { return versionSpecified; }
    private void Resetversion() { versionSpecified = false; }

    private bool? _useSerialSuffix;
    [ProtoMember(5, IsRequired = false, Name=@"useSerialSuffix", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool useSerialSuffix
    {
      // Returns false when unset. Writing false through the setter still marks the flag present,
      // so that false is sent explicitly.
      get { return _useSerialSuffix ?? default(bool); }
      set { _useSerialSuffix = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useSerialSuffixSpecified
    {
      get { return _useSerialSuffix != null; }
      // Setting true on an unset flag stores false, which is then written. Setting false on a set
      // flag clears it. Other calls do nothing.
      set { if (value == (_useSerialSuffix == null)) _useSerialSuffix = value ? this.useSerialSuffix : (bool?)null; }
    }
    private bool ShouldSerializeuseSerialSuffix() { return useSerialSuffixSpecified; }
    private void ResetuseSerialSuffix() { useSerialSuffixSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
