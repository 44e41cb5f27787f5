/*
 * Carries an optional count back from an icon selection. The nullable backing field lets a sender
 * leave the count out entirely, and readers must check changIconCountSpecified to tell an absent
 * count from a real zero.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpSelectIconRsp")]
  public class GpSelectIconRsp : global::ProtoBuf.IExtensible
  {
    private int? _changIconCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"changIconCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int changIconCount
    {
      get { return _changIconCount ?? default(int); }
      set { _changIconCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool changIconCountSpecified
    {
      get { return _changIconCount != null; }
      set 
			{ 
				// Acts only when the flag differs from the current state. Turning it on while
				// unset stores the getter's default, so the count becomes an explicit 0. Turning
				// it off clears any stored value.
				if(value == (_changIconCount == null))
					_changIconCount = value ? this.changIconCount : (int?)null; 
			}
    }
    private bool ShouldSerializechangIconCount() { return changIconCountSpecified; } 
    private void ResetchangIconCount() { changIconCountSpecified = false; } 
  
    #region IExtensible
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
}
