/*
 * Asks to bind a social-network account, given as a network type and an account ID, with both
 * fields required and written on every serialization.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LoginSocialBindingReq")]
  public class LoginSocialBindingReq : IExtensible {
    private SocialNetworkType _socialType;
    [ProtoMember(1, IsRequired = true, Name = @"socialType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SocialNetworkType socialType {
      get { return _socialType; }
      set { _socialType = value; }
    }


    private string _snId;
    [ProtoMember(2, IsRequired=true, Name=@"snId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string snId {
      get { return _snId; }
      set { _snId = value; }
    }

    /// <summary>
    /// Keeps wire fields this contract does not declare. Extensible.GetExtensionObject creates it
    /// only when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
