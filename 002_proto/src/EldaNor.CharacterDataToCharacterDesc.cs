/*
 * Encodes and decodes game character records for protobuf-net as part of a TypeModel: it reads a
 * CharacterData message, writes and reads the CharacterDataVersion enum, and writes a
 * CharacterDesc message. The CharacterData reader loops over field headers and dispatches on field
 * number. It creates the target lazily and registers it with NoteObject, and it reads nested
 * messages through overloaded Read calls bracketed by StartSubItem and EndSubItem. The writers
 * emit a header and then a value for each field in field-number order, skipping null references
 * and optional fields whose Specified flag is false. Enum members are mapped to and from fixed
 * integers, and unrecognised values raise an enum exception.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class EldaNor : TypeModel {
  /// <summary>
  /// Merges the wire data into the given instance, or builds a new one when instance is null, and
  /// returns it; the result is never null. The loop ends when ReadFieldHeader returns 0, at the end
  /// of the message or the current sub-item. Field numbers with no case, such as 4, 9 or 10, fall
  /// to the default branch.
  /// </summary>
  private static global::com.belnera.smash.proto.CharacterData Read(global::com.belnera.smash.proto.CharacterData instance, ProtoBuf.ProtoReader source) {
    while (source.ReadFieldHeader() > 0) {
      switch (source.FieldNumber) {
        case 1:
          // Every case begins with this lazy creation, so the object exists before any field is
          // assigned. NoteObject records the new object with the reader right after construction.
          if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Plain varint fields overwrite the current value, so if field 1 appears twice the later
          // value wins.
          instance.index = source.ReadInt32();
          continue;
        case 2:
          if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.level = source.ReadInt32();
          continue;
        case 3:
          if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.name = source.ReadInt32();
          continue;
        case 5:
          if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.exp = source.ReadInt32();
          continue;
        case 6:
          {
            if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            // The existing nested object is handed to the nested Read so incoming fields merge
            // into it rather than replacing it.
            com.belnera.smash.proto.CharacterAttributesData attributes = instance.attributes;
            // StartSubItem confines the reader to the length-prefixed nested message, and
            // EndSubItem must follow the nested Read to move the reader back to the outer message;
            // this order is required.
            SubItemToken val = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.CharacterAttributesData characterAttributesData = Read(attributes, source);
            ProtoBuf.ProtoReader.EndSubItem(val, source);
            com.belnera.smash.proto.CharacterAttributesData val2 = characterAttributesData;
            // The result is assigned back only when it is non-null, so an existing nested value is
            // never overwritten with null.
            if (val2 != null)
            {
              instance.attributes = val2;
            }
            continue;
          }
        case 7:
          {
            if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            com.belnera.smash.proto.StatisticData statistic = instance.statistic;
            SubItemToken val = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.StatisticData statisticData = Read(statistic, source);
            ProtoBuf.ProtoReader.EndSubItem(val, source);
            com.belnera.smash.proto.StatisticData val2 = statisticData;
            if (val2 != null)
            {
              instance.statistic = val2;
            }
            continue;
          }
        case 8:
          {
            if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            // Same merge-into-existing pattern as field 6, here for the limitation sub-message.
            com.belnera.smash.proto.CharacterLimitationData limit = instance.limit;
            SubItemToken val = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.CharacterLimitationData characterLimitationData = Read(limit, source);
            ProtoBuf.ProtoReader.EndSubItem(val, source);
            com.belnera.smash.proto.CharacterLimitationData val2 = characterLimitationData;
            if (val2 != null)
            {
              instance.limit = val2;
            }
            continue;
          }
        case 11:
          if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.hp_value = source.ReadInt32();
          continue;
        case 22:
          if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.character_id = source.ReadInt32();
          continue;
        case 23:
          if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.rank_s_count = source.ReadInt32();
          // The Specified flag records that field 23 was present, so a received value of 0 can be
          // told apart from an absent field.
          instance.rank_s_countSpecified = true;
          continue;
        case 24:
          if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.skin = source.ReadInt32();
          instance.skinSpecified = true;
          continue;
        case 25:
          if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.class_division = source.ReadInt32();
          instance.class_divisionSpecified = true;
          continue;
        case 26:
          {
            if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            // Any list already on the instance is appended to, not cleared, so repeated reads
            // accumulate entries.
            List<int> guardian_career = instance.guardian_career;
            if (guardian_career == null) guardian_career = new List<int>();
            // A String wire type means packed encoding: a single length-delimited block holds many
            // varints. For example, a block with the varints 3 and 5 adds 3 and then 5, and
            // HasSubValue stops the loop at the end of the block.
            if (source.WireType == ProtoBuf.WireType.String) {
              SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
              guardian_career.Add(source.ReadInt32());
              ProtoBuf.ProtoReader.EndSubItem(token, source);
            } else {
              // In unpacked encoding, each element carries its own header. TryReadFieldHeader
              // consumes the next header only if it has the same field number, so a run of
              // consecutive field-26 entries is read in one pass.
              int fieldOld = source.FieldNumber;
              do guardian_career.Add(source.ReadInt32());
              while (source.TryReadFieldHeader(fieldOld));
            }
            continue;
          }
        case 27:
          {
            if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            List<string> extra_buffs = instance.extra_buffs;
            if (extra_buffs == null) extra_buffs = new List<string>();
            // Strings are always length-delimited, so there is no packed form here; consecutive
            // field-27 headers are consumed as one run.
            int fieldOld = source.FieldNumber;
            do extra_buffs.Add(source.ReadString());
            while (source.TryReadFieldHeader(fieldOld));
            continue;
          }
        case 28:
          {
            if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            com.belnera.smash.proto.AniformLeaderboardData leaderBoardInfo = instance.leaderBoardInfo;
            SubItemToken val = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.AniformLeaderboardData aniformLeaderboardData = Read(leaderBoardInfo, source);
            ProtoBuf.ProtoReader.EndSubItem(val, source);
            com.belnera.smash.proto.AniformLeaderboardData val2 = aniformLeaderboardData;
            if (val2 != null)
            {
              instance.leaderBoardInfo = val2;
            }
            continue;
          }
        case 29:
          if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.current_win_streak = source.ReadInt32();
          instance.current_win_streakSpecified = true;
          continue;
        case 30:
          {
            if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            com.belnera.smash.proto.BuffsData buff = instance.buff;
            SubItemToken val = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.BuffsData buffsData = Read(buff, source);
            ProtoBuf.ProtoReader.EndSubItem(val, source);
            com.belnera.smash.proto.BuffsData val2 = buffsData;
            if (val2 != null)
            {
              instance.buff = val2;
            }
            continue;
          }
        case 37:
          {
            if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            List<int> bossFight = instance.bossFight;
            if (bossFight == null) bossFight = new List<int>();
            // Same packed-or-unpacked handling as field 26, here for field 37.
            if (source.WireType == ProtoBuf.WireType.String) {
              SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
              bossFight.Add(source.ReadInt32());
              ProtoBuf.ProtoReader.EndSubItem(token, source);
            } else {
              int fieldOld = source.FieldNumber;
              do bossFight.Add(source.ReadInt32());
              while (source.TryReadFieldHeader(fieldOld));
            }
            continue;
          }
        case 38:
          {
            if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            List<int> tournamentFight = instance.tournamentFight;
            if (tournamentFight == null) tournamentFight = new List<int>();
            // Same packed-or-unpacked handling as field 26, here for field 38.
            if (source.WireType == ProtoBuf.WireType.String) {
              SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
              tournamentFight.Add(source.ReadInt32());
              ProtoBuf.ProtoReader.EndSubItem(token, source);
            } else {
              int fieldOld = source.FieldNumber;
              do tournamentFight.Add(source.ReadInt32());
              while (source.TryReadFieldHeader(fieldOld));
            }
            continue;
          }
        case 39:
          if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          com.belnera.smash.proto.ElementType v_element = default(com.belnera.smash.proto.ElementType);
          // Wire values map as 0 to ICE, 1 to SHOCK, 2 to TOXIN and 3 to FIRE, which matches the
          // writer's mapping for CharacterDesc field 18. Any other number goes to
          // ThrowEnumException instead of assigning an enum value.
          int elementValue = source.ReadInt32();
          switch (elementValue) {
            case 0: {
              v_element = com.belnera.smash.proto.ElementType.ICE;
              break;
            }
            case 1: {
              v_element = com.belnera.smash.proto.ElementType.SHOCK;
              break;
            }
            case 2: {
              v_element = com.belnera.smash.proto.ElementType.TOXIN;
              break;
            }
            case 3: {
              v_element = com.belnera.smash.proto.ElementType.FIRE;
              break;
            }
            default: {
              source.ThrowEnumException(typeof(com.belnera.smash.proto.ElementType), elementValue);
              break;
            }
          }
          com.belnera.smash.proto.ElementType v_element2 = v_element;
          instance.elementType = v_element2;
          // The flag is set only after a valid element value has been read and mapped.
          instance.elementTypeSpecified = true;
          continue;
        case 40:
          if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.arena = source.ReadInt32();
          instance.arenaSpecified = true;
          continue;
        case 41:
          {
            if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            com.belnera.smash.proto.SkillTreeData skillTreeData = instance.skillTreeData;
            SubItemToken val = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.SkillTreeData skillTreeData2 = Read(skillTreeData, source);
            ProtoBuf.ProtoReader.EndSubItem(val, source);
            com.belnera.smash.proto.SkillTreeData val2 = skillTreeData2;
            if (val2 != null)
            {
              instance.skillTreeData = val2;
            }
            continue;
          }
        default:
          // Fields with no case are stored on the instance as extension data instead of being
          // discarded, so a writer that calls AppendExtensionData can emit them again.
          if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    // Empty input never enters the loop, so this line makes the method still return a fresh, empty
    // CharacterData.
    if(instance == null) { instance = new com.belnera.smash.proto.CharacterData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
  }
  /// <summary>
  /// Emits the enum as field 1 with the varint 1 for CHARACTER_CURRENT_VERSION, its only mapped
  /// member; any other value goes to ThrowEnumException.
  /// </summary>
  private static void Write(global::com.belnera.smash.proto.CharacterDataVersion instance, ProtoBuf.ProtoWriter dest) {
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    switch (instance) {
      case com.belnera.smash.proto.CharacterDataVersion.CHARACTER_CURRENT_VERSION: {
        ProtoBuf.ProtoWriter.WriteInt32((int)(1), dest);
        break;
      }
      default: {
        ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
        break;
      }
    }
  }
  /// <summary>
  /// The caller has already consumed the header, so this reads just one varint; the instance
  /// argument is not used. Only the wire value 1 maps to a member, and every other value goes to
  /// ThrowEnumException.
  /// </summary>
  private static com.belnera.smash.proto.CharacterDataVersion Read(global::com.belnera.smash.proto.CharacterDataVersion instance, ProtoBuf.ProtoReader source) {
    com.belnera.smash.proto.CharacterDataVersion val = default(com.belnera.smash.proto.CharacterDataVersion);
    int value = source.ReadInt32();
    switch (value) {
      case 1: {
        val = com.belnera.smash.proto.CharacterDataVersion.CHARACTER_CURRENT_VERSION;
        break;
      }
      default: {
        source.ThrowEnumException(typeof(com.belnera.smash.proto.CharacterDataVersion), value);
        break;
      }
    }
    return val;
  }
  /// <summary>
  /// Writes fields in ascending number order. Int fields 1, 3, 4, 5, 6 and 8 are always emitted,
  /// even when 0; the references in fields 2, 7 and 9 are skipped when null, and fields 11 to 23
  /// depend on their Specified flags. These numbers differ from CharacterData's, for example index
  /// is field 4 here but field 1 there.
  /// </summary>
  private static void Write(global::com.belnera.smash.proto.CharacterDesc instance, ProtoBuf.ProtoWriter dest) {
    // The exact type check rejects subclasses, because this writer only knows the fields declared
    // on CharacterDesc itself.
    if (((object)instance).GetType() != typeof(com.belnera.smash.proto.CharacterDesc)) {
          ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.CharacterDesc), ((object)instance).GetType());
    }
    int user_id = instance.user_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(user_id, dest);
    string user_name = instance.user_name;
    // A null name is omitted entirely, while an empty string is still written as a zero-length
    // field 2.
    if (user_name != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(user_name, dest);
    }
    int character_id = instance.character_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(character_id, dest);
    int index = instance.index;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(index, dest);
    int level = instance.level;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(level, dest);
    int name = instance.name;
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(name, dest);
    com.belnera.smash.proto.CharacterAttributesData attributes = instance.attributes;
    if (attributes != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
      {
        // The StartSubItem and EndSubItem pair wraps the nested message so that its length prefix
        // covers exactly the bytes the nested Write emits; the two calls must always be paired.
        SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(attributes, dest);
        Write(attributes, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    int icon = instance.icon;
    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(icon, dest);
    com.belnera.smash.proto.StatisticData statistic = instance.statistic;
    if (statistic != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
      {
        SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(statistic, dest);
        Write(statistic, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    // The list is written unpacked, with a header before each element. For example, the list [4,
    // 7] emits field 10 twice, while a null or empty list emits nothing.
    List<int> specials_enable_ids = instance.specials_enable_ids;
    if (specials_enable_ids != null) {
      List<int>.Enumerator enumerator = specials_enable_ids.GetEnumerator();
      while (enumerator.MoveNext()) {
        int item = enumerator.Current;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(item, dest);
      }
    }
    // The Specified flag alone decides output: a point of 0 with the flag set is written, and a
    // non-zero point with the flag clear is dropped.
    if (instance.pointSpecified) {
      int point = instance.point;
      ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(point, dest);
    }
    if (instance.vip_flagSpecified) {
      int vip_flag = instance.vip_flag;
      ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(vip_flag, dest);
    }
    if (instance.skinSpecified) {
      int skin = instance.skin;
      ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(skin, dest);
    }
    if (instance.class_divisionSpecified) {
      int class_division = instance.class_division;
      ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(class_division, dest);
    }
    if (instance.scoreSpecified) {
      int score = instance.score;
      // Field 15 is never emitted by this writer, so the numbering goes straight from 14 to 16.
      ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(score, dest);
    }
    if (instance.fight_typeSpecified) {
      int fight_type = instance.fight_type;
      ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(fight_type, dest);
    }
    if (instance.elementTypeSpecified) {
      global::com.belnera.smash.proto.ElementType elementType = instance.elementType;
      // The header is written first and the value is chosen by the switch below, using the same 0
      // to 3 mapping that the CharacterData reader uses for its field 39.
      ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
      switch (elementType) {
        case com.belnera.smash.proto.ElementType.ICE: {
          ProtoBuf.ProtoWriter.WriteInt32((int)(0), dest);
          break;
        }
        case com.belnera.smash.proto.ElementType.SHOCK: {
          ProtoBuf.ProtoWriter.WriteInt32((int)(1), dest);
          break;
        }
        case com.belnera.smash.proto.ElementType.TOXIN: {
          ProtoBuf.ProtoWriter.WriteInt32((int)(2), dest);
          break;
        }
        case com.belnera.smash.proto.ElementType.FIRE: {
          ProtoBuf.ProtoWriter.WriteInt32((int)(3), dest);
          break;
        }
        default: {
          // An enum value outside the four mapped members raises an error here instead of writing
          // a number.
          ProtoBuf.ProtoWriter.ThrowEnumException(dest, elementType);
          break;
        }
      }
    }
    if (instance.arenaSpecified) {
      int arena = instance.arena;
      ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(arena, dest);
    }
    if (instance.requiredLevelSpecified) {
      int requiredLevel = instance.requiredLevel;
      ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(requiredLevel, dest);
    }
    if (instance.baseXpSpecified) {
      int baseXp = instance.baseXp;
      ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(baseXp, dest);
    }
    if (instance.fameSpecified) {
      int fame = instance.fame;
      ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(fame, dest);
    }
    // The same Specified gating applies to each optional field through field 23.
    if (instance.costSoftCurrencySpecified) {
      int costSoftCurrency = instance.costSoftCurrency;
      ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(costSoftCurrency, dest);
    }
    // Extension data captured earlier is appended after all known fields, so unrecognised fields
    // are written back out after them.
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
}
