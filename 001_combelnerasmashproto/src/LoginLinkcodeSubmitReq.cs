/*
 * Submits a link code along with an snId and a login type. All three fields are required, have no
 * presence flags and are written on every serialization.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LoginLinkcodeSubmitReq")]
  public class LoginLinkcodeSubmitReq : IExtensible {
    private string _linkcode;
    [ProtoMember(1, IsRequired=true, Name=@"linkcode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string linkcode {
      get { return _linkcode; }
      set { _linkcode = value; }
    }


    private string _snId;
    [ProtoMember(2, IsRequired=true, Name=@"snId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string snId {
      get { return _snId; }
      set { _snId = value; }
    }


    /// <summary>
    /// Unlike the other messages, loginType is tag 3 here, after the code and snId, so it must not
    /// be read with a contract that places it at tag 1.
    /// </summary>
    private LoginType _loginType;
    [ProtoMember(3, IsRequired = true, Name = @"loginType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LoginType loginType {
      get { return _loginType; }
      set { _loginType = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
