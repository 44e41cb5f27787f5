/*
 * Field layout as EldaNor reads and writes it: optional socialType, platformType (a null backing
 * field means absent; the Specified flag follows the value); repeated friends.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"GpFriendJudgeRsp")]
  public partial class GpFriendJudgeRsp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Readonly list of FriendItem entries for field 1. It is never null, and decoding adds to
    /// whatever it already holds, so a reused instance needs clearing first.
    /// </summary>
    private readonly List<FriendItem> _friends = new List<FriendItem>();
    [ProtoMember(1, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<FriendItem> friends
    {
      get { return _friends; }
    }

    /// <summary>
    /// Nullable so that field 2 can be absent. The getter maps absent to the fixed enum member it
    /// names, and socialTypeSpecified reports whether the field is really present.
    /// </summary>
    private SocialNetworkType? _socialType;
    [ProtoMember(2, IsRequired = false, Name=@"socialType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SocialNetworkType socialType
    {
      get { return _socialType ?? SocialNetworkType.QQ; }
      set { _socialType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool socialTypeSpecified
    {
      get { return _socialType != null; }
      // Turning the flag on for an absent field records the fallback member as a real value that
      // will be written. Turning it off discards the stored member.
      set { if (value == (_socialType == null)) _socialType = value ? this.socialType : (SocialNetworkType?)null; }
    }
    private bool ShouldSerializesocialType() { return socialTypeSpecified; }
    private void ResetsocialType() { socialTypeSpecified = false; }

    private PlatformType? _platformType;
    [ProtoMember(3, IsRequired = false, Name=@"platformType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PlatformType platformType
    {
      get { return _platformType ?? PlatformType.GOOGLE; }
      // Same absent-to-fallback mapping as socialType, for field 3.
      set { _platformType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool platformTypeSpecified
    {
      get { return _platformType != null; }
      set { if (value == (_platformType == null)) _platformType = value ? this.platformType : (PlatformType?)null; }
    }
    /// <summary>
    /// protobuf-net looks this up by name to decide whether field 3 is written.
    /// </summary>
    private bool ShouldSerializeplatformType() { return platformTypeSpecified; }
    private void ResetplatformType() { platformTypeSpecified = false; }

    /// <summary>
    /// Stores fields outside this contract so they are kept across a decode and re-encode. It is
    /// created lazily through the IExtensible member below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
