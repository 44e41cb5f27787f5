/*
 * Field layout as EldaNor reads and writes it: always-present characterDesc; optional value, rank,
 * userPoint (a null backing field means absent; the Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"AniformLeaderboardDesc")]
  public partial class AniformLeaderboardDesc : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Nested message at tag 1, written only when non-null because IsRequired is false; a null
    /// reference simply leaves tag 1 off the wire.
    /// </summary>
    private CharacterDesc _characterDesc;
    [ProtoMember(1, IsRequired = false, Name=@"characterDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterDesc characterDesc
    {
      get { return _characterDesc; }
      set { _characterDesc = value; }
    }

    /// <summary>
    /// Tag 3 follows tag 1 directly, and tag 2 is not declared in this contract. A tag-2 field
    /// arriving on the wire therefore goes into extensionObject rather than into any property.
    /// </summary>
    private int? _value;
    [ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int value
    {
      get { return _value ?? default(int); }
      set { _value = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool valueSpecified
    {
      get { return _value != null; }
      // Example: with _value null, valueSpecified = true makes value 0 and valueSpecified true; a
      // later valueSpecified = false nulls it again. Comparing against (_value == null) skips
      // writes that would not change whether the value is present.
      set { if (value == (_value == null)) _value = value ? this.value : (int?)null; }
    }
    /// <summary>
    /// Picked up by name by protobuf-net. Returning false keeps value off the wire, and Resetvalue
    /// puts the field back to absent.
    /// </summary>
    private bool ShouldSerializevalue() { return valueSpecified; }
    private void Resetvalue() { valueSpecified = false; }

    /// <summary>
    /// Same nullable pattern as value: rank reads as 0 when absent, so a genuine rank of 0 is
    /// distinguishable only through rankSpecified.
    /// </summary>
    private int? _rank;
    [ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank ?? default(int); }
      set { _rank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rankSpecified
    {
      get { return _rank != null; }
      set { if (value == (_rank == null)) _rank = value ? this.rank : (int?)null; }
    }
    private bool ShouldSerializerank() { return rankSpecified; }
    private void Resetrank() { rankSpecified = false; }

    /// <summary>
    /// Assigning userPoint, even 0, makes it present and serialized; only userPointSpecified =
    /// false removes it again.
    /// </summary>
    private int? _userPoint;
    [ProtoMember(5, IsRequired = false, Name=@"userPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userPoint
    {
      get { return _userPoint ?? default(int); }
      set { _userPoint = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool userPointSpecified
    {
      get { return _userPoint != null; }
      set { if (value == (_userPoint == null)) _userPoint = value ? this.userPoint : (int?)null; }
    }
    private bool ShouldSerializeuserPoint() { return userPointSpecified; }
    private void ResetuserPoint() { userPointSpecified = false; }

    /// <summary>
    /// Stores unknown fields, including anything sent under the undeclared tag 2, so they are
    /// written back on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
