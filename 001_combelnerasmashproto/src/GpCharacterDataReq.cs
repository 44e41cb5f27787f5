/*
 * Asks for one character's data. It carries three required ints (user_id, character_index,
 * my_character_index) that are always written, and two optional ints, selfCharacterId and
 * fight_type, written only when set. Tags 1 to 5 fix the wire layout whatever order the members
 * are declared in.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpCharacterDataReq")]
  public class GpCharacterDataReq : global::ProtoBuf.IExtensible
  {
    private int _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    
    /// <summary>
    /// character_index and my_character_index are separate required fields with tags 2 and 5.
    /// Assigning one has no effect on the other, and each goes out as 0 if never set.
    /// </summary>
    private int _character_index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"character_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int character_index
    {
      get { return _character_index; }
      set { _character_index = value; }
    }
    
    /// <summary>
    /// Unset reads as 0. Assign a value or set selfCharacterIdSpecified to true to send it, even
    /// when the value is 0.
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
				// Example: from unset, Specified = true stores 0. From 12, Specified = false
				// stores null, so later reads return 0 and field 3 is left off.
				if(value == (_selfCharacterId == null))
					_selfCharacterId = value ? this.selfCharacterId : (int?)null; 
			}
    }
    private bool ShouldSerializeselfCharacterId() { return selfCharacterIdSpecified; } 
    private void ResetselfCharacterId() { selfCharacterIdSpecified = false; } 
    
    /// <summary>
    /// fight_type is independent of selfCharacterId. With both unset, only tags 1, 2 and 5 appear
    /// in the message.
    /// </summary>
    private int? _fight_type;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fight_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fight_type
    {
      get { return _fight_type ?? default(int); }
      set { _fight_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fight_typeSpecified
    {
      get { return _fight_type != null; }
      set 
			{ 
				if(value == (_fight_type == null))
					_fight_type = value ? this.fight_type : (int?)null; 
			}
    }
    private bool ShouldSerializefight_type() { return fight_typeSpecified; } 
    private void Resetfight_type() { fight_typeSpecified = false; } 

    private int _my_character_index;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"my_character_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int my_character_index
    {
      get { return _my_character_index; }
      set { _my_character_index = value; }
    }
  
    #region IExtensible
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
}
