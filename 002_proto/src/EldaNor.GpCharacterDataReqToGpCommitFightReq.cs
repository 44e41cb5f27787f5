/*
 * Converts three protobuf-net messages between objects and the protobuf wire format: it reads
 * GpCharacterDataReq, writes and reads GpCharacterDataRsp, and writes GpCommitFightReq. Each Read
 * loops over field headers until the current message or sub-message ends, creating the target
 * object only when one is needed, and keeps unknown fields as extension data. Each Write rejects
 * subclasses, emits the known fields in field-number order, and then appends any stored extension
 * data. Nested CharacterData, RewardEntry and FightRecordInfo values go through the matching
 * Read/Write overloads on this class, framed by sub-item tokens.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Pair_System_String_System_String = System.Collections.Generic.KeyValuePair<System.String, System.String>;

public sealed partial class EldaNor : TypeModel
{
    #region Sub-type serializers/deserializers
    
    /// <summary>
    /// Fills in a GpCharacterDataReq from the reader, merging into the given instance when one is
    /// passed. Fields 3 and 4 also set their Specified flags, while fields 1, 2 and 5 are stored
    /// without any presence marker. A field that appears twice keeps its last value.
    /// </summary>
    private static global::com.belnera.smash.proto.GpCharacterDataReq Read(global::com.belnera.smash.proto.GpCharacterDataReq instance, ProtoBuf.ProtoReader source)
    {
    	int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop
        // consumes exactly this message's fields and leaves the reader positioned for the caller.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // The object is created lazily on the first field and registered with the
                    // reader through NoteObject before any value is stored. When the caller
                    // supplies an instance, no new object is made.
                    if (instance == null) {
                        global::com.belnera.smash.proto.GpCharacterDataReq __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataReq();
                        ProtoReader.NoteObject(__typeInstance, source);
                        instance = __typeInstance;
                    }
                    // Varint read; a value that does not fit in 32 bits is the reader's concern,
                    // not this method's.
                    int val = source.ReadInt32();
                    instance.user_id = val;
                    break;
                }
                case 2:
                {
                    if (instance == null) {
                        global::com.belnera.smash.proto.GpCharacterDataReq __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataReq();
                        ProtoReader.NoteObject(__typeInstance, source);
                        instance = __typeInstance;
                    }
                    int val = source.ReadInt32();
                    instance.character_index = val;
                    break;
                }
                case 3:
                {
                    if (instance == null) {
                        global::com.belnera.smash.proto.GpCharacterDataReq __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataReq();
                        ProtoReader.NoteObject(__typeInstance, source);
                        instance = __typeInstance;
                    }
                    int val = source.ReadInt32();
                    instance.selfCharacterId = val;
                    // The flag records that the field was present, so a received 0 can be told
                    // apart from an absent field.
                    instance.selfCharacterIdSpecified = true;
                    break;
                }
                case 4:
                {
                    if (instance == null) {
                        global::com.belnera.smash.proto.GpCharacterDataReq __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataReq();
                        ProtoReader.NoteObject(__typeInstance, source);
                        instance = __typeInstance;
                    }
                    int val = source.ReadInt32();
                    // As with field 3, the Specified flag marks presence independently of the
                    // value.
                    instance.fight_type = val;
                    instance.fight_typeSpecified = true;
                    break;
                }
                case 5:
                {
                    if (instance == null) {
                        global::com.belnera.smash.proto.GpCharacterDataReq __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataReq();
                        ProtoReader.NoteObject(__typeInstance, source);
                        instance = __typeInstance;
                    }
                    int val = source.ReadInt32();
                    instance.my_character_index = val;
                    break;
                }
                default:
                {
                    if (instance == null) {
                        global::com.belnera.smash.proto.GpCharacterDataReq __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataReq();
                        ProtoReader.NoteObject(__typeInstance, source);
                        instance = __typeInstance;
                    }
                    // Unrecognised field numbers are stored on the instance instead of being
                    // dropped, so a later write of the same object through AppendExtensionData can
                    // emit them again.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // With an empty message (no fields at all), a fresh default instance is still created, so
        // the method never returns null.
        if (instance == null) {
            global::com.belnera.smash.proto.GpCharacterDataReq __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataReq();
            ProtoReader.NoteObject(__typeInstance, source);
            instance = __typeInstance;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a GpCharacterDataRsp. Nested messages are written length-delimited, repeated
    /// fields get one header per element, and null references are skipped without any output.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.GpCharacterDataRsp instance, ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
    	// Only the exact type is accepted, because this method knows only this type's fields. A
    	// derived instance throws instead of being written without its extra data.
    	if(type != typeof(global::com.belnera.smash.proto.GpCharacterDataRsp)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.GpCharacterDataRsp), type);
    	}



        // For a nested message, the header uses WireType.String. StartSubItem opens a
        // length-prefixed block, and the token it returns must be passed to EndSubItem to close
        // that block.
        if (instance.character_data != null) {
            global::com.belnera.smash.proto.CharacterData subValue = instance.character_data;
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken expectedToken = ProtoWriter.StartSubItem(subValue, dest);
            Write(subValue, dest);
            ProtoWriter.EndSubItem(expectedToken, dest);
        }
        if (instance.sponsor_prizes != null) {
            // Each RewardEntry is written as its own field-2 sub-message, in list order. A list
            // with no entries writes nothing, just like a null list.
            System.Collections.Generic.List<global::com.belnera.smash.proto.RewardEntry> list = instance.sponsor_prizes;
            if (list != null) {
                foreach (global::com.belnera.smash.proto.RewardEntry item in list) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken expectedToken = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(expectedToken, dest);
                }
            }
        }
        if (instance.resources != null) {
            System.Collections.Generic.List<System.Int32> list = instance.resources;
            if (list != null) {
                // The ints are written unpacked: for example, [5, 7] becomes header 3 with varint
                // 5, then header 3 with varint 7.
                foreach (int item in list) {
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(item, dest);
                }
            }
        }
        // The value is written only when the flag is set. A flagged 0 is still emitted, and an
        // unflagged nonzero value is not.
        if (instance.daily_start_timeSpecified) {
            int val = instance.daily_start_time;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        if (instance.my_character_data != null) {
            global::com.belnera.smash.proto.CharacterData subValue = instance.my_character_data;
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            SubItemToken expectedToken = ProtoWriter.StartSubItem(subValue, dest);
            Write(subValue, dest);
            ProtoWriter.EndSubItem(expectedToken, dest);
        }
        // Extension data kept by a previous Read is written after all the known fields.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a GpCharacterDataRsp, merging into the supplied instance when one is given. Nested
    /// messages are read inside sub-item tokens, and repeated fields consume runs of the same field
    /// number in one pass.
    /// </summary>
    private static global::com.belnera.smash.proto.GpCharacterDataRsp Read(global::com.belnera.smash.proto.GpCharacterDataRsp instance, ProtoBuf.ProtoReader source)
    {
    	int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
        	// These are scratch variables shared by the case blocks.
        	global::com.belnera.smash.proto.CharacterData sub;
        	ProtoBuf.SubItemToken subToken;
            switch (num)
            {
                case 1:
                {
                    if (instance == null) {
                        global::com.belnera.smash.proto.GpCharacterDataRsp __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataRsp();
                        ProtoReader.NoteObject(__typeInstance, source);
                        instance = __typeInstance;
                    }
                    // The existing CharacterData is passed down so that the incoming sub-message
                    // merges into it. The result is assigned back only when it is non-null.
                    global::com.belnera.smash.proto.CharacterData oldValue = instance.character_data;
                    subToken = ProtoReader.StartSubItem(source);
                    global::com.belnera.smash.proto.CharacterData newValue = Read(oldValue, source);
                    ProtoReader.EndSubItem(subToken, source);
                    sub = newValue;
                    if (sub != null) {
                        instance.character_data = sub;
                    }
                    break;
                }
                case 2:
                {
                    if (instance == null) {
                        global::com.belnera.smash.proto.GpCharacterDataRsp __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataRsp();
                        ProtoReader.NoteObject(__typeInstance, source);
                        instance = __typeInstance;
                    }
                    System.Collections.Generic.List<global::com.belnera.smash.proto.RewardEntry> prizes = instance.sponsor_prizes;
                    if (prizes == null){
                        prizes = new System.Collections.Generic.List<global::com.belnera.smash.proto.RewardEntry>();
                    }
                    global::com.belnera.smash.proto.RewardEntry item;
                    // The field number is captured so that TryReadFieldHeader can keep taking
                    // consecutive entries of field 2 without going back to the outer switch.
                    int next = source.FieldNumber;
                    do {
                        subToken = ProtoReader.StartSubItem(source);
                        // Passing null makes each element a fresh RewardEntry rather than a merge
                        // into an earlier one.
                        item = Read((global::com.belnera.smash.proto.RewardEntry)null, source);
                        ProtoReader.EndSubItem(subToken, source);
                        prizes.Add(item);
                    } while (source.TryReadFieldHeader(next));
                    break;
                }
                case 3:
                {
                    if (instance == null) {
                        global::com.belnera.smash.proto.GpCharacterDataRsp __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataRsp();
                        ProtoReader.NoteObject(__typeInstance, source);
                        instance = __typeInstance;
                    }
                    System.Collections.Generic.List<System.Int32> resources = instance.resources;
                    if (resources == null){
                        resources = new System.Collections.Generic.List<System.Int32>();
                    }
                    // Both encodings of field 3 are accepted. A length-delimited block
                    // (WireType.String) holds packed varints, read while HasSubValue reports bytes
                    // left. Otherwise each int comes with its own field-3 header.
                    if (source.WireType == WireType.String) {
           				subToken = ProtoReader.StartSubItem(source);
            			while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                            resources.Add(source.ReadInt32());
            			}
            			ProtoReader.EndSubItem(subToken, source);
        			} else {
                        // In the unpacked case, a run of headers such as 3,3,3 is drained here,
                        // and the first different field number goes back to the outer loop.
                        int next = source.FieldNumber;
                        do {
                            resources.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(next));
                    }
                    break;
                }
                case 4:
                {
                    if (instance == null) {
                        global::com.belnera.smash.proto.GpCharacterDataRsp __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataRsp();
                        ProtoReader.NoteObject(__typeInstance, source);
                        instance = __typeInstance;
                    }
                    int val = source.ReadInt32();
                    instance.daily_start_time = val;
                    // The Specified flag is set so that a later Write emits the field again, even
                    // when the value is 0.
                    instance.daily_start_timeSpecified = true;
                    break;
                }
                case 5:
                {
                    if (instance == null) {
                        global::com.belnera.smash.proto.GpCharacterDataRsp __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataRsp();
                        ProtoReader.NoteObject(__typeInstance, source);
                        instance = __typeInstance;
                    }
                    // This case follows the same merge rule as field 1, applied to
                    // my_character_data.
                    global::com.belnera.smash.proto.CharacterData oldValue = instance.my_character_data;
                    subToken = ProtoReader.StartSubItem(source);
                    global::com.belnera.smash.proto.CharacterData newValue = Read(oldValue, source);
                    ProtoReader.EndSubItem(subToken, source);
                    sub = newValue;
                    if (sub != null) {
                        instance.my_character_data = sub;
                    }
                    break;
                }
                default:
                {
                    if (instance == null) {
                        global::com.belnera.smash.proto.GpCharacterDataRsp __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataRsp();
                        ProtoReader.NoteObject(__typeInstance, source);
                        instance = __typeInstance;
                    }
                    // Unknown fields are kept on the instance for a later AppendExtensionData.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // This guarantees a non-null result even when the message had no fields.
        if (instance == null) {
            global::com.belnera.smash.proto.GpCharacterDataRsp __typeInstance = new global::com.belnera.smash.proto.GpCharacterDataRsp();
            ProtoReader.NoteObject(__typeInstance, source);
            instance = __typeInstance;
        }
        return instance;
    }
    /// <summary>
    /// Serializes a GpCommitFightReq. Fields 1–8 and 21–28 are always written, even when they hold
    /// 0. Fields 9–17, 19 and 20 are gated by their Specified flags, and field 18 is written only
    /// when the reference is non-null.
    /// </summary>
    private static void Write(global::com.belnera.smash.proto.GpCommitFightReq instance, ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
    	// Subclasses are rejected so that no derived-type data is silently lost.
    	if(type != typeof(global::com.belnera.smash.proto.GpCommitFightReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belnera.smash.proto.GpCommitFightReq), type);
    	}

        
        // These required ints are written unconditionally, so a default 0 still appears on the
        // wire.
        int num1 = instance.defender_character_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);
        
        
        int num2 = instance.attacker_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);
        
        
        int num3 = instance.attacker_character_id;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num3, dest);
        
        
        global::com.belnera.smash.proto.FightResultType num4 = instance.result;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        // The enum is translated to explicit wire numbers: WIN → 1, LOSE → 2, SURRENDER → 3. Any
        // other value, such as an integer cast to FightResultType, throws through
        // ThrowEnumException. The field-4 header has already been written by then, so the output
        // is incomplete.
        switch(num4) {
            case com.belnera.smash.proto.FightResultType.WIN:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case com.belnera.smash.proto.FightResultType.LOSE:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case com.belnera.smash.proto.FightResultType.SURRENDER:
                ProtoWriter.WriteInt32(3, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, num4);
                break;
        }
        
        
        int num5 = instance.hp_value;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        
        
        int num6 = instance.starting_hp_value;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num6, dest);
        
        
        int num7 = instance.damage_dealt;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num7, dest);
        
        
        int num8 = instance.damage_received;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num8, dest);
        
        // Both conditions must hold: a set flag with a null string writes nothing for field 9.
        if (instance.friend_open_idSpecified) {
            string val = instance.friend_open_id;
            if(val != null){
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        // Fields 10–15 follow the same pattern: each is written only when its Specified flag is
        // set.
        if (instance.fight_timeSpecified) {
            int val = instance.fight_time;
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        if (instance.total_hp_valueSpecified) {
            int val = instance.total_hp_value;
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        if (instance.sidSpecified) {
            int val = instance.sid;
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        if (instance.attacker_starting_hp_valueSpecified) {
            int val = instance.attacker_starting_hp_value;
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        if (instance.playerBeHitBySpecialCountSpecified) {
            int val = instance.playerBeHitBySpecialCount;
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        if (instance.releaseSpecialCountSpecified) {
            int val = instance.releaseSpecialCount;
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        if (instance.fightWithControllerSpecified) {
            bool val = instance.fightWithController;
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
            // WriteBoolean writes the bool as a varint, 1 for true and 0 for false.
            ProtoWriter.WriteBoolean(val, dest);
        }
        if (instance.tutorialSpecified) {
            bool val = instance.tutorial;
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(val, dest);
        }
        // The nested FightRecordInfo has no Specified flag. Null means the field is absent;
        // otherwise it is written as a length-prefixed sub-message through its own Write overload.
        if (instance.fightRecordInfo != null) {
            global::com.belnera.smash.proto.FightRecordInfo subValue = instance.fightRecordInfo;
            ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
            SubItemToken expectedToken = ProtoWriter.StartSubItem(subValue, dest);
            Write(subValue, dest);
            ProtoWriter.EndSubItem(expectedToken, dest);
        }
        // Field 19 is optional here, while GpCharacterDataReq carries fight_type as field 4.
        if (instance.fight_typeSpecified) {
            int val = instance.fight_type;
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        if (instance.classDivisionSpecified) {
            int val = instance.classDivision;
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        
        
        // From here through field 28, every counter is written unconditionally in ascending field
        // order.
        int num9 = instance.difficulty;
        ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num9, dest);
        
        
        int num10 = instance.perfectDefenceCount;
        ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num10, dest);
        
        
        int num11 = instance.successDefenceCount;
        ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num11, dest);
        
        
        int num12 = instance.allDefenceCount;
        ProtoWriter.WriteFieldHeader(24, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num12, dest);
        
        
        int num13 = instance.comboCount;
        ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num13, dest);
        
        
        int num14 = instance.regularAttackCount;
        ProtoWriter.WriteFieldHeader(26, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num14, dest);
        
        
        int num15 = instance.bonusAttackCount;
        ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num15, dest);
        
        
        int num16 = instance.scrapAttackCount;
        ProtoWriter.WriteFieldHeader(28, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num16, dest);
        
        // Stored unknown fields are appended last, after field 28.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    #endregion
}
