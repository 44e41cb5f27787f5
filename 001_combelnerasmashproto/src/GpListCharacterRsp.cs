/*
 * Returns a list of CharacterDesc entries as repeated field 1. The list always exists and starts
 * empty. It is filled in wire order when read, and a response with no entries writes no bytes for
 * it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GpListCharacterRsp")]
  public class GpListCharacterRsp : global::ProtoBuf.IExtensible
  {
    private readonly List<CharacterDesc> _characters = new List<CharacterDesc>();
    [global::ProtoBuf.ProtoMember(1, Name=@"characters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<CharacterDesc> characters
    {
      get { return _characters; }
    }
  
    #region IExtensible
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
  
}
