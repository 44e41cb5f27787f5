/*
 * Field layout as EldaNor reads and writes it: always-present tid, count, item_data, user_data;
 * optional character_id (a null backing field means absent; the Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpItemUseRsp")]
  public partial class GpItemUseRsp : global::ProtoBuf.IExtensible {
    private int _tid;
    /// <summary>
    /// Required, so it is written even when 0.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tid
    {
      get { return _tid; }
      set { _tid = value; }
    }

    private int _count;
    /// <summary>
    /// Required field 2, always written.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    /// <summary>
    /// IsRequired false on a message member. A null reference is omitted, and decoding a payload
    /// without field 3 leaves it null.
    /// </summary>
    private ItemData _item_data;
    [ProtoMember(3, IsRequired = false, Name=@"item_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ItemData item_data
    {
      get { return _item_data; }
      set { _item_data = value; }
    }

    /// <summary>
    /// Same null rule for field 4, so readers must null-check both message members.
    /// </summary>
    private UserData _user_data;
    [ProtoMember(4, IsRequired = false, Name=@"user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserData user_data
    {
      get { return _user_data; }
      set { _user_data = value; }
    }

    /// <summary>
    /// Optional field 5, absent while null. The getter reads absent as 0, and character_idSpecified
    /// is the presence test.
    /// </summary>
    private int? _character_id;
    [ProtoMember(5, IsRequired = false, Name=@"character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      // Only changes presence: true on an absent id stores 0, and false discards the stored id. A
      // request matching the current state does nothing.
      set { if (value == (_character_id == null)) _character_id = value ? this.character_id : (int?)null; }
    }
    private bool ShouldSerializecharacter_id() { return character_idSpecified; }
    private void Resetcharacter_id() { character_idSpecified = false; }

    /// <summary>
    /// Holds fields outside this contract so they survive a decode and re-encode. It is created
    /// lazily by the member below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
