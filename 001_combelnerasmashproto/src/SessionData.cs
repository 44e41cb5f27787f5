/*
 * Field layout as EldaNor reads and writes it: always-present sessionId, userId, lastUpdateTime;
 * optional encryptionKey, msgSid, activeCountIncTime (a null backing field means absent; the
 * Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"SessionData")]
  public partial class SessionData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// sessionId is a 64-bit value written as a plain varint under field 1, always present even
    /// when 0.
    /// </summary>
    private long _sessionId;
    [ProtoMember(1, IsRequired = true, Name=@"sessionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long sessionId
    {
      get { return _sessionId; }
      set { _sessionId = value; }
    }

    /// <summary>
    /// userId is required and written even when 0.
    /// </summary>
    private int _userId;
    [ProtoMember(2, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    /// <summary>
    /// lastUpdateTime is a 32-bit int. It is required, so it is written even when 0.
    /// </summary>
    private int _lastUpdateTime;
    [ProtoMember(3, IsRequired = true, Name=@"lastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastUpdateTime
    {
      get { return _lastUpdateTime; }
      set { _lastUpdateTime = value; }
    }

    /// <summary>
    /// Unlike the optional ints below, the getter returns the raw array, so an absent key reads as
    /// null rather than as an empty array.
    /// </summary>
    private byte[] _encryptionKey;
    [ProtoMember(4, IsRequired = false, Name=@"encryptionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] encryptionKey
    {
      get { return _encryptionKey; }
      set { _encryptionKey = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool encryptionKeySpecified
    {
      get { return _encryptionKey != null; }
      // Because the getter has no fallback, setting encryptionKeySpecified to true while the key
      // is null stores null again, and the flag stays false. The key becomes present only when an
      // array is assigned.
      set { if (value == (_encryptionKey == null)) _encryptionKey = value ? this.encryptionKey : null; }
    }
    private bool ShouldSerializeencryptionKey() { return encryptionKeySpecified; }
    private void ResetencryptionKey() { encryptionKeySpecified = false; }

    /// <summary>
    /// msgSid is optional: absent reads as 0, the same as a present 0, and msgSidSpecified tells
    /// them apart.
    /// </summary>
    private int? _msgSid;
    [ProtoMember(5, IsRequired = false, Name=@"msgSid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int msgSid
    {
      get { return _msgSid ?? default(int); }
      set { _msgSid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool msgSidSpecified
    {
      get { return _msgSid != null; }
      set { if (value == (_msgSid == null)) _msgSid = value ? this.msgSid : (int?)null; }
    }
    private bool ShouldSerializemsgSid() { return msgSidSpecified; }
    private void ResetmsgSid() { msgSidSpecified = false; }

    /// <summary>
    /// A nullable 64-bit value; when absent the getter returns 0L.
    /// </summary>
    private long? _activeCountIncTime;
    [ProtoMember(6, IsRequired = false, Name=@"activeCountIncTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long activeCountIncTime
    {
      get { return _activeCountIncTime ?? default(long); }
      set { _activeCountIncTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool activeCountIncTimeSpecified
    {
      get { return _activeCountIncTime != null; }
      // Example: with the value absent, setting the flag to true stores 0L and makes field 6
      // present. Setting it to false on a present value clears it to null.
      set { if (value == (_activeCountIncTime == null)) _activeCountIncTime = value ? this.activeCountIncTime : (long?)null; }
    }
    private bool ShouldSerializeactiveCountIncTime() { return activeCountIncTimeSpecified; }
    private void ResetactiveCountIncTime() { activeCountIncTimeSpecified = false; }

    /// <summary>
    /// Unknown fields survive a read and are written back from here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
