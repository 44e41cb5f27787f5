/*
 * Field layout as EldaNor reads and writes it: always-present ladder_msg, current_point.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LbUpdateReq")]
  public partial class LbUpdateReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Updates a ladder entry with a LadderMessageStruts under tag 1 and a current point value
    /// under tag 2. current_point is required and written even when 0, while a null ladder_msg is
    /// left out entirely. The point can therefore arrive with no entry beside it.
    /// </summary>
    private LadderMessageStruts _ladder_msg;
    [ProtoMember(1, IsRequired = false, Name=@"ladder_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LadderMessageStruts ladder_msg
    {
      get { return _ladder_msg; }
      set { _ladder_msg = value; }
    }

    private int _current_point;
    [ProtoMember(2, IsRequired = true, Name=@"current_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int current_point
    {
      get { return _current_point; }
      set { _current_point = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
