/*
 * Serializes a MessageId enum value into a protobuf stream as field 1 with the varint wire type,
 * as one piece of the partial EldaNor TypeModel. The single Write method first emits the field
 * header. It then compares the enum's numeric value against a fixed set of accepted numbers and
 * writes that same number through ProtoWriter. Any value outside that set is not written and is
 * instead passed to ProtoWriter.ThrowEnumException. The method is private and static, so it can
 * only be reached from within EldaNor, which supplies the ProtoWriter.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EldaNor : TypeModel
{
    /// <summary>
    /// Takes the enum value and the writer to append to and returns nothing; its result is the
    /// bytes added to dest. Each accepted case writes its own number unchanged, so the output is
    /// the enum's underlying integer rather than its position in the case list.
    /// </summary>
    private static void Write(com.belnera.smash.proto.MessageId messageId, ProtoWriter dest)
	{
	    // The header goes out before the value is checked. For an unaccepted value, the field 1
	    // header is therefore already in dest when the default branch runs. A header must be
	    // followed by its value, which is why every accepted case writes exactly one Int32.
	    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// Casting to int makes the switch compare the enum's underlying number. An enum variable
		// can hold any int even when no named member has it, and such values fall through to the
		// default branch.
		switch((int) messageId)
		{
			// Zero is accepted and written explicitly as a varint 0, so the field appears in the
			// output even for this value.
			case 0:
				ProtoWriter.WriteInt32(0, dest);
				break;
			case 1:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case 2:
				ProtoWriter.WriteInt32(2, dest);
				break;
			case 13:
				ProtoWriter.WriteInt32(13, dest);
				break;
			case 14:
				ProtoWriter.WriteInt32(14, dest);
				break;
			case 15:
				ProtoWriter.WriteInt32(15, dest);
				break;
			case 16:
				ProtoWriter.WriteInt32(16, dest);
				break;
			case 51:
				ProtoWriter.WriteInt32(51, dest);
				break;
			case 52:
				ProtoWriter.WriteInt32(52, dest);
				break;
			case 53:
				ProtoWriter.WriteInt32(53, dest);
				break;
			case 54:
				ProtoWriter.WriteInt32(54, dest);
				break;
			case 55:
				ProtoWriter.WriteInt32(55, dest);
				break;
			case 56:
				ProtoWriter.WriteInt32(56, dest);
				break;
			case 57:
				ProtoWriter.WriteInt32(57, dest);
				break;
			case 58:
				ProtoWriter.WriteInt32(58, dest);
				break;
			case 59:
				ProtoWriter.WriteInt32(59, dest);
				break;
			case 60:
				ProtoWriter.WriteInt32(60, dest);
				break;
			// Accepted numbers come in clusters with gaps. For example, 105, 106 and 113 have no
			// case, so an enum holding one of them reaches the default branch. Traced: a value of
			// 104 writes the header and then 104, while a value of 105 goes to the exception call.
			case 101:
				ProtoWriter.WriteInt32(101, dest);
				break;
			case 102:
				ProtoWriter.WriteInt32(102, dest);
				break;
			case 103:
				ProtoWriter.WriteInt32(103, dest);
				break;
			case 104:
				ProtoWriter.WriteInt32(104, dest);
				break;
			case 107:
				ProtoWriter.WriteInt32(107, dest);
				break;
			case 108:
				ProtoWriter.WriteInt32(108, dest);
				break;
			case 109:
				ProtoWriter.WriteInt32(109, dest);
				break;
			case 110:
				ProtoWriter.WriteInt32(110, dest);
				break;
			case 111:
				ProtoWriter.WriteInt32(111, dest);
				break;
			case 112:
				ProtoWriter.WriteInt32(112, dest);
				break;
			case 114:
				ProtoWriter.WriteInt32(114, dest);
				break;
			// A varint needs two bytes from 128 upward. So 201 here and 612 at the end each take
			// two bytes after the header, while 0 to 127 take one byte.
			case 201:
				ProtoWriter.WriteInt32(201, dest);
				break;
			case 202:
				ProtoWriter.WriteInt32(202, dest);
				break;
			case 203:
				ProtoWriter.WriteInt32(203, dest);
				break;
			case 204:
				ProtoWriter.WriteInt32(204, dest);
				break;
			case 207:
				ProtoWriter.WriteInt32(207, dest);
				break;
			case 208:
				ProtoWriter.WriteInt32(208, dest);
				break;
			case 209:
				ProtoWriter.WriteInt32(209, dest);
				break;
			// Case order has no effect on the result. 115 to 118 appear after 209 but match
			// exactly as they would if the cases were sorted.
			case 115:
				ProtoWriter.WriteInt32(115, dest);
				break;
			case 116:
				ProtoWriter.WriteInt32(116, dest);
				break;
			case 117:
				ProtoWriter.WriteInt32(117, dest);
				break;
			case 118:
				ProtoWriter.WriteInt32(118, dest);
				break;
			case 135:
				ProtoWriter.WriteInt32(135, dest);
				break;
			case 136:
				ProtoWriter.WriteInt32(136, dest);
				break;
			case 163:
				ProtoWriter.WriteInt32(163, dest);
				break;
			case 164:
				ProtoWriter.WriteInt32(164, dest);
				break;
			case 151:
				ProtoWriter.WriteInt32(151, dest);
				break;
			case 152:
				ProtoWriter.WriteInt32(152, dest);
				break;
			case 153:
				ProtoWriter.WriteInt32(153, dest);
				break;
			case 154:
				ProtoWriter.WriteInt32(154, dest);
				break;
			case 155:
				ProtoWriter.WriteInt32(155, dest);
				break;
			case 156:
				ProtoWriter.WriteInt32(156, dest);
				break;
			case 157:
				ProtoWriter.WriteInt32(157, dest);
				break;
			case 158:
				ProtoWriter.WriteInt32(158, dest);
				break;
			case 159:
				ProtoWriter.WriteInt32(159, dest);
				break;
			case 160:
				ProtoWriter.WriteInt32(160, dest);
				break;
			case 167:
				ProtoWriter.WriteInt32(167, dest);
				break;
			case 168:
				ProtoWriter.WriteInt32(168, dest);
				break;
			case 171:
				ProtoWriter.WriteInt32(171, dest);
				break;
			case 172:
				ProtoWriter.WriteInt32(172, dest);
				break;
			case 173:
				ProtoWriter.WriteInt32(173, dest);
				break;
			case 174:
				ProtoWriter.WriteInt32(174, dest);
				break;
			case 175:
				ProtoWriter.WriteInt32(175, dest);
				break;
			case 176:
				ProtoWriter.WriteInt32(176, dest);
				break;
			case 177:
				ProtoWriter.WriteInt32(177, dest);
				break;
			case 178:
				ProtoWriter.WriteInt32(178, dest);
				break;
			case 179:
				ProtoWriter.WriteInt32(179, dest);
				break;
			case 180:
				ProtoWriter.WriteInt32(180, dest);
				break;
			case 181:
				ProtoWriter.WriteInt32(181, dest);
				break;
			case 182:
				ProtoWriter.WriteInt32(182, dest);
				break;
			case 183:
				ProtoWriter.WriteInt32(183, dest);
				break;
			case 184:
				ProtoWriter.WriteInt32(184, dest);
				break;
			case 185:
				ProtoWriter.WriteInt32(185, dest);
				break;
			case 186:
				ProtoWriter.WriteInt32(186, dest);
				break;
			case 187:
				ProtoWriter.WriteInt32(187, dest);
				break;
			case 188:
				ProtoWriter.WriteInt32(188, dest);
				break;
			case 189:
				ProtoWriter.WriteInt32(189, dest);
				break;
			case 190:
				ProtoWriter.WriteInt32(190, dest);
				break;
			case 191:
				ProtoWriter.WriteInt32(191, dest);
				break;
			case 192:
				ProtoWriter.WriteInt32(192, dest);
				break;
			case 193:
				ProtoWriter.WriteInt32(193, dest);
				break;
			case 194:
				ProtoWriter.WriteInt32(194, dest);
				break;
			case 195:
				ProtoWriter.WriteInt32(195, dest);
				break;
			case 196:
				ProtoWriter.WriteInt32(196, dest);
				break;
			case 197:
				ProtoWriter.WriteInt32(197, dest);
				break;
			case 198:
				ProtoWriter.WriteInt32(198, dest);
				break;
			case 199:
				ProtoWriter.WriteInt32(199, dest);
				break;
			case 200:
				ProtoWriter.WriteInt32(200, dest);
				break;
			case 205:
				ProtoWriter.WriteInt32(205, dest);
				break;
			case 206:
				ProtoWriter.WriteInt32(206, dest);
				break;
			// This cluster covers 300 to 306 only. 299 and 307 have no case and are not written.
			case 300:
				ProtoWriter.WriteInt32(300, dest);
				break;
			case 301:
				ProtoWriter.WriteInt32(301, dest);
				break;
			case 302:
				ProtoWriter.WriteInt32(302, dest);
				break;
			case 303:
				ProtoWriter.WriteInt32(303, dest);
				break;
			case 304:
				ProtoWriter.WriteInt32(304, dest);
				break;
			case 305:
				ProtoWriter.WriteInt32(305, dest);
				break;
			case 306:
				ProtoWriter.WriteInt32(306, dest);
				break;
			case 401:
				ProtoWriter.WriteInt32(401, dest);
				break;
			case 402:
				ProtoWriter.WriteInt32(402, dest);
				break;
			case 501:
				ProtoWriter.WriteInt32(501, dest);
				break;
			case 502:
				ProtoWriter.WriteInt32(502, dest);
				break;
			case 503:
				ProtoWriter.WriteInt32(503, dest);
				break;
			case 504:
				ProtoWriter.WriteInt32(504, dest);
				break;
			case 505:
				ProtoWriter.WriteInt32(505, dest);
				break;
			case 506:
				ProtoWriter.WriteInt32(506, dest);
				break;
			case 507:
				ProtoWriter.WriteInt32(507, dest);
				break;
			case 508:
				ProtoWriter.WriteInt32(508, dest);
				break;
			case 550:
				ProtoWriter.WriteInt32(550, dest);
				break;
			case 551:
				ProtoWriter.WriteInt32(551, dest);
				break;
			case 552:
				ProtoWriter.WriteInt32(552, dest);
				break;
			case 553:
				ProtoWriter.WriteInt32(553, dest);
				break;
			case 554:
				ProtoWriter.WriteInt32(554, dest);
				break;
			case 555:
				ProtoWriter.WriteInt32(555, dest);
				break;
			case 556:
				ProtoWriter.WriteInt32(556, dest);
				break;
			case 557:
				ProtoWriter.WriteInt32(557, dest);
				break;
			case 560:
				ProtoWriter.WriteInt32(560, dest);
				break;
			case 561:
				ProtoWriter.WriteInt32(561, dest);
				break;
			case 601:
				ProtoWriter.WriteInt32(601, dest);
				break;
			case 602:
				ProtoWriter.WriteInt32(602, dest);
				break;
			case 603:
				ProtoWriter.WriteInt32(603, dest);
				break;
			case 604:
				ProtoWriter.WriteInt32(604, dest);
				break;
			case 605:
				ProtoWriter.WriteInt32(605, dest);
				break;
			case 606:
				ProtoWriter.WriteInt32(606, dest);
				break;
			case 607:
				ProtoWriter.WriteInt32(607, dest);
				break;
			case 608:
				ProtoWriter.WriteInt32(608, dest);
				break;
			case 609:
				ProtoWriter.WriteInt32(609, dest);
				break;
			case 610:
				ProtoWriter.WriteInt32(610, dest);
				break;
			case 611:
				ProtoWriter.WriteInt32(611, dest);
				break;
			case 612:
				ProtoWriter.WriteInt32(612, dest);
				break;
			// Any number without a case lands here, for example 3, 61 or 613, as well as negative
			// values.
			default:
				// No value bytes are written for the rejected number. The writer and the original
				// enum value are handed to protobuf-net's ThrowEnumException, which raises an
				// exception for the unmapped enum value.
				ProtoWriter.ThrowEnumException(dest, messageId);
				break;
		}
	}
}
