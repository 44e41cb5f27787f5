/*
 * Field layout as EldaNor reads and writes it: always-present type, value1; optional value2 (a null
 * backing field means absent; the Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"RewardEntry")]
  public partial class RewardEntry : global::ProtoBuf.IExtensible {
    /// <summary>
    /// type and value1 are required, so both are written even at zero.
    /// </summary>
    private RewardType _type;
    [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RewardType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private int _value1;
    [ProtoMember(2, IsRequired = true, Name=@"value1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int value1
    {
      get { return _value1; }
      set { _value1 = value; }
    }

    /// <summary>
    /// value2 is optional: a null backing field means absent, yet the getter returns 0. A present 0
    /// and an absent value2 read the same unless value2Specified is checked.
    /// </summary>
    private int? _value2;
    [ProtoMember(3, IsRequired = false, Name=@"value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int value2
    {
      get { return _value2 ?? default(int); }
      set { _value2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool value2Specified
    {
      get { return _value2 != null; }
      // Example: setting value2Specified to true on an absent value stores 0 and marks it present.
      // Setting it to false on a present 5 clears it to null, so field 3 is no longer written.
      set { if (value == (_value2 == null)) _value2 = value ? this.value2 : (int?)null; }
    }
    /// <summary>
    /// protobuf-net consults this by name to decide whether field 3 is written.
    /// </summary>
    private bool ShouldSerializevalue2() { return value2Specified; }
    private void Resetvalue2() { value2Specified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
