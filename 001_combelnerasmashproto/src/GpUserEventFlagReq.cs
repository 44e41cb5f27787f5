/*
 * Defines a protobuf-net message whose only field carries a list of integers, with storage kept
 * for unrecognised extension fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.belnera.smash.proto
{
    [Serializable, ProtoContract(Name = @"GpUserEventFlagReq")]
    public class GpUserEventFlagReq : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Readonly and created eagerly so flags is never null; with no setter, deserialization
        /// appends decoded values into this same list.
        /// </summary>
        private readonly List<int> _flags = new List<int>();
        [ProtoMember(1, DataFormat = DataFormat.TwosComplement, Name = @"flags")]
        public List<int> flags
        {
            get { return _flags; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
