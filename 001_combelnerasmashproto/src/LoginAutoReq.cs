/*
 * Field layout as EldaNor reads and writes it: always-present serial_number; optional buildName,
 * version (a null backing field means absent; the Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LoginAutoReq")]
  public partial class LoginAutoReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Requests an automatic login by serial number under tag 2, with optional build name and
    /// version strings under tags 3 and 4; no member uses tag 1. serial_number is written whenever
    /// it is not null. The other two each pair a nullable backing field with a Specified property
    /// and a ShouldSerialize method, which protobuf-net consults so that an unset string is omitted
    /// instead of sent as empty.
    /// </summary>
    private string _serial_number;
    [ProtoMember(2, IsRequired = false, Name=@"serial_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string serial_number
    {
      get { return _serial_number; }
      set { _serial_number = value; }
    }

    private string _buildName;
    [ProtoMember(3, IsRequired = false, Name=@"buildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string buildName
    {
      // Returns an empty string when unset, so read buildNameSpecified to tell an absent value
      // from an explicit empty one.
      get { return _buildName ?? ""; }
      set { _buildName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool buildNameSpecified
    {
      get { return _buildName != null; }
      // Acts only when the requested state differs from the current one. Setting true on a null
      // field stores the getter's empty string, so an empty string is then written. Setting false
      // on a set field nulls it. Any other call changes nothing.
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

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
