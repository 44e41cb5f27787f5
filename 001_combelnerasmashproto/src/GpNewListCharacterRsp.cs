/*
 * Returns opponents grouped by fight mode in five repeated CharacterDesc lists, each with its own
 * tag from 1 to 5. Every list is created with the object and exposed only through a getter, so
 * callers can add to it or read from it but can't replace it. Deserialization appends into these
 * same lists.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpNewListCharacterRsp")]
	public class GpNewListCharacterRsp : global::ProtoBuf.IExtensible
	{
	  /// <summary>
	  /// An empty list writes nothing, so a receiver sees an empty list both when the mode had no
	  /// opponents and when the sender never filled it.
	  /// </summary>
	  private readonly List<CharacterDesc> _pit_fight_characters = new List<CharacterDesc>();
	  [global::ProtoBuf.ProtoMember(1, Name=@"pit_fight_characters", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  public List<CharacterDesc> pit_fight_characters
	  {
	    get { return _pit_fight_characters; }
	  }
	  
	  private readonly List<CharacterDesc> _daily_fight_characters = new List<CharacterDesc>();
	  [global::ProtoBuf.ProtoMember(2, Name=@"daily_fight_characters", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  public List<CharacterDesc> daily_fight_characters
	  {
	    get { return _daily_fight_characters; }
	  }
	  
	  private readonly List<CharacterDesc> _tournament_characters = new List<CharacterDesc>();
	  [global::ProtoBuf.ProtoMember(3, Name=@"tournament_characters", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  public List<CharacterDesc> tournament_characters
	  {
	    get { return _tournament_characters; }
	  }
	  
	  private readonly List<CharacterDesc> _boss_fight_characters = new List<CharacterDesc>();
	  [global::ProtoBuf.ProtoMember(4, Name=@"boss_fight_characters", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  public List<CharacterDesc> boss_fight_characters
	  {
	    get { return _boss_fight_characters; }
	  }
	  
	  /// <summary>
	  /// Field 5 is matched by its tag. Renaming the property leaves the wire format unchanged, but
	  /// changing the number does not.
	  /// </summary>
	  private readonly List<CharacterDesc> _challangeFightCharacters = new List<CharacterDesc>();
	  [global::ProtoBuf.ProtoMember(5, Name=@"challangeFightCharacters", DataFormat = global::ProtoBuf.DataFormat.Default)]
	  public List<CharacterDesc> challangeFightCharacters
	  {
	    get { return _challangeFightCharacters; }
	  }
	
	  #region IExtensible
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  #endregion
	}
  
}
