/*
 * Describes the server's reply to a platform binding. It echoes the login type and snId and
 * returns the user number and session ID, all four required. Optional members follow: an
 * encryption method and key, and login statistics made up of continuous, cumulative and social
 * login counts and a first-login-today flag. Each optional member uses a nullable or reference
 * backing field to mark presence, shown through a Specified property that protobuf-net checks via
 * ShouldSerialize when writing. Absent fields read as 0, false or the stored array, so code that
 * treats a missing count differently from zero must test the Specified flag first.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LoginPlatformBindingRsp")]
  public class LoginPlatformBindingRsp : IExtensible {
    /// <summary>
    /// Members here share names with LoginSmartRsp but not tag numbers: sessionId is tag 2 there
    /// and 4 here, and encryptionMethod is tag 4 there and 5 here. Each message must be read with
    /// its own contract.
    /// </summary>
    private LoginType _loginType;
    [ProtoMember(1, IsRequired = true, Name = @"loginType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LoginType loginType {
      get { return _loginType; }
      set { _loginType = value; }
    }


    private string _snId;
    [ProtoMember(2, IsRequired=true, Name=@"snId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string snId {
      get { return _snId; }
      set { _snId = value; }
    }


    /// <summary>
    /// Required and without a presence flag, so every serialization writes it, including a value of
    /// 0.
    /// </summary>
    private int _userId;
    [ProtoMember(3, IsRequired=true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userId {
      get { return _userId; }
      set { _userId = value; }
    }


    private string _sessionId;
    [ProtoMember(4, IsRequired=true, Name=@"sessionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sessionId {
      get { return _sessionId; }
      set { _sessionId = value; }
    }


    private int? _encryptionMethod;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"encryptionMethod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// A null array means absent. An empty non-null array is present and is written as a
    /// zero-length value.
    /// </summary>
    private byte[] _encryptionKey;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"encryptionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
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


    /// <summary>
    /// The counts are int? so that an omitted count and a count of 0 stay distinct in memory.
    /// continuousLoginCount reads 0 in both cases, but continuousLoginCountSpecified is false only
    /// when the server left the count out.
    /// </summary>
    private int? _continuousLoginCount;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"continuousLoginCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int continuousLoginCount {
      get { return _continuousLoginCount ?? default(int); }
      set { _continuousLoginCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool continuousLoginCountSpecified {
      get { return _continuousLoginCount != null; }
      // Example: on a new message, setting continuousLoginCountSpecified to true stores 0, the
      // getter's fallback, and the count is then serialized as 0. Setting the flag to false
      // afterwards clears it back to null.
      set { if (value == (_continuousLoginCount == null)) _continuousLoginCount = value ? this.continuousLoginCount : (int?)null; }
    }
    private bool ShouldSerializecontinuousLoginCount() { return continuousLoginCountSpecified; }
    private void ResetcontinuousLoginCount() { continuousLoginCountSpecified = false; }


    private int? _cumulativeLoginCount;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"cumulativeLoginCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cumulativeLoginCount {
      get { return _cumulativeLoginCount ?? default(int); }
      set { _cumulativeLoginCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cumulativeLoginCountSpecified {
      get { return _cumulativeLoginCount != null; }
      set { if (value == (_cumulativeLoginCount == null)) _cumulativeLoginCount = value ? this.cumulativeLoginCount : (int?)null; }
    }
    private bool ShouldSerializecumulativeLoginCount() { return cumulativeLoginCountSpecified; }
    private void ResetcumulativeLoginCount() { cumulativeLoginCountSpecified = false; }


    /// <summary>
    /// Sent with DataFormat.Default, which protobuf-net encodes for a bool as a varint of 0 or 1.
    /// </summary>
    private bool? _firstLoginToday;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"firstLoginToday", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool firstLoginToday {
      get { return _firstLoginToday ?? default(bool); }
      set { _firstLoginToday = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool firstLoginTodaySpecified {
      get { return _firstLoginToday != null; }
      set { if (value == (_firstLoginToday == null)) _firstLoginToday = value ? this.firstLoginToday : (bool?)null; }
    }
    private bool ShouldSerializefirstLoginToday() { return firstLoginTodaySpecified; }
    private void ResetfirstLoginToday() { firstLoginTodaySpecified = false; }


    /// <summary>
    /// Tag 10 is the highest declared tag. Any higher tag from the server goes to the extension
    /// object.
    /// </summary>
    private int? _socialLoginCount;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"socialLoginCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int socialLoginCount {
      get { return _socialLoginCount ?? default(int); }
      set { _socialLoginCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool socialLoginCountSpecified {
      get { return _socialLoginCount != null; }
      set { if (value == (_socialLoginCount == null)) _socialLoginCount = value ? this.socialLoginCount : (int?)null; }
    }
    private bool ShouldSerializesocialLoginCount() { return socialLoginCountSpecified; }
    private void ResetsocialLoginCount() { socialLoginCountSpecified = false; }

    /// <summary>
    /// Created only when first needed, it stores unknown fields. It is reached only through the
    /// IExtensible interface because the method is implemented explicitly.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
