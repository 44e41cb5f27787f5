/*
 * Sends the client's UserData to the server for storing, wrapped as the single required field 1.
 * The extension object keeps any fields this class has no member for, so they are written back out
 * if the message is serialized again.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpUserDataStoreReq")]
  public class GpUserDataStoreReq : global::ProtoBuf.IExtensible
  {
    
    private UserData _user_data;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserData user_data
    {
      get { return _user_data; }
      set { _user_data = value; }
    }
  
    #region IExtensible
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
  
}
