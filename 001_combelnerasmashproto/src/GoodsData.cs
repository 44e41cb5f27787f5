/*
 * Field layout as EldaNor reads and writes it: always-present tid, stack, buyResType, tag, shopId.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GoodsData")]
  public partial class GoodsData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// All five fields are required and written every time, even when 0, so a receiver gets an
    /// explicit value for each.
    /// </summary>
    private int _tid;
    [ProtoMember(1, IsRequired = true, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tid
    {
      get { return _tid; }
      set { _tid = value; }
    }

    private int _stack;
    [ProtoMember(2, IsRequired = true, Name=@"stack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stack
    {
      get { return _stack; }
      set { _stack = value; }
    }

    /// <summary>
    /// Enum fields are sent as varints; a message missing tag 3 leaves buyResType at
    /// default(ResourceType), numeric 0, and tag follows the same rule on tag 4.
    /// </summary>
    private ResourceType _buyResType;
    [ProtoMember(3, IsRequired = true, Name=@"buyResType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResourceType buyResType
    {
      get { return _buyResType; }
      set { _buyResType = value; }
    }

    private GoodsTag _tag;
    [ProtoMember(4, IsRequired = true, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GoodsTag tag
    {
      get { return _tag; }
      set { _tag = value; }
    }

    /// <summary>
    /// shopId is a plain int, with no link to tid checked here.
    /// </summary>
    private int _shopId;
    [ProtoMember(5, IsRequired = true, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shopId
    {
      get { return _shopId; }
      set { _shopId = value; }
    }

    /// <summary>
    /// Unknown-tag fields land here on read and go back out on write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
