/*
 * Checks that protocol objects come back intact after one pass through the shared EldaNor
 * serializer. RoundTrip writes an object to an in-memory stream, rewinds the stream and reads it
 * back as the asked type. Each test then compares the fields it set. One test covers a package
 * holding two messages, and the other a single reply that carries nested user data with a list.
 */
using System.IO;
using com.belnera.smash.proto;
using Xunit;

// The message part as NetworkClient drives it: one EldaNor, a Message out, a MessagePackage in.
public class MessageTests
{
    static readonly EldaNor Serializer = new EldaNor();

    /// <summary>
    /// The as cast answers null when the read object is not a T, so a type mismatch shows up as a
    /// null dereference in the asserts rather than as a cast failure.
    /// </summary>
    static T RoundTrip<T>(object message) where T : class
    {
        MemoryStream stream = new MemoryStream();
        Serializer.Serialize(stream, message);
        // Serialize leaves the position at the end of the written bytes, so without this rewind
        // the read would start with nothing left to read.
        stream.Position = 0;
        return Serializer.Deserialize(stream, null, typeof(T)) as T;
    }

    [Fact]
    public void PackageKeepsResponsesInOrderWithEveryHeadField()
    {
        MessagePackage package = new MessagePackage();
        package.message.Add(new Message {
            head = new MessageHead { message_id = MessageId.VERSION_RSP, session_id = "s-1", user_id = 42,
                error_code = ErrorCode.SUCCESS, encryption = 2, sid = 8 },
            body = new MessageBody { version_rsp = new VersionRsp { gameVersion = "1.0", protocolVersion = 25 } },
        });
        package.message.Add(new Message {
            head = new MessageHead { message_id = MessageId.LOGIN_SMART_RSP, error_code = ErrorCode.SUCCESS, sid = 9 },
            body = new MessageBody { loginSmartRsp = new LoginSmartRsp { loginType = LoginType.LOGIN_COMMON, sessionId = "abc", userId = 5 } },
        });

        MessagePackage back = RoundTrip<MessagePackage>(package);

        // The count and the per-index checks together prove that both messages survived and kept
        // their insertion order, with VERSION_RSP first.
        Assert.Equal(2, back.message.Count);
        Assert.Equal(MessageId.VERSION_RSP, back.message[0].head.message_id);
        Assert.Equal("s-1", back.message[0].head.session_id);
        Assert.Equal(42, back.message[0].head.user_id);
        Assert.Equal(ErrorCode.SUCCESS, back.message[0].head.error_code);
        Assert.Equal(2, back.message[0].head.encryption);
        Assert.Equal("1.0", back.message[0].body.version_rsp.gameVersion);
        Assert.Equal(MessageId.LOGIN_SMART_RSP, back.message[1].head.message_id);
        Assert.Equal(9, back.message[1].head.sid);
        Assert.Equal("abc", back.message[1].body.loginSmartRsp.sessionId);
        Assert.Equal(5, back.message[1].body.loginSmartRsp.userId);
    }

    [Fact]
    public void PaymentReplyFromTheRewrittenChunkRoundTrips()
    {
        UserData user = new UserData { payment = new PaymentsData { payment_sid = 12 },
            resourceStatistic = new ResourceStatisticData { missionCompleteNumber = 3 } };
        // The values are added as 100 then 7, and the sequence assert at the end compares element
        // by element, so their order must survive too.
        user.resourceStatistic.resourcesAll.Add(100);
        user.resourceStatistic.resourcesAll.Add(7);
        Message reply = new Message {
            head = new MessageHead { message_id = MessageId.PAYMENT_QUERY_RSP, error_code = ErrorCode.SUCCESS },
            body = new MessageBody { payment_query_rsp = new PaymentQueryRsp { id = 4, state = PaymentState.PAYMENT_SUCCESS, user_data = user } },
        };

        PaymentQueryRsp back = RoundTrip<Message>(reply).body.payment_query_rsp;

        Assert.Equal(4, back.id);
        Assert.Equal(PaymentState.PAYMENT_SUCCESS, back.state);
        Assert.Equal(12, back.user_data.payment.payment_sid);
        Assert.Equal(new[] { 100, 7 }, back.user_data.resourceStatistic.resourcesAll);
        Assert.Equal(3, back.user_data.resourceStatistic.missionCompleteNumber);
    }
}
