/*
 * Asks for a character's data with an explicit level, carrying four required ints and an optional
 * selfCharacterId. The members are declared in the order 1, 2, 4, 5, 3, but protobuf-net matches
 * fields by tag. Moving declarations around therefore changes nothing, while changing a tag number
 * breaks the exchange with the other side.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpDebugCharacterDataReq")]
  public class GpDebugCharacterDataReq : global::ProtoBuf.IExtensible
  {
    private int _characterIndex;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"characterIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int characterIndex
    {
      get { return _characterIndex; }
      set { _characterIndex = value; }
    }
    
    /// <summary>
    /// characterLevel is required and sent as a plain varint. A 0 or negative value is sent as
    /// given, and a negative one takes ten bytes.
    /// </summary>
    private int _characterLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"characterLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int characterLevel
    {
      get { return _characterLevel; }
      set { _characterLevel = value; }
    }

    private int _characterId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"characterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int characterId
    {
      get { return _characterId; }
      set { _characterId = value; }
    }

    private int _user_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    
    /// <summary>
    /// Tag 3 belongs to this optional field even though it is declared last. It is written only
    /// when set and reads as 0 otherwise.
    /// </summary>
    private int? _selfCharacterId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"selfCharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int selfCharacterId
    {
      get { return _selfCharacterId ?? default(int); }
      set { _selfCharacterId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool selfCharacterIdSpecified
    {
      get { return _selfCharacterId != null; }
      set 
			{ 
				// Setting the flag to true while unset stores 0, and setting it to false clears
				// any stored value.
				if(value == (_selfCharacterId == null))
					_selfCharacterId = value ? this.selfCharacterId : (int?)null; 
			}
    }
    private bool ShouldSerializeselfCharacterId() { return selfCharacterIdSpecified; } 
    private void ResetselfCharacterId() { selfCharacterIdSpecified = false; } 
  
    #region IExtensible
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
}
