/*
 * Leaderboard entry that nests a BaseLeaderboardData message at field 1 beside bestTimeToUltra,
 * totalUltraAniformNumber and an optional fameScore; EldaNor writes them in field-number order 1
 * to 4.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.belnera.smash.proto
{
  [global::ProtoBuf.ProtoContract()]
  [global::System.Serializable]
  public partial class JockeyLeaderboardData : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Written only when not null; on read, the object already held is handed to the nested Read
      /// instead of always starting from a new one.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, Name=@"baseLeaderBoardData")]
      public com.belnera.smash.proto.BaseLeaderboardData baseLeaderBoardData { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bestTimeToUltra")]
        public int bestTimeToUltra { get; set; }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"totalUltraAniformNumber")]
        public int totalUltraAniformNumber { get; set; }
        /// <summary>
        /// fameScore goes out only when fameScoreSpecified is true, and reading field 4 sets that
        /// flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"fameScore")]
        public int fameScore { get; set; }
        public bool fameScoreSpecified { get; set; }

    private global::ProtoBuf.IExtension __pbn__extensionData;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
  }
}
