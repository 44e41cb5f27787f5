/*
 * Field layout as EldaNor reads and writes it: repeated varValues.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"VarPoolData")]
  public partial class VarPoolData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Field 1 repeats ints without packing, one header per value. List order is the wire order, so
    /// index i in varValues is the i-th value read.
    /// </summary>
    private readonly List<int> _varValues = new List<int>();
    [ProtoMember(1, Name=@"varValues", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> varValues
    {
      get { return _varValues; }
    }

    /// <summary>
    /// Unknown fields survive here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
