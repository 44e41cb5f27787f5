/*
 * Defines the protobuf-net wire messages for the shop goods list and for using a healing tank on a
 * character. GpShopRsp carries a list of GoodsData. GpTankUseReq sends consume and character_id,
 * and GpTankUseRsp returns remain and hp_value. Each class keeps an extension object, so fields it
 * has no member for survive a read and a rewrite.
 */
namespace com.belnera.smash.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpShopRsp")]
	public class GpShopRsp : global::ProtoBuf.IExtensible
	{
		public GpShopRsp() {}

		/// <summary>
		/// The list is created once and exposed without a setter, so it is never null. protobuf-net
		/// appends decoded entries to it, and an empty list writes no field at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GoodsData> _goodsDatas = new global::System.Collections.Generic.List<GoodsData>();
		[global::ProtoBuf.ProtoMember(1, Name = @"goodsDatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GoodsData> goodsDatas
		{
			get { return _goodsDatas; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpTankUseReq")]
	public class GpTankUseReq : global::ProtoBuf.IExtensible
	{
		public GpTankUseReq() {}
		
		private int _consume;
		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it is 0. ZigZag maps signed
		/// values to small unsigned ones, so -1 encodes as 1 and 1 as 2, each in a single byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"consume", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int consume
		{
			get { return _consume; }
			set { _consume = value; }
		}
		private int _character_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"character_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int character_id
		{
			get { return _character_id; }
			set { _character_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpTankUseRsp")]
	public class GpTankUseRsp : global::ProtoBuf.IExtensible
	{
		public GpTankUseRsp() {}
		
		private int _remain;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"remain", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int remain
		{
			get { return _remain; }
			set { _remain = value; }
		}
		private int _hp_value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"hp_value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int hp_value
		{
			get { return _hp_value; }
			set { _hp_value = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
