/*
 * Defines the protobuf-net request and response for items attached to mail. Both carry a list of
 * ItemData under tag 1 and a required, ZigZag-encoded time under tag 2. The response adds an
 * optional rarityItemCount whose presence is tracked apart from its value.
 */
namespace com.belnera.smash.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpEmailItemReq")]
	public class GpEmailItemReq : global::ProtoBuf.IExtensible
	{
		public GpEmailItemReq() {}
		
		private readonly global::System.Collections.Generic.List<ItemData> _items = new global::System.Collections.Generic.List<ItemData>();
		[global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemData> items
		{
			get { return _items; }
		}
  
		private int _time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpEmailItemRsp")]
	public class GpEmailItemRsp : global::ProtoBuf.IExtensible
	{
		public GpEmailItemRsp() {}
		
		private readonly global::System.Collections.Generic.List<ItemData> _items = new global::System.Collections.Generic.List<ItemData>();
		[global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemData> items
		{
			get { return _items; }
		}
  
		private int _time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}
		/// <summary>
		/// Null means the field was absent on the wire. The getter then reports 0, so check
		/// rarityItemCountSpecified to tell an absent count from a real 0.
		/// </summary>
		private int? _rarityItemCount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"rarityItemCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int rarityItemCount
		{
			get { return _rarityItemCount ?? default(int); }
			set { _rarityItemCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool rarityItemCountSpecified
		{
			get { return _rarityItemCount != null; }
			// This changes the field only when the flag flips. Setting true on an absent value
			// stores the current getter result, 0, so 0 is then written; setting false clears the
			// field to null.
			set { if (value == (_rarityItemCount == null))_rarityItemCount = value ? this.rarityItemCount : (int?)null; }
		}
		/// <summary>
		/// protobuf-net and System.ComponentModel find these ShouldSerialize and Reset members by
		/// name, so the field is emitted only while it is specified. Renaming them breaks that
		/// link.
		/// </summary>
		private bool ShouldSerializerarityItemCount() { return rarityItemCountSpecified; }
		private void ResetrarityItemCount() { rarityItemCountSpecified = false; }
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
