/*
 * Defines the protobuf-net response that delivers in-game messages as a list of GameMessage
 * entries under tag 1. The list is never null, and decoding into an existing instance appends to
 * whatever it already holds.
 */
namespace com.belnera.smash.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpGameMessageRsp")]
	public class GpGameMessageRsp : global::ProtoBuf.IExtensible
	{
		public GpGameMessageRsp() {}
		
		private readonly global::System.Collections.Generic.List<GameMessage> _game_messages = new global::System.Collections.Generic.List<GameMessage>();
		[global::ProtoBuf.ProtoMember(1, Name = @"game_messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GameMessage> game_messages
		{
			get { return _game_messages; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
