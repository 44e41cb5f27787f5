/*
 * Maps three payment states to the protobuf-net values 0, 1 and 2. PAYMENT_PROCESSING at 0 is also
 * default(PaymentState), so an unset state reads as processing.
 */
using ProtoBuf;
namespace com.belnera.smash.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"PaymentState")]
    public enum PaymentState
    {

        [global::ProtoBuf.ProtoEnum(Name = @"PAYMENT_PROCESSING", Value = 0)]
        PAYMENT_PROCESSING = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"PAYMENT_SUCCESS", Value = 1)]
        PAYMENT_SUCCESS = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"PAYMENT_FAILURE", Value = 2)]
        PAYMENT_FAILURE = 2
    }

}
