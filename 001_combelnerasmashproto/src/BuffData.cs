/*
 * Field layout as EldaNor reads and writes it: always-present id, prototype, start_time,
 * update_time, stack; optional ext_value (a null backing field means absent; the Specified flag
 * follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"BuffData")]
  public partial class BuffData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Required at tag 1, so id is written even when it is 0.
    /// </summary>
    private int _id;
    [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// A string with IsRequired false: protobuf-net writes it only when it is non-null, and a
    /// reader that gets no tag 2 leaves prototype null.
    /// </summary>
    private string _prototype;
    [ProtoMember(2, IsRequired = false, Name=@"prototype", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string prototype
    {
      get { return _prototype; }
      set { _prototype = value; }
    }

    /// <summary>
    /// An unsigned value encoded as a varint. Values above int.MaxValue still round-trip because
    /// the wire form is unsigned, taking up to 5 bytes.
    /// </summary>
    private uint _start_time;
    [ProtoMember(3, IsRequired = true, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint start_time
    {
      get { return _start_time; }
      set { _start_time = value; }
    }

    /// <summary>
    /// Required like start_time, so 0 is written rather than omitted.
    /// </summary>
    private uint _update_time;
    [ProtoMember(4, IsRequired = true, Name=@"update_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint update_time
    {
      get { return _update_time; }
      set { _update_time = value; }
    }

    private int _stack;
    [ProtoMember(5, IsRequired = true, Name=@"stack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stack
    {
      get { return _stack; }
      set { _stack = value; }
    }

    /// <summary>
    /// ext_value falls back to 0 when absent; only ext_valueSpecified shows whether the sender
    /// actually included it.
    /// </summary>
    private int? _ext_value;
    [ProtoMember(6, IsRequired = false, Name=@"ext_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ext_value
    {
      get { return _ext_value ?? default(int); }
      set { _ext_value = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ext_valueSpecified
    {
      get { return _ext_value != null; }
      // Example: with _ext_value null, ext_valueSpecified = true stores 0; setting the flag true
      // again leaves the value alone, and false returns it to null.
      set { if (value == (_ext_value == null)) _ext_value = value ? this.ext_value : (int?)null; }
    }
    /// <summary>
    /// Found by name by protobuf-net, so ext_value is written only while a value is held;
    /// Resetext_value clears it back to absent.
    /// </summary>
    private bool ShouldSerializeext_value() { return ext_valueSpecified; }
    private void Resetext_value() { ext_valueSpecified = false; }

    /// <summary>
    /// Keeps fields with undeclared tags so they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
