/*
 * Describes one requirement's progress as a protocol-buffer message: an optional nested varPool
 * message and a completion flag that is always written.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using com.belnera.smash.proto;

namespace com.belnera.smash.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequirementProgressData")]
    public class RequirementProgressData : global::ProtoBuf.IExtensible
    {


        /// <summary>
        /// A null reference means absent, and with DefaultValue(null) protobuf-net skips the field
        /// while it is null. If the field is not sent, nothing here creates one on read.
        /// </summary>
        private VarPoolData _varPool = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"varPool", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public VarPoolData varPool
        {
            get { return _varPool; }
            set { _varPool = value; }
        }

        private bool _isCompleted;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is false, as key 0x10
        /// followed by 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"isCompleted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isCompleted
        {
            get { return _isCompleted; }
            set { _isCompleted = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
