/*
 * Field layout as EldaNor reads and writes it: always-present tid, count, resType; optional
 * character_id (a null backing field means absent; the Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpItemBuyReq")]
  public partial class GpItemBuyReq : global::ProtoBuf.IExtensible {
    private int _tid;
    /// <summary>
    /// Required, so protobuf-net writes tid on every serialization, 0 included. It is a plain
    /// varint, where a negative value would take ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tid
    {
      get { return _tid; }
      set { _tid = value; }
    }

    private int _count;
    [ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    private ResourceType _resType;
    /// <summary>
    /// The enum is written as its integer value in a plain varint. Because the field is required,
    /// an unassigned instance still sends the default value 0.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"resType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResourceType resType
    {
      get { return _resType; }
      set { _resType = value; }
    }

    /// <summary>
    /// Absent when null. The getter yields 0 for an absent field, so an assigned 0 and no value
    /// read the same; character_idSpecified separates them.
    /// </summary>
    private int? _character_id;
    [ProtoMember(4, IsRequired = false, Name=@"character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int character_id
    {
      get { return _character_id ?? default(int); }
      set { _character_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool character_idSpecified
    {
      get { return _character_id != null; }
      // Only flips presence: true on an absent field stores 0, and false drops the stored id.
      set { if (value == (_character_id == null)) _character_id = value ? this.character_id : (int?)null; }
    }
    private bool ShouldSerializecharacter_id() { return character_idSpecified; }
    private void Resetcharacter_id() { character_idSpecified = false; }

    /// <summary>
    /// Holds unmapped fields from decoding so they can be re-encoded.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
