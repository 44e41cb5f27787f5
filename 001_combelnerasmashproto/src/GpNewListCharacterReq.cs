/*
 * Asks for opponent lists with a character id and a class division, both always sent. It can also
 * carry a fight type and a last enemy type, which are written only when set through their
 * properties or Specified flags.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpNewListCharacterReq")]
	public class GpNewListCharacterReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both required ints are written even at 0, so a 0 here looks the same on the wire as a value
    /// that was never assigned.
    /// </summary>
    private int _character_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int character_id
    {
      get { return _character_id; }
      set { _character_id = value; }
    }
    
    private int _class_division;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"class_division", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int class_division
    {
      get { return _class_division; }
      set { _class_division = value; }
    }
    
    /// <summary>
    /// Reading fight_type when unset yields 0, the same as an explicit 0. fight_typeSpecified is
    /// the only way to tell them apart.
    /// </summary>
    private int? _fight_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fight_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
				// Clearing the flag sets the field back to null. Setting it while unset stores 0,
				// and that 0 goes on the wire.
				if(value == (_fight_type == null))
					_fight_type = value ? this.fight_type : (int?)null; 
			}
    }
    private bool ShouldSerializefight_type() { return fight_typeSpecified; } 
    private void Resetfight_type() { fight_typeSpecified = false; } 
    
    /// <summary>
    /// lastEnemyType follows the same optional pattern and is independent of fight_type, so either
    /// can be sent alone.
    /// </summary>
    private int? _lastEnemyType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lastEnemyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastEnemyType
    {
      get { return _lastEnemyType ?? default(int); }
      set { _lastEnemyType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastEnemyTypeSpecified
    {
      get { return _lastEnemyType != null; }
      set 
			{ 
				if(value == (_lastEnemyType == null))
					_lastEnemyType = value ? this.lastEnemyType : (int?)null; 
			}
    }
    private bool ShouldSerializelastEnemyType() { return lastEnemyTypeSpecified; } 
    private void ResetlastEnemyType() { lastEnemyTypeSpecified = false; } 
  
    #region IExtensible
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
}
