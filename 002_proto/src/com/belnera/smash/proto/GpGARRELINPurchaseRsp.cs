/*
 * Purchase reply holding crystal at field 1 and totalCrystal at field 2, each paired with a
 * Specified flag.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.belnera.smash.proto
{
  [global::ProtoBuf.ProtoContract()]
  [global::System.Serializable, global::System.ComponentModel.TypeConverter(typeof(global::ProtoBuf.TypeConverter<GpGARRELINPurchaseRsp>))]
  public partial class GpGARRELINPurchaseRsp : global::ProtoBuf.IExtensible {
    [global::ProtoBuf.ProtoMember(1, Name=@"crystal")]
    public int crystal {get; set;}
    /// <summary>
    /// EldaNor writes a field only when its flag is true and sets the flag when it reads the field,
    /// so a real 0 can be told apart from an absent value.
    /// </summary>
    public bool crystalSpecified {get; set;}

    [global::ProtoBuf.ProtoMember(2, Name=@"totalCrystal")]
    public int totalCrystal {get; set;}
    public bool totalCrystalSpecified {get; set;}

    private global::ProtoBuf.IExtension __pbn__extensionData;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
  }
}
