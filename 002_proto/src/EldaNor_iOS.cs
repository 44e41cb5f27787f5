/*
 * Serializes and deserializes request and response messages in protocol buffer format, with one
 * Write and one Read per message type. Each Write rejects subclasses, emits every populated field
 * as a header then a value, frames nested messages with StartSubItem and EndSubItem around the
 * nested type's own Write, and finishes by re-emitting retained unknown fields. Each Read loops
 * over field headers until the message or sub-item ends, creates the object on the first field and
 * registers it with NoteObject, dispatches on field number and keeps unrecognized fields as
 * extension data. An empty input still yields a new, empty object.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class EldaNor : TypeModel
{
  private static void Write(com.belnera.smash.proto.GpTutorialDataRsp obj, ProtoWriter writer)
  {
    // Only the exact type is accepted, because this method writes only this type's own fields; a
    // derived instance throws instead of being written with those fields alone.
    if ((object) obj.GetType() != typeof (com.belnera.smash.proto.GpTutorialDataRsp))
      TypeModel.ThrowUnexpectedSubtype(typeof (com.belnera.smash.proto.GpTutorialDataRsp), obj.GetType());
    com.belnera.smash.proto.CharacterData tutorialData = obj.tutorialData;
    // A null nested message omits field 1 entirely, so on read the new object's tutorialData is
    // left as its constructor set it.
    if (tutorialData != null)
    {
      // Nested messages are length-delimited (WireType.String): StartSubItem reserves room for the
      // length and EndSubItem fills it in once the nested Write is done, so every token started
      // must be ended in the same order.
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem((object) tutorialData, writer);
      EldaNor.Write(tutorialData, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    List<com.belnera.smash.proto.RewardEntry> sponsorPrizes = obj.sponsor_prizes;
    if (sponsorPrizes != null)
    {
      // Each entry gets its own field 2 header rather than one packed block, so the reader sees a
      // run of same-numbered fields; an empty list writes nothing and reads back the same as a
      // null one.
      List<com.belnera.smash.proto.RewardEntry>.Enumerator enumerator = sponsorPrizes.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          com.belnera.smash.proto.RewardEntry current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem((object) current, writer);
          EldaNor.Write(current, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    com.belnera.smash.proto.CharacterDesc tutorialDesc = obj.tutorialDesc;
    if (tutorialDesc != null)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem((object) tutorialDesc, writer);
      EldaNor.Write(tutorialDesc, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    // Unknown fields captured by Read are written back after the known fields, so a message passed
    // through unchanged keeps data this code does not model.
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  private static com.belnera.smash.proto.GpTutorialDataRsp Read(com.belnera.smash.proto.GpTutorialDataRsp obj, ProtoReader reader)
  {
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop; the same loop serves both the top level and nested calls.
    while (reader.ReadFieldHeader() > 0)
    {
      switch (reader.FieldNumber)
      {
        case 1:
          // The object is created lazily in every branch, so whichever field arrives first
          // triggers construction and NoteObject registration exactly once.
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpTutorialDataRsp();
            ProtoReader.NoteObject((object) obj, reader);
          }
          // The existing tutorialData is passed to the nested Read, so a second field 1 in the
          // stream merges into the same instance instead of replacing it.
          com.belnera.smash.proto.CharacterData tutorialData = obj.tutorialData;
          // StartSubItem limits the nested Read to this field's length, so its header loop stops
          // at the end of the nested message and not the outer one.
          SubItemToken dataToken = ProtoReader.StartSubItem(reader);
          com.belnera.smash.proto.CharacterData characterData = EldaNor.Read(tutorialData, reader);
          ProtoReader.EndSubItem(dataToken, reader);
          if (characterData != null)
          {
            obj.tutorialData = characterData;
            break;
          }
          break;
        case 2:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpTutorialDataRsp();
            ProtoReader.NoteObject((object) obj, reader);
          }
          List<com.belnera.smash.proto.RewardEntry> sponsor_prizes = obj.sponsor_prizes;
          if (sponsor_prizes == null)
            sponsor_prizes = new List<com.belnera.smash.proto.RewardEntry>();
          // The field number is captured so TryReadFieldHeader keeps consuming entries only while
          // the next header is also field 2; any other header is left for the outer loop to read.
          int fieldNumber = reader.FieldNumber;
          do
          {
            SubItemToken prizeToken = ProtoReader.StartSubItem(reader);
            // Each prize is read with a null existing object, so every occurrence produces a fresh
            // RewardEntry rather than merging into the previous one.
            com.belnera.smash.proto.RewardEntry rewardEntry = EldaNor.Read((com.belnera.smash.proto.RewardEntry) null, reader);
            ProtoReader.EndSubItem(prizeToken, reader);
            sponsor_prizes.Add(rewardEntry);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          break;
        case 3:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpTutorialDataRsp();
            ProtoReader.NoteObject((object) obj, reader);
          }
          com.belnera.smash.proto.CharacterDesc tutorialDesc = obj.tutorialDesc;
          SubItemToken descToken = ProtoReader.StartSubItem(reader);
          com.belnera.smash.proto.CharacterDesc characterDesc = EldaNor.Read(tutorialDesc, reader);
          ProtoReader.EndSubItem(descToken, reader);
          if (characterDesc != null)
          {
            obj.tutorialDesc = characterDesc;
            break;
          }
          break;
        default:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpTutorialDataRsp();
            ProtoReader.NoteObject((object) obj, reader);
          }
          // Any field number not handled above is stored raw on the object, which Write later
          // re-emits through AppendExtensionData.
          reader.AppendExtensionData((IExtensible) obj);
          break;
      }
    }
    // Reached when the input held no fields at all, so callers get an empty message rather than
    // null.
    if (obj == null)
    {
      obj = new com.belnera.smash.proto.GpTutorialDataRsp();
      ProtoReader.NoteObject((object) obj, reader);
    }
    return obj;
  }

  private static void Write(com.belnera.smash.proto.GpUnlockComboReq obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (com.belnera.smash.proto.GpUnlockComboReq))
      TypeModel.ThrowUnexpectedSubtype(typeof (com.belnera.smash.proto.GpUnlockComboReq), obj.GetType());
    // Both integers are written unconditionally, even when zero, so fields 1 and 2 are always
    // present; for stage_index 3 the bytes are 08 03, the header being field 1 shifted left by 3
    // plus wire type 0.
    int stageIndex = obj.stage_index;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(stageIndex, writer);
    int characterId = obj.character_id;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(characterId, writer);
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  private static com.belnera.smash.proto.GpUnlockComboReq Read(com.belnera.smash.proto.GpUnlockComboReq obj, ProtoReader reader)
  {
    while (reader.ReadFieldHeader() > 0)
    {
      switch (reader.FieldNumber)
      {
        case 1:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUnlockComboReq();
            ProtoReader.NoteObject((object) obj, reader);
          }
          // If field 1 appears more than once, each read overwrites the previous value, so the
          // last one wins.
          int stageIndex = reader.ReadInt32();
          obj.stage_index = stageIndex;
          continue;
        case 2:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUnlockComboReq();
            ProtoReader.NoteObject((object) obj, reader);
          }
          int characterId = reader.ReadInt32();
          obj.character_id = characterId;
          continue;
        default:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUnlockComboReq();
            ProtoReader.NoteObject((object) obj, reader);
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      obj = new com.belnera.smash.proto.GpUnlockComboReq();
      ProtoReader.NoteObject((object) obj, reader);
    }
    return obj;
  }

  private static void Write(com.belnera.smash.proto.GpUnlockComboRsp obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (com.belnera.smash.proto.GpUnlockComboRsp))
      TypeModel.ThrowUnexpectedSubtype(typeof (com.belnera.smash.proto.GpUnlockComboRsp), obj.GetType());
    List<int> resources = obj.resources;
    if (resources != null)
    {
      List<int>.Enumerator enumerator = resources.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          int current = enumerator.Current;
          // Values are written unpacked, one header per element; for resources [5, 7] the output
          // is 08 05 08 07.
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
          ProtoWriter.WriteInt32(current, writer);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  private static com.belnera.smash.proto.GpUnlockComboRsp Read(com.belnera.smash.proto.GpUnlockComboRsp obj, ProtoReader reader)
  {
    while (reader.ReadFieldHeader() > 0)
    {
      switch (reader.FieldNumber)
      {
        case 1:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUnlockComboRsp();
            ProtoReader.NoteObject((object) obj, reader);
          }
          List<int> resources = obj.resources;
          if (resources == null)
            resources = new List<int>();
          // Both encodings of a repeated integer are accepted: a varint header means unpacked
          // values read in a run of same-numbered headers, while a String wire type means one
          // packed, length-delimited block.
          if (reader.WireType != WireType.String)
          {
            int fieldNumber = reader.FieldNumber;
            do
              resources.Add(reader.ReadInt32());
            while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          }
          // Inside the packed block HasSubValue stays true until the block's length is used up;
          // packed [5, 7] arrives as 0A 02 05 07 and yields two values.
          SubItemToken token = ProtoReader.StartSubItem(reader);
          while (ProtoReader.HasSubValue(WireType.Variant, reader))
            resources.Add(reader.ReadInt32());
          ProtoReader.EndSubItem(token, reader);
          continue;
        default:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUnlockComboRsp();
            ProtoReader.NoteObject((object) obj, reader);
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      obj = new com.belnera.smash.proto.GpUnlockComboRsp();
      ProtoReader.NoteObject((object) obj, reader);
    }
    return obj;
  }

  private static void Write(com.belnera.smash.proto.GpUserDataReq obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (com.belnera.smash.proto.GpUserDataReq))
      TypeModel.ThrowUnexpectedSubtype(typeof (com.belnera.smash.proto.GpUserDataReq), obj.GetType());
    // The language is sent only when the Specified flag is set and the string is non-null; setting
    // loginLanguage alone does not put it on the wire.
    if (obj.loginLanguageSpecified)
    {
      string loginLanguage = obj.loginLanguage;
      if (loginLanguage != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(loginLanguage, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  private static com.belnera.smash.proto.GpUserDataReq Read(com.belnera.smash.proto.GpUserDataReq obj, ProtoReader reader)
  {
    while (reader.ReadFieldHeader() > 0)
    {
      switch (reader.FieldNumber)
      {
        case 1:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserDataReq();
            ProtoReader.NoteObject((object) obj, reader);
          }
          // The flag is set whenever field 1 is present in the input, so a message read and
          // written again sends the language back.
          string str = reader.ReadString();
          if (str != null)
            obj.loginLanguage = str;
          obj.loginLanguageSpecified = true;
          continue;
        default:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserDataReq();
            ProtoReader.NoteObject((object) obj, reader);
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      obj = new com.belnera.smash.proto.GpUserDataReq();
      ProtoReader.NoteObject((object) obj, reader);
    }
    return obj;
  }

  private static void Write(com.belnera.smash.proto.GpUserDataRsp obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (com.belnera.smash.proto.GpUserDataRsp))
      TypeModel.ThrowUnexpectedSubtype(typeof (com.belnera.smash.proto.GpUserDataRsp), obj.GetType());
    // Field numbers 1, 3 and 4 are written and number 2 is never emitted; an incoming field 2
    // falls to the default branch of Read and is kept as extension data.
    com.belnera.smash.proto.UserData user_data = obj.user_data;
    if (user_data != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem((object) user_data, writer);
      EldaNor.Write(user_data, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    List<com.belnera.smash.proto.CharacterExtInfo> characterExts = obj.character_exts;
    if (characterExts != null)
    {
      List<com.belnera.smash.proto.CharacterExtInfo>.Enumerator enumerator = characterExts.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          com.belnera.smash.proto.CharacterExtInfo current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem((object) current, writer);
          EldaNor.Write(current, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    // time_server is always written, even when zero, so the reader always receives field 4.
    int timeServer = obj.time_server;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(timeServer, writer);
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  private static com.belnera.smash.proto.GpUserDataRsp Read(com.belnera.smash.proto.GpUserDataRsp obj, ProtoReader reader)
  {
    while (reader.ReadFieldHeader() > 0)
    {
      switch (reader.FieldNumber)
      {
        case 1:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserDataRsp();
            ProtoReader.NoteObject((object) obj, reader);
          }
          // As with the other nested fields, the current user_data is handed to the nested Read so
          // repeated occurrences merge into one instance.
          com.belnera.smash.proto.UserData userData = obj.user_data;
          SubItemToken userDataToken = ProtoReader.StartSubItem(reader);
          com.belnera.smash.proto.UserData readUserData = EldaNor.Read(userData, reader);
          ProtoReader.EndSubItem(userDataToken, reader);
          if (readUserData != null)
          {
            obj.user_data = readUserData;
            continue;
          }
          continue;
        case 3:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserDataRsp();
            ProtoReader.NoteObject((object) obj, reader);
          }
          List<com.belnera.smash.proto.CharacterExtInfo> character_exts = obj.character_exts;
          if (character_exts == null)
            character_exts = new List<com.belnera.smash.proto.CharacterExtInfo>();
          // Consumes a run of consecutive field 3 headers, reading each CharacterExtInfo into a
          // new object; a different header breaks the run and returns control to the outer switch.
          int fieldNumber = reader.FieldNumber;
          do
          {
            SubItemToken extToken = ProtoReader.StartSubItem(reader);
            com.belnera.smash.proto.CharacterExtInfo characterExtInfo = EldaNor.Read((com.belnera.smash.proto.CharacterExtInfo) null, reader);
            ProtoReader.EndSubItem(extToken, reader);
            character_exts.Add(characterExtInfo);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          continue;
        case 4:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserDataRsp();
            ProtoReader.NoteObject((object) obj, reader);
          }
          // A repeated field 4 overwrites the earlier value, so the last occurrence is kept.
          int timeServer = reader.ReadInt32();
          obj.time_server = timeServer;
          continue;
        default:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserDataRsp();
            ProtoReader.NoteObject((object) obj, reader);
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      obj = new com.belnera.smash.proto.GpUserDataRsp();
      ProtoReader.NoteObject((object) obj, reader);
    }
    return obj;
  }

  private static void Write(com.belnera.smash.proto.GpUserDataStoreReq obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (com.belnera.smash.proto.GpUserDataStoreReq))
      TypeModel.ThrowUnexpectedSubtype(typeof (com.belnera.smash.proto.GpUserDataStoreReq), obj.GetType());
    // Carries a single nested UserData in field 1, framed the same way as the other nested
    // messages; a null user_data leaves only the extension data.
    com.belnera.smash.proto.UserData user_data = obj.user_data;
    if (user_data != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem((object) user_data, writer);
      EldaNor.Write(user_data, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  private static com.belnera.smash.proto.GpUserDataStoreReq Read(com.belnera.smash.proto.GpUserDataStoreReq obj, ProtoReader reader)
  {
    while (reader.ReadFieldHeader() > 0)
    {
      switch (reader.FieldNumber)
      {
        case 1:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserDataStoreReq();
            ProtoReader.NoteObject((object) obj, reader);
          }
          // The existing user_data is passed so that several field 1 occurrences merge rather than
          // replace.
          com.belnera.smash.proto.UserData userData = obj.user_data;
          SubItemToken token = ProtoReader.StartSubItem(reader);
          com.belnera.smash.proto.UserData readUserData = EldaNor.Read(userData, reader);
          ProtoReader.EndSubItem(token, reader);
          if (readUserData != null)
          {
            obj.user_data = readUserData;
            continue;
          }
          continue;
        default:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserDataStoreReq();
            ProtoReader.NoteObject((object) obj, reader);
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      obj = new com.belnera.smash.proto.GpUserDataStoreReq();
      ProtoReader.NoteObject((object) obj, reader);
    }
    return obj;
  }

  private static void Write(com.belnera.smash.proto.GpUserDataUpdateRsp obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (com.belnera.smash.proto.GpUserDataUpdateRsp))
      TypeModel.ThrowUnexpectedSubtype(typeof (com.belnera.smash.proto.GpUserDataUpdateRsp), obj.GetType());
    // The same single-field layout as the store request, but the member is named userData here.
    com.belnera.smash.proto.UserData userData = obj.userData;
    if (userData != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem((object) userData, writer);
      EldaNor.Write(userData, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  private static com.belnera.smash.proto.GpUserDataUpdateRsp Read(com.belnera.smash.proto.GpUserDataUpdateRsp obj, ProtoReader reader)
  {
    while (reader.ReadFieldHeader() > 0)
    {
      switch (reader.FieldNumber)
      {
        case 1:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserDataUpdateRsp();
            ProtoReader.NoteObject((object) obj, reader);
          }
          // Merges into the existing userData, so a partial update spread over several field 1
          // occurrences builds one object.
          com.belnera.smash.proto.UserData userData = obj.userData;
          SubItemToken token = ProtoReader.StartSubItem(reader);
          com.belnera.smash.proto.UserData readUserData = EldaNor.Read(userData, reader);
          ProtoReader.EndSubItem(token, reader);
          if (readUserData != null)
          {
            obj.userData = readUserData;
            continue;
          }
          continue;
        default:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserDataUpdateRsp();
            ProtoReader.NoteObject((object) obj, reader);
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      obj = new com.belnera.smash.proto.GpUserDataUpdateRsp();
      ProtoReader.NoteObject((object) obj, reader);
    }
    return obj;
  }

  private static void Write(com.belnera.smash.proto.GpUserEventFlagReq obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (com.belnera.smash.proto.GpUserEventFlagReq))
      TypeModel.ThrowUnexpectedSubtype(typeof (com.belnera.smash.proto.GpUserEventFlagReq), obj.GetType());
    // Each flag is written with its own field 1 header, unpacked; flags [1, 2] become 08 01 08 02.
    List<int> flags = obj.flags;
    if (flags != null)
    {
      List<int>.Enumerator enumerator = flags.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          int current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
          ProtoWriter.WriteInt32(current, writer);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  private static com.belnera.smash.proto.GpUserEventFlagReq Read(com.belnera.smash.proto.GpUserEventFlagReq obj, ProtoReader reader)
  {
    while (reader.ReadFieldHeader() > 0)
    {
      switch (reader.FieldNumber)
      {
        case 1:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserEventFlagReq();
            ProtoReader.NoteObject((object) obj, reader);
          }
          List<int> flags = obj.flags;
          if (flags == null)
            flags = new List<int>();
          // Accepts both unpacked varints and a packed block for field 1, so either encoding from
          // the other side is read into the same list.
          if (reader.WireType != WireType.String)
          {
            int fieldNumber = reader.FieldNumber;
            do
              flags.Add(reader.ReadInt32());
            while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          }
          // HasSubValue ends the loop when the packed block's length is exhausted, leaving the
          // reader at the next outer field header.
          SubItemToken token = ProtoReader.StartSubItem(reader);
          while (ProtoReader.HasSubValue(WireType.Variant, reader))
            flags.Add(reader.ReadInt32());
          ProtoReader.EndSubItem(token, reader);
          continue;
        default:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserEventFlagReq();
            ProtoReader.NoteObject((object) obj, reader);
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      obj = new com.belnera.smash.proto.GpUserEventFlagReq();
      ProtoReader.NoteObject((object) obj, reader);
    }
    return obj;
  }

  private static void Write(com.belnera.smash.proto.GpUserTutorialFlagReq obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (com.belnera.smash.proto.GpUserTutorialFlagReq))
      TypeModel.ThrowUnexpectedSubtype(typeof (com.belnera.smash.proto.GpUserTutorialFlagReq), obj.GetType());
    // Same unpacked encoding as the event flags: one header and one varint per element, nothing at
    // all for an empty or null list.
    List<int> flags = obj.flags;
    if (flags != null)
    {
      List<int>.Enumerator enumerator = flags.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          int current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
          ProtoWriter.WriteInt32(current, writer);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  private static com.belnera.smash.proto.GpUserTutorialFlagReq Read(com.belnera.smash.proto.GpUserTutorialFlagReq obj, ProtoReader reader)
  {
    while (reader.ReadFieldHeader() > 0)
    {
      switch (reader.FieldNumber)
      {
        case 1:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserTutorialFlagReq();
            ProtoReader.NoteObject((object) obj, reader);
          }
          List<int> flags = obj.flags;
          if (flags == null)
            flags = new List<int>();
          // A non-String wire type means unpacked values, read as a run of same-numbered headers;
          // a String wire type means one packed block.
          if (reader.WireType != WireType.String)
          {
            int fieldNumber = reader.FieldNumber;
            do
              flags.Add(reader.ReadInt32());
            while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          }
          // Reads packed flags until the block ends; packed [3, 4] arrives as 0A 02 03 04.
          SubItemToken token = ProtoReader.StartSubItem(reader);
          while (ProtoReader.HasSubValue(WireType.Variant, reader))
            flags.Add(reader.ReadInt32());
          ProtoReader.EndSubItem(token, reader);
          continue;
        default:
          if (obj == null)
          {
            obj = new com.belnera.smash.proto.GpUserTutorialFlagReq();
            ProtoReader.NoteObject((object) obj, reader);
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
    {
      obj = new com.belnera.smash.proto.GpUserTutorialFlagReq();
      ProtoReader.NoteObject((object) obj, reader);
    }
    return obj;
  }

  private static void Write(com.belnera.smash.proto.GpGARRELINPurchaseReq obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (com.belnera.smash.proto.GpGARRELINPurchaseReq))
      TypeModel.ThrowUnexpectedSubtype(typeof (com.belnera.smash.proto.GpGARRELINPurchaseReq), obj.GetType());
    // Each string field is skipped only when null; an empty string still writes its header
    // followed by a zero length.
    string orderId = obj.orderID;
    if (orderId != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      // WriteString emits the UTF-8 length followed by the bytes, so an orderID of "ab" becomes 0A
      // 02 61 62.
      ProtoWriter.WriteString(orderId, writer);
    }
    string itemId = obj.ItemID;
    if (itemId != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(itemId, writer);
    }
    // Retained unknown fields are appended after fields 1 and 2, matching the order used by the
    // other Write methods.
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }
}
