/*
 * Field layout as EldaNor reads and writes it: always-present id, count, useWhenStun, killed;
 * optional level, typeIndex (a null backing field means absent; the Specified flag follows the
 * value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"FightRecordSpecial")]
  public partial class FightRecordSpecial : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tags 1 to 4 are all required and always written, even at 0 or false; a read missing one of
    /// them leaves the default in place.
    /// </summary>
    private int _id;
    [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    private int _count;
    [ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    private int _useWhenStun;
    [ProtoMember(3, IsRequired = true, Name=@"useWhenStun", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int useWhenStun
    {
      get { return _useWhenStun; }
      set { _useWhenStun = value; }
    }

    /// <summary>
    /// A bool with the default format goes out as a varint of 0 or 1, so killed costs two bytes per
    /// record whether true or false.
    /// </summary>
    private bool _killed;
    [ProtoMember(4, IsRequired = true, Name=@"killed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool killed
    {
      get { return _killed; }
      set { _killed = value; }
    }

    /// <summary>
    /// Null means level is absent; the getter then returns 0, so level alone cannot separate absent
    /// from an explicit 0. Assigning level, even 0, makes it present.
    /// </summary>
    private int? _level;
    [ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified
    {
      get { return _level != null; }
      // Acts only when the requested flag differs from the current state: with _level null,
      // setting true stores this.level, which is 0; with _level at 5, setting true keeps 5 and
      // setting false clears it to null.
      set { if (value == (_level == null)) _level = value ? this.level : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerializelevel by name and skips tag 5 while it returns false;
    /// Resetlevel puts the field back to absent.
    /// </summary>
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }

    /// <summary>
    /// typeIndex follows the same absent-versus-zero rules as level, on tag 6.
    /// </summary>
    private int? _typeIndex;
    [ProtoMember(6, IsRequired = false, Name=@"typeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int typeIndex
    {
      get { return _typeIndex ?? default(int); }
      set { _typeIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeIndexSpecified
    {
      get { return _typeIndex != null; }
      set { if (value == (_typeIndex == null)) _typeIndex = value ? this.typeIndex : (int?)null; }
    }
    private bool ShouldSerializetypeIndex() { return typeIndexSpecified; }
    private void ResettypeIndex() { typeIndexSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
