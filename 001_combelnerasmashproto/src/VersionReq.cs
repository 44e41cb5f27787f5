/*
 * Field layout as EldaNor reads and writes it: always-present gameVersion, protocolVersion;
 * optional buildName (a null backing field means absent; the Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"VersionReq")]
  public partial class VersionReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// gameVersion has no Specified flag or fallback, and its member is marked IsRequired false.
    /// The getter can therefore return null, and a null value is left out when written.
    /// </summary>
    private string _gameVersion;
    [ProtoMember(1, IsRequired = false, Name=@"gameVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gameVersion
    {
      get { return _gameVersion; }
      set { _gameVersion = value; }
    }

    /// <summary>
    /// protocolVersion is required and written even when 0.
    /// </summary>
    private int _protocolVersion;
    [ProtoMember(2, IsRequired = true, Name=@"protocolVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int protocolVersion
    {
      get { return _protocolVersion; }
      set { _protocolVersion = value; }
    }

    private string _buildName;
    [ProtoMember(3, IsRequired = false, Name=@"buildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string buildName
    {
      // An absent buildName reads as "", so only buildNameSpecified distinguishes absent from
      // empty.
      get { return _buildName ?? ""; }
      set { _buildName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool buildNameSpecified
    {
      get { return _buildName != null; }
      // Example: setting the flag to true on an absent buildName stores "" and makes field 3
      // present. Setting it to false nulls the field and drops it from the output.
      set { if (value == (_buildName == null)) _buildName = value ? this.buildName : null; }
    }
    private bool ShouldSerializebuildName() { return buildNameSpecified; }
    private void ResetbuildName() { buildNameSpecified = false; }

    /// <summary>
    /// Keeps unknown fields so they are written back.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
