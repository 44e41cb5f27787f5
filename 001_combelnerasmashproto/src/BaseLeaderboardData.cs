/*
 * Field layout as EldaNor reads and writes it: always-present totalWin, totalLoss, damageDealt,
 * damageReceived, totalSssScore, totalTimePlayed, perfectNum, longestWinStreak.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"BaseLeaderboardData")]
  public partial class BaseLeaderboardData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Every member of this message is required, so all eight varints are written each time, zeros
    /// included. None of them can be marked absent.
    /// </summary>
    private int _totalWin;
    [ProtoMember(1, IsRequired = true, Name=@"totalWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalWin
    {
      get { return _totalWin; }
      set { _totalWin = value; }
    }

    private int _totalLoss;
    [ProtoMember(2, IsRequired = true, Name=@"totalLoss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalLoss
    {
      get { return _totalLoss; }
      set { _totalLoss = value; }
    }

    /// <summary>
    /// TwosComplement gives a plain varint. Non-negative values take 1 to 5 bytes, while a negative
    /// value such as -1 is sign-extended and always takes 10 bytes.
    /// </summary>
    private int _damageDealt;
    [ProtoMember(3, IsRequired = true, Name=@"damageDealt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int damageDealt
    {
      get { return _damageDealt; }
      set { _damageDealt = value; }
    }

    private int _damageReceived;
    [ProtoMember(4, IsRequired = true, Name=@"damageReceived", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int damageReceived
    {
      get { return _damageReceived; }
      set { _damageReceived = value; }
    }

    private int _totalSssScore;
    [ProtoMember(5, IsRequired = true, Name=@"totalSssScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalSssScore
    {
      get { return _totalSssScore; }
      set { _totalSssScore = value; }
    }

    /// <summary>
    /// An int tops out at 2,147,483,647. Adding past that wraps to a negative number unless the
    /// code doing the sum runs in a checked context, and the negative result would then be encoded
    /// in 10 bytes.
    /// </summary>
    private int _totalTimePlayed;
    [ProtoMember(6, IsRequired = true, Name=@"totalTimePlayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalTimePlayed
    {
      get { return _totalTimePlayed; }
      set { _totalTimePlayed = value; }
    }

    private int _perfectNum;
    [ProtoMember(7, IsRequired = true, Name=@"perfectNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int perfectNum
    {
      get { return _perfectNum; }
      set { _perfectNum = value; }
    }

    /// <summary>
    /// Tag 8 is the highest tag here. protobuf-net writes fields in tag order, so the declaration
    /// order in this class has no effect on the bytes.
    /// </summary>
    private int _longestWinStreak;
    [ProtoMember(8, IsRequired = true, Name=@"longestWinStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int longestWinStreak
    {
      get { return _longestWinStreak; }
      set { _longestWinStreak = value; }
    }

    /// <summary>
    /// Holds fields with tags outside 1 to 8 so that they round-trip unchanged; it is created
    /// lazily by GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
