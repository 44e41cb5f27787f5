/*
 * Field layout as EldaNor reads and writes it: always-present character_index, nick_name; optional
 * slot, skin (a null backing field means absent; the Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpCharacterCreateReq")]
  public partial class GpCharacterCreateReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// character_index and nick_name are required and always written; nick_name is an int varint,
    /// not text.
    /// </summary>
    private int _character_index;
    [ProtoMember(1, IsRequired = true, Name=@"character_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int character_index
    {
      get { return _character_index; }
      set { _character_index = value; }
    }

    private int _nick_name;
    [ProtoMember(2, IsRequired = true, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nick_name
    {
      get { return _nick_name; }
      set { _nick_name = value; }
    }

    /// <summary>
    /// Null means no slot was sent; the getter then returns 0, so check slotSpecified before
    /// treating 0 as a real slot.
    /// </summary>
    private int? _slot;
    [ProtoMember(3, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slot
    {
      get { return _slot ?? default(int); }
      set { _slot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotSpecified
    {
      get { return _slot != null; }
      // With _slot null, setting slotSpecified to true stores 0 and makes slot 0 go out on tag 3;
      // setting false while present clears it. Assigning slot directly, even 0, also marks it
      // present.
      set { if (value == (_slot == null)) _slot = value ? this.slot : (int?)null; }
    }
    private bool ShouldSerializeslot() { return slotSpecified; }
    private void Resetslot() { slotSpecified = false; }

    /// <summary>
    /// skin behaves the same way on tag 4: absent reads as 0, and skinSpecified separates absent
    /// from an explicit 0.
    /// </summary>
    private int? _skin;
    [ProtoMember(4, IsRequired = false, Name=@"skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skin
    {
      get { return _skin ?? default(int); }
      set { _skin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skinSpecified
    {
      get { return _skin != null; }
      set { if (value == (_skin == null)) _skin = value ? this.skin : (int?)null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerializeskin by naming convention and skips tag 4 while it returns
    /// false.
    /// </summary>
    private bool ShouldSerializeskin() { return skinSpecified; }
    private void Resetskin() { skinSpecified = false; }

    /// <summary>
    /// Unknown-tag fields are held here so they round-trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
