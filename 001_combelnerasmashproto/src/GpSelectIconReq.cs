/*
 * Carries the one integer the client sends to select a profile icon. The field is required, so it
 * always goes on the wire as field 1, and an icon of 0 is sent rather than left out.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpSelectIconReq")]
  public class GpSelectIconReq : global::ProtoBuf.IExtensible
  {
    private int _icon;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
	
  
    #region IExtensible
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
}
