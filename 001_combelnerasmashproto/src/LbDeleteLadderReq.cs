/*
 * Field layout as EldaNor reads and writes it: always-present user_id; repeated
 * ladder_delete_struts.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto {
  [Serializable, ProtoContract(Name=@"LbDeleteLadderReq")]
  public partial class LbDeleteLadderReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Deletes ladder entries for one user. The user id goes under tag 1, and each slot to remove
    /// is a LadderDeleteStruts appended to the list under tag 2. The user id is required and always
    /// written, so an empty list sends only the id.
    /// </summary>
    private int _user_id;
    [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    /// <summary>
    /// This list is read-only, so add to it instead of replacing it.
    /// </summary>
    private readonly List<LadderDeleteStruts> _ladder_delete_struts = new List<LadderDeleteStruts>();
    [ProtoMember(2, Name=@"ladder_delete_struts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<LadderDeleteStruts> ladder_delete_struts
    {
      get { return _ladder_delete_struts; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
