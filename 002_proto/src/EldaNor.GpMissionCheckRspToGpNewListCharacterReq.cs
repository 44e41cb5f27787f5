/*
 * Converts a set of message types to and from protobuf-net's binary format by hand, with one
 * static Write and one static Read overload per type. Each Write rejects subclasses, emits known
 * fields in ascending field-number order, and then appends any unknown fields the object kept from
 * an earlier read. Each Read loops over field headers until the input or the enclosing sub-message
 * ends. It creates the target object on the first field and always returns a non-null instance,
 * even for empty input. Nested messages are length-delimited and handed to the MissionData,
 * ItemData and UserData overloads of Write and Read in this class, so the overloads call one
 * another recursively.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.belnera.smash.proto;

public sealed partial class EldaNor : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes isMissionChanged every time, then each id from the two lists as its own varint field
    /// in unpacked form; a null or empty list emits nothing. Example: true, with deletedMissionIds
    /// [5, 7] and newMissionIds empty, gives the bytes 08 01 10 05 10 07, where 08 and 10 are the
    /// headers for fields 1 and 2 with varint wire type.
    /// </summary>
    static void Write(GpMissionCheckRsp obj, ProtoWriter writer)
    {
        // Requires the exact type, so a derived instance throws here instead of being written with
        // only its base fields.
        if (obj.GetType() != typeof(GpMissionCheckRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(GpMissionCheckRsp), obj.GetType());
        bool isMissionChanged = obj.isMissionChanged;
        // Written even when false, so field 1 is always present on the wire; false costs two
        // bytes, 08 00.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isMissionChanged, writer);
        System.Collections.Generic.List<int> deletedMissionIds = obj.deletedMissionIds; if (deletedMissionIds != null) {
            var enumerator = deletedMissionIds.GetEnumerator();
            while(enumerator.MoveNext()) {
                int missionId = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(missionId, writer);
            }
        }
        System.Collections.Generic.List<int> newMissionIds = obj.newMissionIds; if (newMissionIds != null) {
            var enumerator = newMissionIds.GetEnumerator();
            while(enumerator.MoveNext()) {
                int missionId = enumerator.Current;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(missionId, writer);
            }
        }
        // Re-emits the unrecognized fields this object stored during Read, so a message that is
        // read and written again keeps them.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Accepts fields in any order. A scalar that appears twice keeps its last value, and list
    /// values accumulate across occurrences. ReadFieldHeader returns 0 at the end of input or at
    /// the end of the enclosing sub-message, which stops the loop.
    /// </summary>
    static GpMissionCheckRsp Read(GpMissionCheckRsp obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1 :
                // The instance is built on the first field seen and registered with the reader
                // through NoteObject before any value is set. Every case repeats this guard
                // because any field may arrive first.
                if (obj == null) { GpMissionCheckRsp retVal = new GpMissionCheckRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                bool value = reader.ReadBoolean();
                obj.isMissionChanged = value;
                continue;
            case 2 :
                if (obj == null) { GpMissionCheckRsp retVal = new GpMissionCheckRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                // When the list already exists, new values are added after the current ones rather
                // than replacing them.
                List<int> list = obj.deletedMissionIds; if (list == null) list = new List<int>();
                // Accepts both encodings of a repeated int: unpacked, with one header per value,
                // or packed, as one length-delimited block of varints. Write produces only the
                // unpacked form, but a peer may send either.
                if (reader.WireType != WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    // The outer loop has already consumed the first header, so the value is read
                    // first. TryReadFieldHeader then consumes the next header only if it has the
                    // same field number. Otherwise it leaves that header for ReadFieldHeader, so a
                    // run of adjacent values is drained in one pass.
                    do {
                        list.Add((int)(reader.ReadInt32()));
                    } while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // HasSubValue stays true until the packed block's declared length is used up.
                    // EndSubItem then returns the reader to the enclosing message.
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        list.Add((int)(reader.ReadInt32()));
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            case 3 :
                if (obj == null) { GpMissionCheckRsp retVal = new GpMissionCheckRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                list = obj.newMissionIds; if (list == null) list = new List<int>();
                if (reader.WireType != WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        list.Add((int)(reader.ReadInt32()));
                    } while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        list.Add((int)(reader.ReadInt32()));
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            // An unknown field number is stored as extension data. The break leaves only the
            // switch, so the while loop goes on to the next header.
            default :
                if (obj == null) { GpMissionCheckRsp retVal = new GpMissionCheckRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                reader.AppendExtensionData(obj);
                break;
        }
        // Input with no fields still yields a fresh default instance, never null.
        if (obj == null) { GpMissionCheckRsp retVal = new GpMissionCheckRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
        return obj;
    }
    /// <summary>
    /// Each MissionData goes under field 1 with header 0A, meaning length-delimited. The
    /// MissionData overload of Write fills the body between StartSubItem and EndSubItem, which
    /// frame it with its length. A null list writes only the extension data.
    /// </summary>
    static void Write(GpMissionCommitProgressReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GpMissionCommitProgressReq)) TypeModel.ThrowUnexpectedSubtype(typeof(GpMissionCommitProgressReq), obj.GetType());
        System.Collections.Generic.List<MissionData> missionDatas = obj.missionDatas; if (missionDatas != null) {
            var enumerator = missionDatas.GetEnumerator();
            while(enumerator.MoveNext()) {
                MissionData mission = enumerator.Current;
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(mission, writer);
                Write(mission, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    static GpMissionCommitProgressReq Read(GpMissionCommitProgressReq obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1 :
                if (obj == null) { GpMissionCommitProgressReq retVal = new GpMissionCommitProgressReq(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                List<MissionData> missions = obj.missionDatas; if (missions == null) missions = new List<MissionData>();
                // Nested messages cannot be packed, so only the repeated-header form is read here,
                // with no packed branch.
                int fieldNumber = reader.FieldNumber;
                do {
                    List<MissionData> missionList = missions;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing null makes the MissionData overload build a new instance for every
                    // element, so elements never share an object.
                    MissionData mission = Read((MissionData)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    missionList.Add(mission);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            default :
                if (obj == null) { GpMissionCommitProgressReq retVal = new GpMissionCommitProgressReq(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                reader.AppendExtensionData(obj);
                break;
        }
        if (obj == null) { GpMissionCommitProgressReq retVal = new GpMissionCommitProgressReq(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
        return obj;
    }
    /// <summary>
    /// Uses the same wire layout as GpMissionCommitProgressReq: repeated MissionData under field 1.
    /// Bytes written for one type therefore parse as the other.
    /// </summary>
    static void Write(GpMissionCommitProgressRsp obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GpMissionCommitProgressRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(GpMissionCommitProgressRsp), obj.GetType());
        System.Collections.Generic.List<MissionData> missionDatas = obj.missionDatas; if (missionDatas != null) {
            var enumerator = missionDatas.GetEnumerator();
            while(enumerator.MoveNext()) {
                MissionData mission = enumerator.Current;
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(mission, writer);
                Write(mission, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the request reader. Each field-1 occurrence adds one freshly read MissionData in
    /// wire order.
    /// </summary>
    static GpMissionCommitProgressRsp Read(GpMissionCommitProgressRsp obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1 :
                if (obj == null) { GpMissionCommitProgressRsp retVal = new GpMissionCommitProgressRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                List<MissionData> missions = obj.missionDatas; if (missions == null) missions = new List<MissionData>();
                int fieldNumber = reader.FieldNumber;
                do {
                    List<MissionData> missionList = missions;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    MissionData mission = Read((MissionData)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    missionList.Add(mission);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            default :
                if (obj == null) { GpMissionCommitProgressRsp retVal = new GpMissionCommitProgressRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                reader.AppendExtensionData(obj);
                break;
        }
        if (obj == null) { GpMissionCommitProgressRsp retVal = new GpMissionCommitProgressRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
        return obj;
    }
    /// <summary>
    /// characterId is written even when zero. A negative id is sign-extended to ten varint bytes,
    /// so -1 becomes 08 followed by nine FF bytes and a final 01.
    /// </summary>
    static void Write(GpMissionRequestReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GpMissionRequestReq)) TypeModel.ThrowUnexpectedSubtype(typeof(GpMissionRequestReq), obj.GetType());
        int characterId = obj.characterId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(characterId, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// If field 1 is missing, characterId keeps whatever value the instance had when it was
    /// created.
    /// </summary>
    static GpMissionRequestReq Read(GpMissionRequestReq obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1 :
                if (obj == null) { GpMissionRequestReq retVal = new GpMissionRequestReq(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                int value = reader.ReadInt32();
                obj.characterId = value;
                continue;
            default :
                if (obj == null) { GpMissionRequestReq retVal = new GpMissionRequestReq(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                reader.AppendExtensionData(obj);
                break;
        }
        if (obj == null) { GpMissionRequestReq retVal = new GpMissionRequestReq(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
        return obj;
    }
    /// <summary>
    /// Each mission id is written unpacked under field 1, in list order, so duplicates are sent as
    /// they are.
    /// </summary>
    static void Write(GpMissionRequestRsp obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GpMissionRequestRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(GpMissionRequestRsp), obj.GetType());
        System.Collections.Generic.List<int> missionIds = obj.missionIds; if (missionIds != null) {
            var enumerator = missionIds.GetEnumerator();
            while(enumerator.MoveNext()) {
                int missionId = enumerator.Current;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(missionId, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads field 1 in either packed or unpacked form. Ids are added in the order received, with
    /// no removal of duplicates.
    /// </summary>
    static GpMissionRequestRsp Read(GpMissionRequestRsp obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1 :
                if (obj == null) { GpMissionRequestRsp retVal = new GpMissionRequestRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                System.Collections.Generic.List<int> list = obj.missionIds; if (list == null) list = new System.Collections.Generic.List<int>();
                if (reader.WireType != WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        list.Add((int)(reader.ReadInt32()));
                    } while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        list.Add((int)(reader.ReadInt32()));
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            default :
                if (obj == null) { GpMissionRequestRsp retVal = new GpMissionRequestRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                reader.AppendExtensionData(obj);
                break;
        }
        if (obj == null) { GpMissionRequestRsp retVal = new GpMissionRequestRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
        return obj;
    }
    /// <summary>
    /// Both fields are always written, field 1 before field 2. Example: missionId 3 and characterId
    /// 4 give 08 03 10 04.
    /// </summary>
    static void Write(GpMissionRewardReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GpMissionRewardReq)) TypeModel.ThrowUnexpectedSubtype(typeof(GpMissionRewardReq), obj.GetType());
        int missionId = obj.missionId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(missionId, writer);
        int characterId = obj.characterId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(characterId, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fields may arrive in either order. The value declared in case 1 is reused in case 2 because
    /// all switch sections share one scope.
    /// </summary>
    static GpMissionRewardReq Read(GpMissionRewardReq obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1 :
                if (obj == null) { GpMissionRewardReq retVal = new GpMissionRewardReq(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                int value = reader.ReadInt32();
                obj.missionId = value;
                continue;
            case 2 :
                if (obj == null) { GpMissionRewardReq retVal = new GpMissionRewardReq(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                value = reader.ReadInt32();
                obj.characterId = value;
                continue;
            default :
                if (obj == null) { GpMissionRewardReq retVal = new GpMissionRewardReq(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                reader.AppendExtensionData(obj);
                break;
        }
        if (obj == null) { GpMissionRewardReq retVal = new GpMissionRewardReq(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
        return obj;
    }
    /// <summary>
    /// Combines three kinds of field. missionId is always written. The lists and userData are
    /// written only when non-null. newMissionId and famePoint are written only when their Specified
    /// flag is set, so a zero can be sent on purpose while an unset value is left out.
    /// </summary>
    static void Write(GpMissionRewardRsp obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GpMissionRewardRsp)) TypeModel.ThrowUnexpectedSubtype(typeof(GpMissionRewardRsp), obj.GetType());
        int missionId = obj.missionId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(missionId, writer);
        // Resources are unpacked varints under field 2, one header per entry, in list order.
        System.Collections.Generic.List<int> resources = obj.resources; if (resources != null) {
            var enumerator = resources.GetEnumerator();
            while(enumerator.MoveNext()) {
                int resource = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(resource, writer);
            }
        }
        // Each changed item is a length-delimited sub-message under field 3, and its body comes
        // from the ItemData overload of Write.
        System.Collections.Generic.List<ItemData> itemsChanged = obj.itemsChanged; if (itemsChanged != null) {
            var enumerator = itemsChanged.GetEnumerator();
            while(enumerator.MoveNext()) {
                ItemData item = enumerator.Current;
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // A single nested message under field 4. It is left out entirely when userData is null.
        UserData userData = obj.userData; if (userData != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(userData, writer);
            Write(userData, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // When newMissionIdSpecified is false, nothing is emitted for field 5, whatever
        // newMissionId holds.
        if (obj.newMissionIdSpecified) {
            int newMissionId = obj.newMissionId;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(newMissionId, writer);
        }
        System.Collections.Generic.List<MissionData> missionDatas = obj.missionDatas; if (missionDatas != null) {
            var enumerator = missionDatas.GetEnumerator();
            while(enumerator.MoveNext()) {
                MissionData mission = enumerator.Current;
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(mission, writer);
                Write(mission, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Same rule as newMissionId: when famePointSpecified is false, field 7 is left out, even
        // if famePoint is nonzero.
        if (obj.famePointSpecified) {
            int famePoint = obj.famePoint;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(famePoint, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Handles the same seven fields as the writer. Lists accept repeated occurrences, and the
    /// unknown fields are kept as extension data.
    /// </summary>
    static GpMissionRewardRsp Read(GpMissionRewardRsp obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1 :
                if (obj == null) { GpMissionRewardRsp retVal = new GpMissionRewardRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                int value = reader.ReadInt32();
                obj.missionId = value;
                continue;
            case 2 :
                if (obj == null) { GpMissionRewardRsp retVal = new GpMissionRewardRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                List<int> resources = obj.resources; if (resources == null) resources = new List<int>();
                // Resources may arrive packed or unpacked, and both forms add entries to the same
                // list.
                if (reader.WireType != WireType.String) {
                    int resourceField = reader.FieldNumber;
                    do {
                        resources.Add((int)(reader.ReadInt32()));
                    } while (reader.TryReadFieldHeader(resourceField));
                } else {
                    SubItemToken packedToken = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        resources.Add((int)(reader.ReadInt32()));
                    }
                    ProtoReader.EndSubItem(packedToken, reader);
                }
                continue;
            case 3 :
                if (obj == null) { GpMissionRewardRsp retVal = new GpMissionRewardRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                List<ItemData> items = obj.itemsChanged; if (items == null) items = new List<ItemData>();
                int itemField = reader.FieldNumber;
                do {
                    List<ItemData> itemList = items;
                    SubItemToken itemToken = ProtoReader.StartSubItem(reader);
                    ItemData item = Read((ItemData)null, reader);
                    ProtoReader.EndSubItem(itemToken, reader);
                    itemList.Add(item);
                } while (reader.TryReadFieldHeader(itemField));
                continue;
            case 4 :
                if (obj == null) { GpMissionRewardRsp retVal = new GpMissionRewardRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                // The existing userData is passed in, so several field-4 occurrences merge into
                // one instance, as protobuf merge rules require. The result is assigned only when
                // it is non-null.
                UserData current = obj.userData;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                UserData result = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);
                UserData userData = result;
                if (userData != null) obj.userData = userData;
                continue;
            case 5 :
                if (obj == null) { GpMissionRewardRsp retVal = new GpMissionRewardRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                value = reader.ReadInt32();
                obj.newMissionId = value;
                // Setting the flag on read preserves presence across a round trip: a received 0 is
                // written back out, and an absent field stays absent.
                obj.newMissionIdSpecified = true;
                continue;
            case 6 :
                if (obj == null) { GpMissionRewardRsp retVal = new GpMissionRewardRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                List<MissionData> missions = obj.missionDatas; if (missions == null) missions = new List<MissionData>();
                int missionField = reader.FieldNumber;
                do {
                    List<MissionData> missionList = missions;
                    // Reuses the token variable declared in case 4, since switch sections share a
                    // scope. A fresh MissionData is read for each element.
                    token = ProtoReader.StartSubItem(reader);
                    MissionData mission = Read((MissionData)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    missionList.Add(mission);
                } while (reader.TryReadFieldHeader(missionField));
                continue;
            case 7 :
                if (obj == null) { GpMissionRewardRsp retVal = new GpMissionRewardRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                value = reader.ReadInt32();
                obj.famePoint = value;
                // Marks famePoint as present, so a later Write sends it again even when it is 0.
                obj.famePointSpecified = true;
                continue;
            default :
                if (obj == null) { GpMissionRewardRsp retVal = new GpMissionRewardRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
                reader.AppendExtensionData(obj);
                break;
        }
        if (obj == null) { GpMissionRewardRsp retVal = new GpMissionRewardRsp(); ProtoReader.NoteObject(retVal, reader); obj = retVal; }
        return obj;
    }
    /// <summary>
    /// character_id and class_division are always written. fight_type and lastEnemyType are written
    /// only when their flags are set. Example: character 2, class 1, fight_type flagged as 3 and
    /// lastEnemyType unflagged give 08 02 10 01 18 03.
    /// </summary>
    static void Write(GpNewListCharacterReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GpNewListCharacterReq)) TypeModel.ThrowUnexpectedSubtype(typeof(GpNewListCharacterReq), obj.GetType());
        int characterId = obj.character_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(characterId, writer);
        int classDivision = obj.class_division;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(classDivision, writer);
        if (obj.fight_typeSpecified) {
            int fightType = obj.fight_type;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(fightType, writer);
        }
        if (obj.lastEnemyTypeSpecified) {
            int lastEnemyType = obj.lastEnemyType;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lastEnemyType, writer);
        }
        // Unknown fields come last, after all known fields 1 to 4.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
