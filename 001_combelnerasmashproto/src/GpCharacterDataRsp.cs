/*
 * Returns data about a character together with sponsor prizes, a list of integer resources and an
 * optional daily start time, plus a second CharacterData in my_character_data. The two
 * CharacterData fields are required and separate, with tags 1 and 5. Both lists are filled by
 * appending during deserialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpCharacterDataRsp")]
  public class GpCharacterDataRsp : global::ProtoBuf.IExtensible
  {
    
    private CharacterData _character_data;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"character_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterData character_data
    {
      get { return _character_data; }
      set { _character_data = value; }
    }
  
    /// <summary>
    /// Repeated RewardEntry messages. The list is never null and is empty when none were sent.
    /// </summary>
    private readonly List<RewardEntry> _sponsor_prizes = new List<RewardEntry>();
    [global::ProtoBuf.ProtoMember(2, Name=@"sponsor_prizes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RewardEntry> sponsor_prizes
    {
      get { return _sponsor_prizes; }
    }

    /// <summary>
    /// Each int is written with its own tag rather than packed, and the order is kept as sent, so
    /// any reader that uses positions in resources depends on the sender's order.
    /// </summary>
    private readonly List<int> _resources = new List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> resources
    {
      get { return _resources; }
    }
    
    /// <summary>
    /// An absent value reads as 0, so check daily_start_timeSpecified before treating 0 as a real
    /// time.
    /// </summary>
    private int? _daily_start_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"daily_start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int daily_start_time
    {
      get { return _daily_start_time ?? default(int); }
      set { _daily_start_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool daily_start_timeSpecified
    {
      get { return _daily_start_time != null; }
      set 
			{ 
				// Turning the flag off drops any stored time. Turning it on while unset stores 0,
				// which is then sent.
				if(value == (_daily_start_time == null))
					_daily_start_time = value ? this.daily_start_time : (int?)null; 
			}
    }
    private bool ShouldSerializedaily_start_time() { return daily_start_timeSpecified; } 
    private void Resetdaily_start_time() { daily_start_timeSpecified = false; } 
    
    private CharacterData _my_character_data;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"my_character_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharacterData my_character_data
    {
      get { return _my_character_data; }
      set { _my_character_data = value; }
    }
  
    #region IExtensible
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
}
