/*
 * Returns a link code and a startTime from the server. Both are required, so each is written on
 * every serialization, even when empty or zero.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LoginLinkcodeRsp")]
  public class LoginLinkcodeRsp : IExtensible {
    private string _linkcode;
    [ProtoMember(1, IsRequired=true, Name=@"linkcode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string linkcode {
      get { return _linkcode; }
      set { _linkcode = value; }
    }


    /// <summary>
    /// A signed 32-bit value encoded as a varint. Nothing in this contract fixes its unit.
    /// </summary>
    private int _startTime;
    [ProtoMember(2, IsRequired=true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int startTime {
      get { return _startTime; }
      set { _startTime = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
