/*
 * Returns a player's data to the client: one UserData message, any number of CharacterExtInfo
 * entries and a server time value. Fields are matched by their tag numbers, not by the order they
 * are declared in, so renumbering any of them breaks messages exchanged with the other side.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpUserDataRsp")]
  public class GpUserDataRsp : global::ProtoBuf.IExtensible
  {
    
    private UserData _user_data;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserData user_data
    {
      get { return _user_data; }
      set { _user_data = value; }
    }
  
    /// <summary>
    /// The list is created once and never replaced. Deserialization appends entries into it, and an
    /// empty list puts nothing on the wire.
    /// </summary>
    private readonly List<CharacterExtInfo> _character_exts = new List<CharacterExtInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"character_exts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<CharacterExtInfo> character_exts
    {
      get { return _character_exts; }
    }

    private int _time_server;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"time_server", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int time_server
    {
      get { return _time_server; }
      set { _time_server = value; }
    }
  
    #region IExtensible
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
  
}
