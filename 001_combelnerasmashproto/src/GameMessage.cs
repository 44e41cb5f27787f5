/*
 * Field layout as EldaNor reads and writes it: always-present content; optional title, time,
 * expire_time, type, from (a null backing field means absent; the Specified flag follows the
 * value); repeated attachments.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GameMessage")]
  public partial class GameMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The getter turns a null title into "", so callers never see null but cannot tell a missing
    /// title from an empty one without titleSpecified.
    /// </summary>
    private string _title;
    [ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title
    {
      get { return _title ?? ""; }
      set { _title = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool titleSpecified
    {
      get { return _title != null; }
      // Setting titleSpecified to true while absent stores "" and so writes a zero-length string
      // on tag 1; setting it false while present drops the text. Assigning null to title also
      // makes it absent.
      set { if (value == (_title == null)) _title = value ? this.title : null; }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention to decide whether tag 1 is written.
    /// </summary>
    private bool ShouldSerializetitle() { return titleSpecified; }
    private void Resettitle() { titleSpecified = false; }

    /// <summary>
    /// Unlike title and from, content has no getter fallback: it is written only when non-null and
    /// reads back as null when tag 2 is missing.
    /// </summary>
    private string _content;
    [ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    /// <summary>
    /// Absent time reads as 0; use timeSpecified to tell it from a real 0.
    /// </summary>
    private int? _time;
    [ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int time
    {
      get { return _time ?? default(int); }
      set { _time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeSpecified
    {
      get { return _time != null; }
      set { if (value == (_time == null)) _time = value ? this.time : (int?)null; }
    }
    private bool ShouldSerializetime() { return timeSpecified; }
    private void Resettime() { timeSpecified = false; }

    /// <summary>
    /// expire_time is independent of time: nothing here checks that it comes later, and either can
    /// be present without the other.
    /// </summary>
    private int? _expire_time;
    [ProtoMember(4, IsRequired = false, Name=@"expire_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expire_time
    {
      get { return _expire_time ?? default(int); }
      set { _expire_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expire_timeSpecified
    {
      get { return _expire_time != null; }
      set { if (value == (_expire_time == null)) _expire_time = value ? this.expire_time : (int?)null; }
    }
    private bool ShouldSerializeexpire_time() { return expire_timeSpecified; }
    private void Resetexpire_time() { expire_timeSpecified = false; }

    /// <summary>
    /// type is a plain int on the wire, not an enum, so any value is accepted, including negatives
    /// that cost ten bytes.
    /// </summary>
    private int? _type;
    [ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type ?? default(int); }
      set { _type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      set { if (value == (_type == null)) _type = value ? this.type : (int?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    /// <summary>
    /// from follows the same rules as title: null becomes "" in the getter, and fromSpecified is
    /// the only way to tell absent from empty.
    /// </summary>
    private string _from;
    [ProtoMember(6, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string from
    {
      get { return _from ?? ""; }
      set { _from = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fromSpecified
    {
      get { return _from != null; }
      set { if (value == (_from == null)) _from = value ? this.from : null; }
    }
    private bool ShouldSerializefrom() { return fromSpecified; }
    private void Resetfrom() { fromSpecified = false; }

    /// <summary>
    /// The readonly list is filled in place on read, one ItemData per tag-7 entry; an empty list
    /// writes nothing.
    /// </summary>
    private readonly List<ItemData> _attachments = new List<ItemData>();
    [ProtoMember(7, Name=@"attachments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ItemData> attachments
    {
      get { return _attachments; }
    }

    /// <summary>
    /// Carries unknown-tag fields so they are kept when the message is read and written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
