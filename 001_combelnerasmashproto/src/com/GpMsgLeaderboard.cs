/*
 * Defines protobuf-net request and response messages for two leaderboard kinds, Jockey and
 * Aniform, each split into a friends list and a world list. A request sends a required condition
 * and the friend user ids. The response returns JockeyLeaderboardDesc or AniformLeaderboardDesc
 * entries for friends and for the world, its own condition, and an optional total for each list.
 * The Aniform pair adds an optional characterIndex on both sides. Optional ints use a nullable
 * backing field with a Specified flag, so absence on the wire stays distinct from zero.
 */
namespace com {
namespace belnera {
namespace smash {
namespace proto {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpLeaderboardJockeyReq")]
  public class GpLeaderboardJockeyReq : global::ProtoBuf.IExtensible
  {
    public GpLeaderboardJockeyReq() {}
    
    private int _condition;
    /// <summary>
    /// Required, so a condition of 0 is still written. ZigZag keeps small negatives short; for
    /// example, -2 becomes 3 on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"condition", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int condition
    {
      get { return _condition; }
      set { _condition = value; }
    }

    /// <summary>
    /// Never null, and an empty list writes nothing. The field is not packed, so each id is sent as
    /// a separate tag-2 entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _friendUserIds = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name = @"friendUserIds", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> friendUserIds
    {
      get { return _friendUserIds; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpLeaderboardJockeyRsp")]
  public class GpLeaderboardJockeyRsp : global::ProtoBuf.IExtensible
  {
    public GpLeaderboardJockeyRsp() {}
    
    /// <summary>
    /// Friends and world entries go in separate repeated fields with tags 1 and 2. Decoding appends
    /// them in wire order and neither sorts nor merges the two lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<JockeyLeaderboardDesc> _friendsLeaderboards = new global::System.Collections.Generic.List<JockeyLeaderboardDesc>();
    [global::ProtoBuf.ProtoMember(1, Name = @"friendsLeaderboards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<JockeyLeaderboardDesc> friendsLeaderboards
    {
      get { return _friendsLeaderboards; }
    }

    private readonly global::System.Collections.Generic.List<JockeyLeaderboardDesc> _worldLeaderboards = new global::System.Collections.Generic.List<JockeyLeaderboardDesc>();
    [global::ProtoBuf.ProtoMember(2, Name = @"worldLeaderboards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<JockeyLeaderboardDesc> worldLeaderboards
    {
      get { return _worldLeaderboards; }
    }

    /// <summary>
    /// The condition sits at tag 3 here but at tag 1 in the request, so each class must keep its
    /// own numbering.
    /// </summary>
    private int _condition;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"condition", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int condition
    {
      get { return _condition; }
      set { _condition = value; }
    }

    /// <summary>
    /// Null when the total was left out of the message. The getter then gives 0, so
    /// totalNumberInFriendsSpecified is the only way to tell an absent total from a real 0.
    /// </summary>
    private int? _totalNumberInFriends;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"totalNumberInFriends", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int totalNumberInFriends
    {
      get { return _totalNumberInFriends ?? default(int); }
      set { _totalNumberInFriends = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totalNumberInFriendsSpecified
    {
      get { return _totalNumberInFriends != null; }
      // Acts only when the flag flips. For example, with the field null, setting true stores
      // this.totalNumberInFriends, which is 0, so a total of 0 is then written. Setting false on a
      // value of 7 clears it to null, and the field is dropped.
      set { if (value == (_totalNumberInFriends == null))_totalNumberInFriends = value ? this.totalNumberInFriends : (int?)null; }
    }
    /// <summary>
    /// protobuf-net calls the ShouldSerialize member by name to skip the field while it is
    /// unspecified. The Reset member follows the System.ComponentModel naming for clearing it.
    /// </summary>
    private bool ShouldSerializetotalNumberInFriends() { return totalNumberInFriendsSpecified; }
    private void ResettotalNumberInFriends() { totalNumberInFriendsSpecified = false; }

    /// <summary>
    /// Same nullable pattern as the friends total. After reading a message with no tag 5,
    /// totalNumberInWorld reads 0 and totalNumberInWorldSpecified is false, and rewriting the
    /// message omits the field again.
    /// </summary>
    private int? _totalNumberInWorld;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"totalNumberInWorld", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int totalNumberInWorld
    {
      get { return _totalNumberInWorld ?? default(int); }
      set { _totalNumberInWorld = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totalNumberInWorldSpecified
    {
      get { return _totalNumberInWorld != null; }
      set { if (value == (_totalNumberInWorld == null))_totalNumberInWorld = value ? this.totalNumberInWorld : (int?)null; }
    }
    private bool ShouldSerializetotalNumberInWorld() { return totalNumberInWorldSpecified; }
    private void ResettotalNumberInWorld() { totalNumberInWorldSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Adds an optional characterIndex at tag 2 between condition and friendUserIds. As a result,
  /// friendUserIds sits at tag 3 here but at tag 2 in the Jockey request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpLeaderboardAniformReq")]
  public class GpLeaderboardAniformReq : global::ProtoBuf.IExtensible
  {
    public GpLeaderboardAniformReq() {}
    
    private int _condition;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"condition", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int condition
    {
      get { return _condition; }
      set { _condition = value; }
    }

    /// <summary>
    /// Leaving characterIndex unset keeps it off the wire. Assigning any value, even 0, marks it
    /// specified and sends it.
    /// </summary>
    private int? _characterIndex;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"characterIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int characterIndex
    {
      get { return _characterIndex ?? default(int); }
      set { _characterIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool characterIndexSpecified
    {
      get { return _characterIndex != null; }
      set { if (value == (_characterIndex == null))_characterIndex = value ? this.characterIndex : (int?)null; }
    }
    private bool ShouldSerializecharacterIndex() { return characterIndexSpecified; }
    private void ResetcharacterIndex() { characterIndexSpecified = false; }

    /// <summary>
    /// Never null, and decoding appends to it. The property has no setter, so callers add ids to
    /// this list rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _friendUserIds = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name = @"friendUserIds", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> friendUserIds
    {
      get { return _friendUserIds; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GpLeaderboardAniformRsp")]
  public class GpLeaderboardAniformRsp : global::ProtoBuf.IExtensible
  {
    public GpLeaderboardAniformRsp() {}
    
    private readonly global::System.Collections.Generic.List<AniformLeaderboardDesc> _friendsLeaderboards = new global::System.Collections.Generic.List<AniformLeaderboardDesc>();
    [global::ProtoBuf.ProtoMember(1, Name = @"friendsLeaderboards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AniformLeaderboardDesc> friendsLeaderboards
    {
      get { return _friendsLeaderboards; }
    }

    private readonly global::System.Collections.Generic.List<AniformLeaderboardDesc> _worldLeaderboards = new global::System.Collections.Generic.List<AniformLeaderboardDesc>();
    [global::ProtoBuf.ProtoMember(2, Name = @"worldLeaderboards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AniformLeaderboardDesc> worldLeaderboards
    {
      get { return _worldLeaderboards; }
    }

    private int _condition;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"condition", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int condition
    {
      get { return _condition; }
      set { _condition = value; }
    }

    private int? _characterIndex;
    /// <summary>
    /// Optional at tag 4 here. A reply with no characterIndex reads as 0, so
    /// characterIndexSpecified separates that case from index 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"characterIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int characterIndex
    {
      get { return _characterIndex ?? default(int); }
      set { _characterIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool characterIndexSpecified
    {
      get { return _characterIndex != null; }
      set { if (value == (_characterIndex == null))_characterIndex = value ? this.characterIndex : (int?)null; }
    }
    private bool ShouldSerializecharacterIndex() { return characterIndexSpecified; }
    private void ResetcharacterIndex() { characterIndexSpecified = false; }

    private int? _totalNumberInFriends;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"totalNumberInFriends", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int totalNumberInFriends
    {
      get { return _totalNumberInFriends ?? default(int); }
      set { _totalNumberInFriends = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totalNumberInFriendsSpecified
    {
      get { return _totalNumberInFriends != null; }
      set { if (value == (_totalNumberInFriends == null))_totalNumberInFriends = value ? this.totalNumberInFriends : (int?)null; }
    }
    private bool ShouldSerializetotalNumberInFriends() { return totalNumberInFriendsSpecified; }
    private void ResettotalNumberInFriends() { totalNumberInFriendsSpecified = false; }

    /// <summary>
    /// The totals use tags 5 and 6 here, one higher than in the Jockey response, because
    /// characterIndex takes tag 4.
    /// </summary>
    private int? _totalNumberInWorld;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"totalNumberInWorld", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int totalNumberInWorld
    {
      get { return _totalNumberInWorld ?? default(int); }
      set { _totalNumberInWorld = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totalNumberInWorldSpecified
    {
      get { return _totalNumberInWorld != null; }
      set { if (value == (_totalNumberInWorld == null))_totalNumberInWorld = value ? this.totalNumberInWorld : (int?)null; }
    }
    private bool ShouldSerializetotalNumberInWorld() { return totalNumberInWorldSpecified; }
    private void ResettotalNumberInWorld() { totalNumberInWorldSpecified = false; }

    /// <summary>
    /// Keeps unknown fields from the sender so they survive a read-modify-write round trip. The
    /// object is created only when GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
}
}
}
