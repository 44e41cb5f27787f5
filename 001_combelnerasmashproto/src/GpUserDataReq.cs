/*
 * Asks for the player's data and can name a login language. When the language is unset, nothing is
 * written for field 1.
 */
using System;
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpUserDataReq")]
  public class GpUserDataReq : global::ProtoBuf.IExtensible
  {
    private string _loginLanguage;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loginLanguage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string loginLanguage
    {
      // Reads as an empty string when unset, so callers can't tell it from an explicitly sent
      // empty string without checking loginLanguageSpecified.
      get { return _loginLanguage ?? ""; }
      set { _loginLanguage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool loginLanguageSpecified
    {
      get { return _loginLanguage != null; }
      set 
			{ 
				// Assigning null to loginLanguage also clears the flag. Turning the flag on while
				// unset stores an empty string, which is then sent.
				if(value == (_loginLanguage == null))
					_loginLanguage = value ? this.loginLanguage : (string)null; 
			}
    }
    private bool ShouldSerializeloginLanguage() { return loginLanguageSpecified; } 
    private void ResetloginLanguage() { loginLanguageSpecified = false; } 
  
    #region IExtensible
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
}
