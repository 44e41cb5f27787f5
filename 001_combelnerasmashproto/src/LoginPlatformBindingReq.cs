/*
 * Asks the server to bind a platform account, given by login type and snId, to a device serial
 * number and user name, all four of them required. Three optional flags, forced, useSerialSuffix
 * and isBinded, each sit in a bool? where null means not sent. Their getters report false when a
 * flag is absent, so only the matching Specified property separates an explicit false from an
 * omitted one. Tags run from 1 to 5, then 7 and 8.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LoginPlatformBindingReq")]
  public class LoginPlatformBindingReq : IExtensible {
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
    /// Required strings are written on every serialization and have no empty-string fallback in the
    /// getter, so serialNumber and userName read back exactly as assigned.
    /// </summary>
    private string _serialNumber;
    [ProtoMember(3, IsRequired=true, Name=@"serialNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string serialNumber {
      get { return _serialNumber; }
      set { _serialNumber = value; }
    }


    private string _userName;
    [ProtoMember(4, IsRequired=true, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userName {
      get { return _userName; }
      set { _userName = value; }
    }


    /// <summary>
    /// Setting forced to either true or false marks it present. Only forcedSpecified = false or
    /// Resetforced makes it absent again.
    /// </summary>
    private bool? _forced;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"forced", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool forced {
      get { return _forced ?? default(bool); }
      set { _forced = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool forcedSpecified {
      get { return _forced != null; }
      set { if (value == (_forced == null)) _forced = value ? this.forced : (bool?)null; }
    }
    private bool ShouldSerializeforced() { return forcedSpecified; }
    private void Resetforced() { forcedSpecified = false; }


    private bool? _useSerialSuffix;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"useSerialSuffix", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool useSerialSuffix {
      get { return _useSerialSuffix ?? default(bool); }
      set { _useSerialSuffix = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useSerialSuffixSpecified {
      get { return _useSerialSuffix != null; }
      // If useSerialSuffix is absent, setting this flag to true stores false, the getter's
      // fallback, and the field is then sent as an explicit false. Setting the flag to false on a
      // present field clears it to null.
      set { if (value == (_useSerialSuffix == null)) _useSerialSuffix = value ? this.useSerialSuffix : (bool?)null; }
    }
    private bool ShouldSerializeuseSerialSuffix() { return useSerialSuffixSpecified; }
    private void ResetuseSerialSuffix() { useSerialSuffixSpecified = false; }


    private bool? _isBinded;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"isBinded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isBinded {
      get { return _isBinded ?? default(bool); }
      set { _isBinded = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isBindedSpecified {
      get { return _isBinded != null; }
      set { if (value == (_isBinded == null)) _isBinded = value ? this.isBinded : (bool?)null; }
    }
    private bool ShouldSerializeisBinded() { return isBindedSpecified; }
    private void ResetisBinded() { isBindedSpecified = false; }

    /// <summary>
    /// Keeps wire fields this contract does not declare, such as one that arrives under tag 6,
    /// which this contract leaves unused.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
