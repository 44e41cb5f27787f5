/*
 * Field layout as EldaNor reads and writes it: always-present baseLeaderBoardData, timeToUltra;
 * optional score (a null backing field means absent; the Specified flag follows the value).
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"AniformLeaderboardData")]
  public partial class AniformLeaderboardData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Nested message at tag 1. IsRequired is false, so protobuf-net emits it only when it is
    /// non-null; a null here leaves the field off the wire, and a reader gets null back.
    /// </summary>
    private BaseLeaderboardData _baseLeaderBoardData;
    [ProtoMember(1, IsRequired = false, Name=@"baseLeaderBoardData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BaseLeaderboardData baseLeaderBoardData
    {
      get { return _baseLeaderBoardData; }
      set { _baseLeaderBoardData = value; }
    }

    private int _timeToUltra;
    [ProtoMember(2, IsRequired = true, Name=@"timeToUltra", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timeToUltra
    {
      get { return _timeToUltra; }
      set { _timeToUltra = value; }
    }

    /// <summary>
    /// Null means score was absent on the wire or was never set. The getter then yields 0, so a
    /// real score of 0 can only be told apart through scoreSpecified.
    /// </summary>
    private int? _score;
    [ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score ?? default(int); }
      set { _score = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scoreSpecified
    {
      get { return _score != null; }
      // Acts only when the flag disagrees with the field. Setting true on a null field stores 0,
      // the getter's fallback; setting false on a held value clears it. Repeating the current
      // state does nothing.
      set { if (value == (_score == null)) _score = value ? this.score : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerializescore and Resetscore by name, so score is written only
    /// while a value is held.
    /// </summary>
    private bool ShouldSerializescore() { return scoreSpecified; }
    private void Resetscore() { scoreSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
