/*
 * Defines the protobuf-net request for a character's keeper offers and the response listing
 * characters with prices. The request sends only a required, ZigZag-encoded character_id. The
 * response returns two separate repeated fields: characters under tag 1 and prices under tag 2.
 */
namespace com.belnera.smash.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpGuardianKeeperReq")]
	public class GpGuardianKeeperReq : global::ProtoBuf.IExtensible
	{
		public GpGuardianKeeperReq() {}
		
		private int _character_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"character_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int character_id
		{
			get { return _character_id; }
			set { _character_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpGuardianKeeperRsp")]
	public class GpGuardianKeeperRsp : global::ProtoBuf.IExtensible
	{
		public GpGuardianKeeperRsp() {}
		
		private readonly global::System.Collections.Generic.List<CharacterDesc> _characters = new global::System.Collections.Generic.List<CharacterDesc>();
		[global::ProtoBuf.ProtoMember(1, Name = @"characters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CharacterDesc> characters
		{
			get { return _characters; }
		}
  
		/// <summary>
		/// Nothing in this class ties the length of prices to that of characters, so any pairing by
		/// index rests on the sender. The list is not marked packed, so each price is written as
		/// its own tagged ZigZag value.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _prices = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name = @"prices", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public global::System.Collections.Generic.List<int> prices
		{
			get { return _prices; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
