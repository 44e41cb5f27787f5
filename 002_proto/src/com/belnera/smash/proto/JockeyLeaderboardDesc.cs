/*
 * Leaderboard row with name, icon and four optional ints at fields 4 to 7. Number 3 is unused, so
 * EldaNor keeps a field 3 found on read as extension data.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.belnera.smash.proto
{
  [global::ProtoBuf.ProtoContract()]
  [global::System.Serializable]
  public partial class JockeyLeaderboardDesc : global::ProtoBuf.IExtensible {
        /// <summary>
        /// A null name is skipped on write, and a string read as null does not overwrite the
        /// current one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"name")]
        public string name { get; set; }
        /// <summary>
        /// Required, so it is written on every call, 0 included.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"icon")]
        public int icon { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"value")]
        public int value { get; set; }
        /// <summary>
        /// Each Specified flag gates writing its field and is set to true when that field is read;
        /// reading never resets it to false.
        /// </summary>
        public bool valueSpecified { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"rank")]
        public int rank { get; set; }
        public bool rankSpecified { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"userId")]
        public int userId { get; set; }
        public bool userIdSpecified { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"point")]
        public int point { get; set; }
        public bool pointSpecified { get; set; }

    private global::ProtoBuf.IExtension __pbn__extensionData;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
  }
}
