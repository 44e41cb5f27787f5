/*
 * Field layout as EldaNor reads and writes it: always-present gameVersion, protocolVersion;
 * optional downloadUrl, forced, checksum, redirectServer (a null backing field means absent; the
 * Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"VersionRsp")]
  public partial class VersionRsp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// gameVersion has no fallback, so the getter returns null when nothing arrived, and a null
    /// value is left out when written.
    /// </summary>
    private string _gameVersion;
    [ProtoMember(1, IsRequired = false, Name=@"gameVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gameVersion
    {
      get { return _gameVersion; }
      set { _gameVersion = value; }
    }

    /// <summary>
    /// protocolVersion is required, so it is always written, even at 0.
    /// </summary>
    private int _protocolVersion;
    [ProtoMember(2, IsRequired = true, Name=@"protocolVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int protocolVersion
    {
      get { return _protocolVersion; }
      set { _protocolVersion = value; }
    }

    private string _downloadUrl;
    [ProtoMember(3, IsRequired = false, Name=@"downloadUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string downloadUrl
    {
      // An absent downloadUrl reads as "" and cannot be told from an empty one without
      // downloadUrlSpecified.
      get { return _downloadUrl ?? ""; }
      set { _downloadUrl = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool downloadUrlSpecified
    {
      get { return _downloadUrl != null; }
      // The setter changes nothing when the flag already matches. Setting it to true on an absent
      // value stores "", and setting it to false nulls the field.
      set { if (value == (_downloadUrl == null)) _downloadUrl = value ? this.downloadUrl : null; }
    }
    private bool ShouldSerializedownloadUrl() { return downloadUrlSpecified; }
    private void ResetdownloadUrl() { downloadUrlSpecified = false; }

    private int? _forced;
    [ProtoMember(4, IsRequired = false, Name=@"forced", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int forced
    {
      // forced is an int, not a bool. Absent reads as 0, just like a present 0, so forcedSpecified
      // is needed to tell them apart.
      get { return _forced ?? default(int); }
      set { _forced = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool forcedSpecified
    {
      get { return _forced != null; }
      // Example: forcedSpecified = true with forced absent stores 0 and writes field 4 as 0.
      // Setting it to false on a present 1 removes field 4.
      set { if (value == (_forced == null)) _forced = value ? this.forced : (int?)null; }
    }
    private bool ShouldSerializeforced() { return forcedSpecified; }
    private void Resetforced() { forcedSpecified = false; }

    private string _checksum;
    [ProtoMember(5, IsRequired = false, Name=@"checksum", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string checksum
    {
      // checksum follows the same optional-string pattern: "" when absent, with checksumSpecified
      // tracking presence.
      get { return _checksum ?? ""; }
      set { _checksum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool checksumSpecified
    {
      get { return _checksum != null; }
      set { if (value == (_checksum == null)) _checksum = value ? this.checksum : null; }
    }
    private bool ShouldSerializechecksum() { return checksumSpecified; }
    private void Resetchecksum() { checksumSpecified = false; }

    private string _redirectServer;
    [ProtoMember(6, IsRequired = false, Name=@"redirectServer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string redirectServer
    {
      // redirectServer also reads as "" when absent. Check redirectServerSpecified before treating
      // "" as an address.
      get { return _redirectServer ?? ""; }
      set { _redirectServer = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool redirectServerSpecified
    {
      get { return _redirectServer != null; }
      set { if (value == (_redirectServer == null)) _redirectServer = value ? this.redirectServer : null; }
    }
    /// <summary>
    /// protobuf-net calls these by name, so field 6 is written only while redirectServerSpecified
    /// is true.
    /// </summary>
    private bool ShouldSerializeredirectServer() { return redirectServerSpecified; }
    private void ResetredirectServer() { redirectServerSpecified = false; }

    /// <summary>
    /// Fields this class does not declare are kept here and written back.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
