/*
 * Asks the server for a list of opponent characters for one of the player's characters. Only
 * character_id is always sent. The other six fields are optional, and each has a nullable backing
 * field with a matching Specified flag, ShouldSerialize method and Reset method, so the sender
 * decides exactly which of them go on the wire. A receiver reading an unsent field gets 0, or
 * PIT_FIGHT for request_type, and must use the Specified flags to see whether the value was
 * actually sent.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpListCharacterReq")]
  public class GpListCharacterReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required, so it is written even when 0, and there is no flag to leave it out.
    /// </summary>
    private int _character_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int character_id
    {
      get { return _character_id; }
      set { _character_id = value; }
    }
    
    /// <summary>
    /// Setting enemy_id, even to 0, marks it as sent. Only enemy_idSpecified = false or
    /// Resetenemy_id removes it again.
    /// </summary>
    private int? _enemy_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enemy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int enemy_id
    {
      get { return _enemy_id ?? default(int); }
      set { _enemy_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enemy_idSpecified
    {
      get { return _enemy_id != null; }
      set 
			{ 
				// Example: with nothing stored, setting the flag to true stores 0, and the field
				// is then sent as 0. With 7 stored, setting it to true changes nothing, and
				// setting it to false drops the 7.
				if(value == (_enemy_id == null))
					_enemy_id = value ? this.enemy_id : (int?)null; 
			}
    }
    /// <summary>
    /// protobuf-net checks this before writing field 2, so an unset enemy_id costs no bytes.
    /// </summary>
    private bool ShouldSerializeenemy_id() { return enemy_idSpecified; } 
    private void Resetenemy_id() { enemy_idSpecified = false; } 
    
    private int? _enemy_character_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"enemy_character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int enemy_character_id
    {
      get { return _enemy_character_id ?? default(int); }
      set { _enemy_character_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enemy_character_idSpecified
    {
      get { return _enemy_character_id != null; }
      set 
			{ 
				if(value == (_enemy_character_id == null))
					_enemy_character_id = value ? this.enemy_character_id : (int?)null; 
			}
    }
    private bool ShouldSerializeenemy_character_id() { return enemy_character_idSpecified; } 
    private void Resetenemy_character_id() { enemy_character_idSpecified = false; } 
    
    /// <summary>
    /// The enum travels as its plain integer value. When the field was not sent, the getter reports
    /// NORMAL_REQ, so code reading request_type can't tell an explicit NORMAL_REQ from no type at all
    /// without request_typeSpecified.
    /// </summary>
    private CharacterRequestType? _request_type;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"request_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CharacterRequestType request_type
    {
      get { return _request_type ?? CharacterRequestType.NORMAL_REQ; }
      set { _request_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool request_typeSpecified
    {
      get { return _request_type != null; }
      set 
			{ 
				// Turning the flag on while unset keeps the getter's fallback, so NORMAL_REQ is
				// then stored and sent explicitly.
				if(value == (_request_type == null))
					_request_type = value ? this.request_type : (CharacterRequestType?)null; 
			}
    }
    private bool ShouldSerializerequest_type() { return request_typeSpecified; } 
    private void Resetrequest_type() { request_typeSpecified = false; } 
    
		
    /// <summary>
    /// Like the other optional numbers here, the value is written as a plain varint, so a negative
    /// value takes ten bytes on the wire.
    /// </summary>
    private int? _opponent_loser_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"opponent_loser_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int opponent_loser_id
    {
      get { return _opponent_loser_id ?? default(int); }
      set { _opponent_loser_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool opponent_loser_idSpecified
    {
      get { return _opponent_loser_id != null; }
      set 
			{ 
				if(value == (_opponent_loser_id == null))
					_opponent_loser_id = value ? this.opponent_loser_id : (int?)null; 
			}
    }
    private bool ShouldSerializeopponent_loser_id() { return opponent_loser_idSpecified; } 
    private void Resetopponent_loser_id() { opponent_loser_idSpecified = false; } 
    
    /// <summary>
    /// opponent_win_count and opponent_loss_count are independent: setting one does not mark the
    /// other as sent.
    /// </summary>
    private int? _opponent_win_count;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"opponent_win_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int opponent_win_count
    {
      get { return _opponent_win_count ?? default(int); }
      set { _opponent_win_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool opponent_win_countSpecified
    {
      get { return _opponent_win_count != null; }
      set 
			{ 
				if(value == (_opponent_win_count == null))
					_opponent_win_count = value ? this.opponent_win_count : (int?)null; 
			}
    }
    private bool ShouldSerializeopponent_win_count() { return opponent_win_countSpecified; } 
    private void Resetopponent_win_count() { opponent_win_countSpecified = false; } 
		
    private int? _opponent_loss_count;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"opponent_loss_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int opponent_loss_count
    {
      get { return _opponent_loss_count ?? default(int); }
      set { _opponent_loss_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool opponent_loss_countSpecified
    {
      get { return _opponent_loss_count != null; }
      set 
			{ 
				if(value == (_opponent_loss_count == null))
					_opponent_loss_count = value ? this.opponent_loss_count : (int?)null; 
			}
    }
    private bool ShouldSerializeopponent_loss_count() { return opponent_loss_countSpecified; } 
    private void Resetopponent_loss_count() { opponent_loss_countSpecified = false; } 
  
    #region IExtensible
		/// <summary>
		/// Holds any fields the reader met that this class has no member for, created only when
		/// first needed, so they are written back out if the message is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
}
