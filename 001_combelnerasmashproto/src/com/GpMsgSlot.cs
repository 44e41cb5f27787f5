/*
 * Defines protobuf-net messages for buying a character slot and for clearing one. A buy request
 * sends a slotId, and its response returns that slotId with a list of resources. A clear request
 * sends a slotId, and its response reports the slotId plus deletedCharacterId and
 * delectedCharacterCount. All scalar fields are required and ZigZag-encoded, so they are written
 * even when 0, and negative values stay short.
 */
namespace com {
namespace belnera {
namespace smash {
namespace proto {

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpSlotBuyReq")]
	public class GpSlotBuyReq : global::ProtoBuf.IExtensible
	{
		public GpSlotBuyReq() {}
		
		private int _slotId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"slotId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int slotId
		{
			get { return _slotId; }
			set { _slotId = value; }
		}

		/// <summary>
		/// Holds fields read from the wire that this class has no member for. The holder is created
		/// lazily through Extensible.GetExtensionObject when createIfMissing is true, and those
		/// fields are written back on reserialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpSlotBuyRsp")]
  public class GpSlotBuyRsp : global::ProtoBuf.IExtensible
  {
    public GpSlotBuyRsp() {}
    
    /// <summary>
    /// Repeated ints are not packed here, so each resource value goes out as its own tagged entry.
    /// The list keeps decoded order, and this class fixes no count.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _resources = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name = @"resources", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> resources
    {
      get { return _resources; }
    }

    private int _slotId;
    /// <summary>
    /// Tag 2 follows the resources list at tag 1. Tags, not declaration order, decide the wire
    /// layout, so renumbering breaks compatibility with the other side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"slotId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int slotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpSlotClearReq")]
  public class GpSlotClearReq : global::ProtoBuf.IExtensible
  {
    public GpSlotClearReq() {}
    
    private int _slotId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"slotId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int slotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpSlotClearRsp")]
  public class GpSlotClearRsp : global::ProtoBuf.IExtensible
  {
    public GpSlotClearRsp() {}
    
    private int _slotId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"slotId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int slotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }

    /// <summary>
    /// Both result fields are required, so a zero character id or a zero count is still written;
    /// its presence cannot tell it apart from a real zero.
    /// </summary>
    private int _deletedCharacterId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"deletedCharacterId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int deletedCharacterId
    {
      get { return _deletedCharacterId; }
      set { _deletedCharacterId = value; }
    }

    private int _delectedCharacterCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"delectedCharacterCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int delectedCharacterCount
    {
      get { return _delectedCharacterCount; }
      set { _delectedCharacterCount = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
}
}
}
