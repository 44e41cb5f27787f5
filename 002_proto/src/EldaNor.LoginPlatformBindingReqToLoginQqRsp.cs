/*
 * Reads and writes the protobuf wire form of the platform-binding and QQ login request and
 * response messages for a custom TypeModel, with one static Read or Write per message type. Each
 * Read loops over field headers until ReadFieldHeader returns zero. It creates and registers the
 * target object lazily, fills the member matching each field number, and sends any other field to
 * extension data. Each Write rejects subclasses and emits fields in ascending number order,
 * skipping null references and optional members whose Specified flag is false. It then replays the
 * stored extension data so that unknown fields survive a read-then-write round trip.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class EldaNor : TypeModel
{
    /// <summary>
    /// Decodes a LoginPlatformBindingReq, merging into the given instance when one is passed and
    /// creating one otherwise. Field numbers map as 1 loginType, 2 snId, 3 serialNumber, 4
    /// userName, 5 forced, 7 useSerialSuffix and 8 isBinded. Any other number, including 6, goes to
    /// extension data.
    /// </summary>
    private static global::com.belnera.smash.proto.LoginPlatformBindingReq Read(global::com.belnera.smash.proto.LoginPlatformBindingReq instance, ProtoReader source)
    {

        // Declared outside the loop so that each switch case below only has to assign it before it
        // is copied into instance.loginType.
        global::com.belnera.smash.proto.LoginType value = default(global::com.belnera.smash.proto.LoginType);
        int num;
        // ReadFieldHeader yields the field number of the next header and zero at the end of the
        // message, which stops the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
        	if (num == 1)
        	{
        		// The object is created only when the first field arrives. NoteObject registers it
        		// with the reader so that reference tracking sees the same instance that is
        		// returned.
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingReq(), source);
	
				// num is reused to hold the raw enum number. This is harmless because the loop
				// overwrites num with the next header before testing it again.
				num = source.ReadInt32();
				// Maps wire numbers to LoginType explicitly rather than by casting. For example, 6
				// becomes LOGIN_GOOGLE. Wire values 2 to 5 have no case, so they fall to the
				// default branch.
				switch (num)
        		{
        		case 1: value = global::com.belnera.smash.proto.LoginType.LOGIN_COMMON; break;
        		case 6: value = global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE; break;
        		case 7: value = global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON; break;
        		case 8: value = global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU; break;
        		case 9: value = global::com.belnera.smash.proto.LoginType.LOGIN_APPLE; break;
        		// An unlisted number is handed to ThrowEnumException instead of being stored as an
        		// undefined enum value.
        		default:
					source.ThrowEnumException(typeof(global::com.belnera.smash.proto.LoginType), num);
					break;
        		}
			
				instance.loginType = value;
				continue;
        	}
        	if (num == 2)
        	{
				if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingReq(), source);

            	string val = source.ReadString();
            	// A null result leaves any value already present in a merged instance untouched. A
            	// repeated field 2 overwrites the earlier value, so the last occurrence wins.
            	if (val != null)
					instance.snId = val;
            	continue;
        	}
        	// This inverted nesting routes 3 to the else branch, 4 and 5 to their own branches,
        	// and 7 and 8 inside the num != 5 block. Any number that matches none of these falls
        	// out of every branch to the extension-data step after the block.
        	if (num != 3)
        	{
        		if (num == 4)
        		{
        			if (instance == null)
						ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingReq(), source);

	            	string val = source.ReadString();
	            	if (val != null)
						instance.userName = val;
            		continue;
        		}
        		if (num != 5)
        		{
        			if (num == 7)
        			{
						if (instance == null)
							ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingReq(), source);
						
						// Boolean fields also set their Specified flag, so a decoded false can be
						// told apart from a field that was never sent.
						bool val = source.ReadBoolean();;
						instance.useSerialSuffix = val;
						instance.useSerialSuffixSpecified = true;
						continue;
        			}
        			if (num == 8)
        			{
						if (instance == null)
							ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingReq(), source);
						
						bool val = source.ReadBoolean();;
						instance.isBinded = val;
						instance.isBindedSpecified = true;
						continue;
        			}
        		}
        		else
        		{
        			if (instance == null)
						ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingReq(), source);
						
					bool val = source.ReadBoolean();;
					instance.forced = val;
					instance.forcedSpecified = true;
					continue;
        		}
        	}
			else
			{
				if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingReq(), source);

            	string val = source.ReadString();
            	if (val != null)
					instance.serialNumber = val;
            	continue;
			}

			// This line is reached only for field numbers with no member above, for example 6 or
			// 9. The raw field is kept on the instance so that a later write can reproduce it.
			if (instance == null)
				ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingReq(), source);
            
            source.AppendExtensionData(instance);
        }
        
        // An empty message never enters the loop, so the instance is created here. Callers
        // therefore always get a non-null object back.
        if (instance == null)
			ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingReq(), source);
        
        return instance;

    }
    /// <summary>
    /// Encodes a LoginPlatformBindingRsp. loginType (field 1) and userId (field 3) are written
    /// unconditionally, the strings only when non-null, and the remaining members only when their
    /// Specified flag is set.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.LoginPlatformBindingRsp instance, ProtoWriter dest)
    {
    	// Only the exact type is accepted. A subclass could carry members this method would
    	// silently drop, so it is reported through ThrowUnexpectedSubtype.
    	if (instance.GetType() != typeof(global::com.belnera.smash.proto.LoginPlatformBindingRsp))
			ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.LoginPlatformBindingRsp), instance.GetType());

			// Field 1 is always emitted, even for a default loginType. The header is a varint with
			// tag byte (1 << 3) | 0 = 0x08, followed by the mapped number.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// This must stay the inverse of the read tables. For example, LOGIN_APPLE is written
			// as 9 and read back from 9.
			switch (instance.loginType)
        	{
        	case global::com.belnera.smash.proto.LoginType.LOGIN_COMMON:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE:
				ProtoWriter.WriteInt32(6, dest);
				break;
			case global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON:
				ProtoWriter.WriteInt32(7, dest);
				break;
			case global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU:
				ProtoWriter.WriteInt32(8, dest);
				break;
			case global::com.belnera.smash.proto.LoginType.LOGIN_APPLE:
				ProtoWriter.WriteInt32(9, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, instance.loginType);
				break;
        	}
        
        	if (instance.snId != null)
        	{
            	ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            	ProtoWriter.WriteString(instance.snId, dest);
        	}
        
        	// userId is written even when it is zero. For example, 150 encodes as 0x18 0x96 0x01,
        	// where the tag is 3 << 3 = 24 and 150 is a two-byte varint. A negative value takes
        	// ten bytes, because WriteInt32 sign-extends it.
        	ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.userId, dest);
        
        	if (instance.sessionId != null)
        	{
            	ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            	ProtoWriter.WriteString(instance.sessionId, dest);
        	}
			
			// encryptionMethod is an optional int whose presence depends only on the flag. With
			// the flag cleared, no bytes are written for it, even when the value is non-zero.
			if (instance.encryptionMethodSpecified)
			{
            	ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
				ProtoWriter.WriteInt32(instance.encryptionMethod, dest);
			}
			
			// Both conditions are required. A set flag with a null array, or an array with a
			// cleared flag, writes nothing for field 6.
			if (instance.encryptionKeySpecified && instance.encryptionKey != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            	ProtoWriter.WriteBytes(instance.encryptionKey, dest);
            }
        
			if (instance.continuousLoginCountSpecified)
			{
            	ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
				ProtoWriter.WriteInt32(instance.continuousLoginCount, dest);
			}
			
			if (instance.cumulativeLoginCountSpecified)
			{
            	ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
				ProtoWriter.WriteInt32(instance.cumulativeLoginCount, dest);
			}
			
			if (instance.firstLoginTodaySpecified)
			{
            	ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
				ProtoWriter.WriteBoolean(instance.firstLoginToday, dest);
			}
			
			if (instance.socialLoginCountSpecified)
			{
            	ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
				ProtoWriter.WriteInt32(instance.socialLoginCount, dest);
			}
        
	        // Extension data is written last, after every known field, so that unknown fields
	        // captured by Read are re-emitted.
	        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes a LoginPlatformBindingRsp using the same numbering as its Write: 1 loginType, 2
    /// snId, 3 userId, 4 sessionId, 5 encryptionMethod, 6 encryptionKey, 7 continuousLoginCount, 8
    /// cumulativeLoginCount, 9 firstLoginToday and 10 socialLoginCount.
    /// </summary>
    private static global::com.belnera.smash.proto.LoginPlatformBindingRsp Read(global::com.belnera.smash.proto.LoginPlatformBindingRsp instance, ProtoReader source)
    {

        global::com.belnera.smash.proto.LoginType value = default(global::com.belnera.smash.proto.LoginType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
        	if (num == 1)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingRsp(), source);

				// This uses the same wire-to-enum table as the request reader. A mismatch with the
				// Write switch would corrupt round trips.
				num = source.ReadInt32();
				switch (num)
        		{
        		case 1: value = global::com.belnera.smash.proto.LoginType.LOGIN_COMMON; break;
        		case 6: value = global::com.belnera.smash.proto.LoginType.LOGIN_GOOGLE; break;
        		case 7: value = global::com.belnera.smash.proto.LoginType.LOGIN_AMAZON; break;
        		case 8: value = global::com.belnera.smash.proto.LoginType.LOGIN_NIBIRU; break;
        		case 9: value = global::com.belnera.smash.proto.LoginType.LOGIN_APPLE; break;
        		default:
					source.ThrowEnumException(typeof(global::com.belnera.smash.proto.LoginType), num);
					break;
        		}
			
				instance.loginType = value;
				continue;
        	}
        	if (num == 2)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingRsp(), source);
				
				string val = source.ReadString();
				if (val != null)
					instance.snId = val;
				continue;
        	}
        	if (num == 3)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingRsp(), source);

            	// userId has no Specified flag. A message without field 3 therefore leaves it at
            	// its default or merged value.
            	num = source.ReadInt32();
            	instance.userId = num;
            	continue;
        	}
        	// 4 is handled in the final else, 7 in the else of num != 7, and 5, 6 and 8 to 10 in
        	// their own branches. Anything else reaches the extension-data step.
        	if(num != 4)
        	{
        		if (num == 5)
        		{
        			if (instance == null)
						ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingRsp(), source);

	            	num = source.ReadInt32();
	            	instance.encryptionMethod = num;
					instance.encryptionMethodSpecified = true;
					continue;
        		}
        		if (num == 6)
        		{
        			if (instance == null)
						ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingRsp(), source);

            		// The current array is passed in so that a repeated field 6 is combined with
            		// the bytes already held rather than replacing them.
            		byte[] val = ProtoReader.AppendBytes(instance.encryptionKey, source);
            		if (val != null)
						instance.encryptionKey = val;
            		// The flag is set even when no bytes were assigned. This keeps the presence
            		// check in Write consistent with what was read.
            		instance.encryptionKeySpecified = true;
            		continue;
        		}
        		if( num != 7)
        		{
        			if (num == 8)
        			{
        				if (instance == null)
							ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingRsp(), source);

		            	num = source.ReadInt32();
		            	instance.cumulativeLoginCount = num;
						instance.cumulativeLoginCountSpecified = true;
						continue;
        			}
        			if (num == 9)
        			{
        				if (instance == null)
							ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingRsp(), source);

		            	bool val = source.ReadBoolean();
		            	instance.firstLoginToday = val;
						instance.firstLoginTodaySpecified = true;
						continue;
        			}
        			if (num == 10)
        			{
						if (instance == null)
							ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingRsp(), source);

		            	num = source.ReadInt32();
		            	instance.socialLoginCount = num;
						instance.socialLoginCountSpecified = true;
						continue;
					}
        		}
				else 
				{
					if (instance == null)
						ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingRsp(), source);

	            	num = source.ReadInt32();
	            	instance.continuousLoginCount = num;
					instance.continuousLoginCountSpecified = true;
					continue;
				}
        	}
			else
			{
				if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingRsp(), source);

            	string val = source.ReadString();
            	if (val != null)
					instance.sessionId = val;
            	continue;
			}

			// This line is reached only for numbers above 10 or for other unhandled tags. These
			// are preserved on the instance.
			if (instance == null)
				ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingRsp(), source);
				
			source.AppendExtensionData(instance);
        }
        
        if (instance == null)
			ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginPlatformBindingRsp(), source);

        return instance;

    }
    /// <summary>
    /// Encodes a LoginQqBindingReq as three optional strings: 1 sn_id, 2 serial_number and 3
    /// user_name. A null member is left off the wire entirely.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.LoginQqBindingReq instance, ProtoWriter dest)
    {
    	if (instance.GetType() != typeof(global::com.belnera.smash.proto.LoginQqBindingReq))
			ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.LoginQqBindingReq), instance.GetType());

        	if (instance.sn_id != null)
        	{
            	ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            	ProtoWriter.WriteString(instance.sn_id, dest);
        	}
        	if (instance.serial_number != null)
        	{
            	ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            	ProtoWriter.WriteString(instance.serial_number, dest);
        	}
        	if (instance.user_name != null)
        	{
            	ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            	ProtoWriter.WriteString(instance.user_name, dest);
        	}
	        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes a LoginQqBindingReq with the same 1 to 3 string numbering as its Write. Any other
    /// field is kept as extension data.
    /// </summary>
    private static global::com.belnera.smash.proto.LoginQqBindingReq Read(global::com.belnera.smash.proto.LoginQqBindingReq instance, ProtoReader source)
    {

        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
        	if (num == 1)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqBindingReq(), source);

            	string val = source.ReadString();
            	if (val != null)
					instance.sn_id = val;
            	continue;
        	}
        	if (num == 2)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqBindingReq(), source);

            	string val = source.ReadString();
            	if (val != null)
					instance.serial_number = val;
            	continue;
        	}
        	if (num == 3)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqBindingReq(), source);

            	string val = source.ReadString();
            	if (val != null)
					instance.user_name = val;
            	continue;
        	}

			if (instance == null)
				ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqBindingReq(), source);

            source.AppendExtensionData(instance);
        }
        
        // A message with no fields still yields a registered, empty instance.
        if (instance == null)
			ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqBindingReq(), source);

        return instance;

    }
    /// <summary>
    /// Encodes a LoginQqBindingRsp. user_id (field 2) is always written, while sn_id (field 1) and
    /// session_id (field 3) are written only when non-null.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.LoginQqBindingRsp instance, ProtoWriter dest)
    {
    	if (instance.GetType() != typeof(global::com.belnera.smash.proto.LoginQqBindingRsp))
			ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.LoginQqBindingRsp), instance.GetType());
        	if (instance.sn_id != null)
        	{
            	ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            	ProtoWriter.WriteString(instance.sn_id, dest);
        	}
        	// This is written even for zero, so a reader always receives field 2 from this writer.
        	ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.user_id, dest);
        	if (instance.session_id != null)
        	{
            	ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            	ProtoWriter.WriteString(instance.session_id, dest);
        	}

	        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes a LoginQqBindingRsp. Fields 1 and 3 are strings, field 2 is an int, and anything
    /// else goes to extension data.
    /// </summary>
    private static global::com.belnera.smash.proto.LoginQqBindingRsp Read(global::com.belnera.smash.proto.LoginQqBindingRsp instance, ProtoReader source)
    {

        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
        	if (num == 1)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqBindingRsp(), source);
					
				string val = source.ReadString();;
				if (val != null)
					instance.sn_id = val;
				continue;
        	}
        	if (num == 2)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqBindingRsp(), source);

            	// num is reused for the integer value, as elsewhere. The next loop test reads a
            	// fresh header.
            	num = source.ReadInt32();
            	instance.user_id = num;
            	continue;
        	}
        	if (num == 3)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqBindingRsp(), source);
					
				string val = source.ReadString();;
				if (val != null)
					instance.session_id = val;
				continue;
        	}

			if (instance == null)
				ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqBindingRsp(), source);

            source.AppendExtensionData(instance);
        }
        
        if (instance == null)
			ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqBindingRsp(), source);
			
		return instance;

    }
    /// <summary>
    /// Encodes a LoginQqReq. Fields 1 to 3 depend only on non-null values. buildName (4) and
    /// version (5) also need their Specified flag.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.LoginQqReq instance, ProtoWriter dest)
    {
    	if (instance.GetType() != typeof(global::com.belnera.smash.proto.LoginQqReq))
			ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.LoginQqReq), instance.GetType());
        	if (instance.sn_id != null)
        	{
            	ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            	ProtoWriter.WriteString(instance.sn_id, dest);
        	}
        	if (instance.serial_number != null)
        	{
            	ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            	ProtoWriter.WriteString(instance.serial_number, dest);
        	}
        	if (instance.user_name != null)
        	{
            	ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            	ProtoWriter.WriteString(instance.user_name, dest);
        	}
			// A string whose flag is false is omitted even if it holds text, so setting the value
			// alone is not enough to send it.
			if (instance.buildNameSpecified && instance.buildName != null)
			{
            	ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            	ProtoWriter.WriteString(instance.buildName, dest);
            }
			if (instance.versionSpecified && instance.version != null)
			{
            	ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            	ProtoWriter.WriteString(instance.version, dest);
            }

	        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes a LoginQqReq, numbered 1 sn_id, 2 serial_number, 3 user_name, 4 buildName and 5
    /// version. Other numbers go to extension data.
    /// </summary>
    private static global::com.belnera.smash.proto.LoginQqReq Read(global::com.belnera.smash.proto.LoginQqReq instance, ProtoReader source)
    {

        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
        	if (num == 1)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqReq(), source);

            	string val = source.ReadString();
            	if (val != null)
					instance.sn_id = val;
            	continue;
        	}
        	if (num == 2)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqReq(), source);

            	string val = source.ReadString();
            	if (val != null)
					instance.serial_number = val;
            	continue;
        	}
        	if (num == 3)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqReq(), source);

            	string val = source.ReadString();
            	if (val != null)
					instance.user_name = val;
            	continue;
        	}
        	if (num == 4)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqReq(), source);

            	string val = source.ReadString();
            	if (val != null)
					instance.buildName = val;
            	// The flag is set whenever field 4 appears, even if ReadString returned null, so
            	// that a re-write reflects that the field was present.
            	instance.buildNameSpecified = true;
            	continue;
        	}
        	if (num == 5)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqReq(), source);

            	string val = source.ReadString();
            	if (val != null)
					instance.version = val;
            	instance.versionSpecified = true;
            	continue;
        	}

			if (instance == null)
				ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqReq(), source);

            source.AppendExtensionData(instance);
        }
        
        if (instance == null)
			ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqReq(), source);

        return instance;

    }
    /// <summary>
    /// Encodes a LoginQqRsp. The numbering differs from LoginPlatformBindingRsp: here the
    /// encryption method is field 4 and the key is field 5, rather than 5 and 6.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.LoginQqRsp instance, ProtoWriter dest)
    {
    	if (instance.GetType() != typeof(global::com.belnera.smash.proto.LoginQqRsp))
			ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.LoginQqRsp), instance.GetType());
        	if (instance.sn_id != null)
        	{
            	ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            	ProtoWriter.WriteString(instance.sn_id, dest);
        	}
        	ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.user_id, dest);
        	if (instance.session_id != null)
        	{
            	ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            	ProtoWriter.WriteString(instance.session_id, dest);
        	}
			// The method is sent only when flagged. user_id at field 2 is sent unconditionally
			// above.
			if (instance.encryptionMethodSpecified)
			{
            	ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteInt32(instance.encryptionMethod, dest);
			}
			if (instance.encryptionKeySpecified && instance.encryptionKey != null)
			{
            	ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            	ProtoWriter.WriteBytes(instance.encryptionKey, dest);
            }

	        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes a LoginQqRsp, numbered 1 sn_id, 2 user_id, 3 session_id, 4 encryptionMethod and 5
    /// encryptionKey. Unmatched fields go to extension data.
    /// </summary>
    private static global::com.belnera.smash.proto.LoginQqRsp Read(global::com.belnera.smash.proto.LoginQqRsp instance, ProtoReader source)
    {

        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
        	if (num == 1)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqRsp(), source);

            	string val = source.ReadString();
            	if (val != null)
					instance.sn_id = val;
            	continue;
        	}
        	if (num == 2)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqRsp(), source);

            	num = source.ReadInt32();
            	instance.user_id = num;
            	continue;
        	}
        	if (num == 3)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqRsp(), source);

            	string val = source.ReadString();
            	if (val != null)
					instance.session_id = val;
            	continue;
        	}
        	if (num == 4)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqRsp(), source);

            	num = source.ReadInt32();
            	instance.encryptionMethod = num;
				instance.encryptionMethodSpecified = true;
				continue;
        	}
        	if (num == 5)
        	{
        		if (instance == null)
					ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqRsp(), source);

            	// Passing the existing array means a repeated field 5 is combined with the earlier
            	// bytes instead of replacing them.
            	byte[] val = ProtoReader.AppendBytes(instance.encryptionKey, source);
            	if (val != null)
					instance.encryptionKey = val;
            	instance.encryptionKeySpecified = true;
            	continue;
        	}

			if (instance == null)
				ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqRsp(), source);

            // This catches every number above 5 and keeps it so the matching Write can re-emit it.
            source.AppendExtensionData(instance);
        }
        
        // Reached directly for an empty message, so the caller never receives null.
        if (instance == null)
			ProtoReader.NoteObject(instance = new global::com.belnera.smash.proto.LoginQqRsp(), source);

        return instance;

    }
}
