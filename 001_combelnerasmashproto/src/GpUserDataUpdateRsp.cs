/*
 * Returns updated player data or nothing. userData is optional and a null value is not written, so
 * a receiver of a message without field 1 sees null and has to check for it before use.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpUserDataUpdateRsp")]
  public class GpUserDataUpdateRsp : global::ProtoBuf.IExtensible
	{
    
    private UserData _userData = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserData userData
    {
      get { return _userData; }
      set { _userData = value; }
    }
    #region IExtensible
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
  
}
