/*
 * Deserializes a UserData message from a protobuf-net ProtoReader, merging into the instance
 * passed in or into one created on first use. A single loop pulls field headers until the reader
 * reports the end of the current message. A switch sends each field number to code that reads an
 * int32, a string, a byte array, a nested message or a repeated list. Nested messages and list
 * elements go to other Read overloads of this class, each wrapped in StartSubItem and EndSubItem
 * so the reader stays aligned on message boundaries. Field numbers with no case are kept as
 * extension data instead of being dropped.
 */
using System;

public sealed partial class EldaNor : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges wire data into instance, which may be null, and returns the filled object. The result
    /// is never null, because the check after the loop creates an object even for an empty message.
    /// When a field appears more than once, int32 and string fields keep the last value, while
    /// lists and the byte field grow with each occurrence. Reading stops at the end of the current
    /// message or sub-item, so source must already be positioned at the start of a UserData body.
    /// </summary>
    private static com.belnera.smash.proto.UserData Read(com.belnera.smash.proto.UserData instance, ProtoBuf.ProtoReader source)
    {
      int key;
      // ReadFieldHeader returns the field number of the next tag, or 0 once the message or
      // enclosing sub-item is used up. For example, tag byte 0x0A decodes to field 1 with wire
      // type 2 (length-delimited), so key becomes 1 and case 1 runs.
      while ((key = source.ReadFieldHeader()) > 0)
      {
        // Case labels are field numbers. The numbers with no case here (5, 6, 30, 31, 37 to 54,
        // and 59) fall to default.
        switch (key)
        {
          case 1:
            // Each case creates the instance lazily and registers it with NoteObject before
            // touching a member. This lets a null argument work no matter which field arrives
            // first.
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            string str1;
            // The value is assigned only when ReadString returns non-null, but the Specified flag
            // on the next line is set either way.
            if ((str1 = source.ReadString()) != null)
              instance.serial_number = str1;
            // Marks serial_number as present. Of the string fields, only user_name in case 2 has
            // no such flag.
            instance.serial_numberSpecified = true;
            continue;
          case 2:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            string str2;
            if ((str2 = source.ReadString()) != null)
              instance.user_name = str2;
            // user_name has no Specified companion, so the stored string is the only trace that
            // the field was read.
            continue;
          case 3:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // Elements are appended to the list already held by the instance. Repeated runs of
            // field 3, or a second merge into the same instance, therefore add to it rather than
            // replace it.
            System.Collections.Generic.List<com.belnera.smash.proto.CharacterData> characters = instance.characters;
            if (characters == null)
              characters = new System.Collections.Generic.List<com.belnera.smash.proto.CharacterData>();
            // Keeps the current field number so the do-while below can keep taking consecutive
            // entries with the same number.
            int field1 = source.FieldNumber;
            do
            {
              System.Collections.Generic.List<com.belnera.smash.proto.CharacterData> charactersData = characters;
              // Each element is a length-delimited nested message. StartSubItem limits the reader
              // to that element's bytes, so the nested Read sees the element's end as field number
              // 0 and stops there.
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              // Passing null asks the nested reader for a fresh CharacterData instead of merging
              // into an existing element.
              com.belnera.smash.proto.CharacterData characterData = Read((com.belnera.smash.proto.CharacterData) null, source);
              // EndSubItem takes the token from the matching StartSubItem and restores the outer
              // message's limit. It must run before the next header is read, or the outer loop
              // would be confined to the element's bytes.
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              charactersData.Add(characterData);
            }
            while (source.TryReadFieldHeader(field1));
            continue;
          case 4:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // A repeated icon field overwrites the earlier value, so the last occurrence wins.
            // icon has no Specified flag.
            instance.icon = source.ReadInt32();
            continue;
          case 7:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // The current statistic is passed to the nested reader, and the result replaces the
            // field only when non-null. A null result leaves the existing value untouched.
            com.belnera.smash.proto.StatisticData statisticData1 = instance.statistic;
            ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.StatisticData statisticData2 = Read(statisticData1, source);
            ProtoBuf.ProtoReader.EndSubItem(token1, source);
            com.belnera.smash.proto.StatisticData statisticData3 = statisticData2;
            // Both branches continue. The null check only guards the assignment.
            if (statisticData3 != null)
            {
              instance.statistic = statisticData3;
              continue;
            }
            continue;
          case 8:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            System.Collections.Generic.List<int> resources = instance.resources;
            if (resources == null)
              resources = new System.Collections.Generic.List<int>();
            // Repeated int32 fields accept both encodings. Wire type String means a packed block;
            // any other wire type means one value per tag.
            if (source.WireType != ProtoBuf.WireType.String)
            {
              // Unpacked form: for field 8 the tag byte is 0x40 (8 << 3 | 0). Each following 0x40
              // tag adds one more value through TryReadFieldHeader.
              int field2 = source.FieldNumber;
              do
              {
                resources.Add(source.ReadInt32());
              }
              while (source.TryReadFieldHeader(field2));
              continue;
            }
            // Packed form: tag 0x42 (8 << 3 | 2) is followed by a length. For example, bytes 03 01
            // 02 03 hold three one-byte varints, and HasSubValue returns true until those 3 bytes
            // are used, adding 1, 2 and 3.
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
              resources.Add(source.ReadInt32());
            // EndSubItem leaves the reader just past the packed block, so the outer loop resumes
            // at the next field header.
            ProtoBuf.ProtoReader.EndSubItem(token2, source);
            continue;
          case 9:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // pa_reward_limit follows the same merge-then-replace-if-non-null pattern as statistic
            // in case 7.
            com.belnera.smash.proto.UserDailyPaRewardLimitationData limitationData1 = instance.pa_reward_limit;
            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.UserDailyPaRewardLimitationData limitationData2 = Read(limitationData1, source);
            ProtoBuf.ProtoReader.EndSubItem(token3, source);
            com.belnera.smash.proto.UserDailyPaRewardLimitationData limitationData3 = limitationData2;
            if (limitationData3 != null)
            {
              instance.pa_reward_limit = limitationData3;
              continue;
            }
            continue;
          case 10:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // items are read like characters: one nested ItemData per sub-item, appended in wire
            // order.
            System.Collections.Generic.List<com.belnera.smash.proto.ItemData> items = instance.items;
            if (items == null)
              items = new System.Collections.Generic.List<com.belnera.smash.proto.ItemData>();
            int field3 = source.FieldNumber;
            do
            {
              System.Collections.Generic.List<com.belnera.smash.proto.ItemData> itemsData = items;
              ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(source);
              // Null is passed again, so each item is read as a new object rather than merged into
              // an earlier one.
              com.belnera.smash.proto.ItemData itemData = Read((com.belnera.smash.proto.ItemData) null, source);
              ProtoBuf.ProtoReader.EndSubItem(token4, source);
              itemsData.Add(itemData);
            }
            while (source.TryReadFieldHeader(field3));
            continue;
          case 11:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // sn_name follows the serial_number pattern: assign when non-null, then mark as
            // present.
            string str3;
            if ((str3 = source.ReadString()) != null)
              instance.sn_name = str3;
            instance.sn_nameSpecified = true;
            continue;
          case 12:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // next_character_id is taken as sent. Nothing here compares it with the ids of the
            // characters read in case 3.
            instance.next_character_id = source.ReadInt32();
            continue;
          case 13:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // buff is merged through the nested reader, and the field is replaced only by a
            // non-null result.
            com.belnera.smash.proto.BuffsData buffsData1 = instance.buff;
            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.BuffsData buffsData2 = Read(buffsData1, source);
            ProtoBuf.ProtoReader.EndSubItem(token5, source);
            com.belnera.smash.proto.BuffsData buffsData3 = buffsData2;
            if (buffsData3 != null)
            {
              instance.buff = buffsData3;
              continue;
            }
            continue;
          case 14:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // sponsor_prizes collects RewardEntry messages one sub-item at a time, using the same
            // loop shape as characters and items.
            System.Collections.Generic.List<com.belnera.smash.proto.RewardEntry> sponsorPrizes = instance.sponsor_prizes;
            if (sponsorPrizes == null)
              sponsorPrizes = new System.Collections.Generic.List<com.belnera.smash.proto.RewardEntry>();
            int field4 = source.FieldNumber;
            do
            {
              System.Collections.Generic.List<com.belnera.smash.proto.RewardEntry> sponsorPrize = sponsorPrizes;
              ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoReader.StartSubItem(source);
              com.belnera.smash.proto.RewardEntry rewardEntry = Read((com.belnera.smash.proto.RewardEntry) null, source);
              ProtoBuf.ProtoReader.EndSubItem(token6, source);
              sponsorPrize.Add(rewardEntry);
            }
            while (source.TryReadFieldHeader(field4));
            continue;
          case 15:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // int32 fields that have a Specified companion set the flag right after the read. The
            // field counts as present even when the decoded value is 0.
            instance.broadcast_version = source.ReadInt32();
            instance.broadcast_versionSpecified = true;
            continue;
          case 16:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // personal_message appends each GameMessage in wire order. A later run of field 16
            // adds to the list instead of starting over.
            System.Collections.Generic.List<com.belnera.smash.proto.GameMessage> personalMessage = instance.personal_message;
            if (personalMessage == null)
              personalMessage = new System.Collections.Generic.List<com.belnera.smash.proto.GameMessage>();
            int field5 = source.FieldNumber;
            do
            {
              System.Collections.Generic.List<com.belnera.smash.proto.GameMessage> gameMessages = personalMessage;
              ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoReader.StartSubItem(source);
              com.belnera.smash.proto.GameMessage gameMessage = Read((com.belnera.smash.proto.GameMessage) null, source);
              ProtoBuf.ProtoReader.EndSubItem(token7, source);
              gameMessages.Add(gameMessage);
            }
            while (source.TryReadFieldHeader(field5));
            continue;
          case 17:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // stem_gel and max_stem_gel are read independently. Nothing here checks one against
            // the other.
            instance.stem_gel = source.ReadInt32();
            instance.stem_gelSpecified = true;
            continue;
          case 18:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            instance.max_stem_gel = source.ReadInt32();
            instance.max_stem_gelSpecified = true;
            continue;
          case 19:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            System.Collections.Generic.List<com.belnera.smash.proto.EmailItems> emailItems = instance.email_items;
            if (emailItems == null)
              emailItems = new System.Collections.Generic.List<com.belnera.smash.proto.EmailItems>();
            int field6 = source.FieldNumber;
            do
            {
              System.Collections.Generic.List<com.belnera.smash.proto.EmailItems> emailItemses = emailItems;
              ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoReader.StartSubItem(source);
              com.belnera.smash.proto.EmailItems emailItems1 = Read((com.belnera.smash.proto.EmailItems) null, source);
              ProtoBuf.ProtoReader.EndSubItem(token8, source);
              emailItemses.Add(emailItems1);
            }
            while (source.TryReadFieldHeader(field6));
            continue;
          case 20:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // slot uses the same dual packed or unpacked handling as resources in case 8.
            System.Collections.Generic.List<int> slots = instance.slot;
            if (slots == null)
              slots = new System.Collections.Generic.List<int>();
            if (source.WireType != ProtoBuf.WireType.String)
            {
              int field7 = source.FieldNumber;
              do
              {
                // Each ReadInt32 consumes one value per field header in this unpacked path.
                slots.Add(source.ReadInt32());
              }
              while (source.TryReadFieldHeader(field7));
              continue;
            }
            ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoReader.StartSubItem(source);
            // In the packed path, the values for slot are read until the block's declared length
            // is used up.
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
              slots.Add(source.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token9, source);
            continue;
          case 21:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // leaderBoardInfo merges into the existing JockeyLeaderboardData when one is present
            // and keeps it if the nested reader returns null.
            com.belnera.smash.proto.JockeyLeaderboardData leaderboardData1 = instance.leaderBoardInfo;
            ProtoBuf.SubItemToken token10 = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.JockeyLeaderboardData leaderboardData2 = Read(leaderboardData1, source);
            ProtoBuf.ProtoReader.EndSubItem(token10, source);
            com.belnera.smash.proto.JockeyLeaderboardData leaderboardData3 = leaderboardData2;
            if (leaderboardData3 != null)
            {
              instance.leaderBoardInfo = leaderboardData3;
              continue;
            }
            continue;
          case 22:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // current_win_streak is stored as the raw int32 from the wire.
            instance.current_win_streak = source.ReadInt32();
            instance.current_win_streakSpecified = true;
            continue;
          case 23:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // flags is stored as a single int32, with no bits interpreted here.
            instance.flags = source.ReadInt32();
            instance.flagsSpecified = true;
            continue;
          case 24:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // payment keeps the existing object unless the nested reader produces a non-null
            // replacement.
            com.belnera.smash.proto.PaymentsData paymentsData1 = instance.payment;
            ProtoBuf.SubItemToken token11 = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.PaymentsData paymentsData2 = Read(paymentsData1, source);
            ProtoBuf.ProtoReader.EndSubItem(token11, source);
            com.belnera.smash.proto.PaymentsData paymentsData3 = paymentsData2;
            if (paymentsData3 != null)
            {
              instance.payment = paymentsData3;
              continue;
            }
            continue;
          case 25:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // fight uses the same sub-item merge pattern as the other single nested messages.
            com.belnera.smash.proto.FightData fightData1 = instance.fight;
            ProtoBuf.SubItemToken token12 = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.FightData fightData2 = Read(fightData1, source);
            ProtoBuf.ProtoReader.EndSubItem(token12, source);
            com.belnera.smash.proto.FightData fightData3 = fightData2;
            if (fightData3 != null)
            {
              instance.fight = fightData3;
              continue;
            }
            continue;
          case 26:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // buffSid is read separately from the nested buff message in case 13. This method does
            // not link the two.
            instance.buffSid = source.ReadInt32();
            instance.buffSidSpecified = true;
            continue;
          case 27:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // bagSlotFlag is stored as a raw int32, with nothing checked against the slot list.
            instance.bagSlotFlag = source.ReadInt32();
            instance.bagSlotFlagSpecified = true;
            continue;
          case 28:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // lastLoginTime is stored as whatever int32 arrives. No unit conversion or validation
            // is applied.
            instance.lastLoginTime = source.ReadInt32();
            instance.lastLoginTimeSpecified = true;
            continue;
          case 29:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // skins accepts both packed and unpacked encodings, like the other repeated int32
            // lists.
            System.Collections.Generic.List<int> skins = instance.skins;
            if (skins == null)
              skins = new System.Collections.Generic.List<int>();
            if (source.WireType != ProtoBuf.WireType.String)
            {
              int field8 = source.FieldNumber;
              do
              {
                // Unpacked path: one skin id per field-29 tag, taken while the tag number stays
                // the same.
                skins.Add(source.ReadInt32());
              }
              while (source.TryReadFieldHeader(field8));
              continue;
            }
            ProtoBuf.SubItemToken token13 = ProtoBuf.ProtoReader.StartSubItem(source);
            // Packed path: skin ids are read until the length-delimited block is used up.
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
              skins.Add(source.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token13, source);
            continue;
          case 32:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // dailyRewardData, achievementData, resourceStatistic and freeGiftInfo in the next
            // cases all use the same merge-then-replace-if-non-null pattern.
            com.belnera.smash.proto.DailyRewardData dailyRewardData1 = instance.dailyRewardData;
            ProtoBuf.SubItemToken token14 = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.DailyRewardData dailyRewardData2 = Read(dailyRewardData1, source);
            ProtoBuf.ProtoReader.EndSubItem(token14, source);
            com.belnera.smash.proto.DailyRewardData dailyRewardData3 = dailyRewardData2;
            if (dailyRewardData3 != null)
            {
              instance.dailyRewardData = dailyRewardData3;
              continue;
            }
            continue;
          case 33:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // achievementData is merged in place through its own Read overload.
            com.belnera.smash.proto.AchievementData achievementData1 = instance.achievementData;
            ProtoBuf.SubItemToken token15 = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.AchievementData achievementData2 = Read(achievementData1, source);
            ProtoBuf.ProtoReader.EndSubItem(token15, source);
            com.belnera.smash.proto.AchievementData achievementData3 = achievementData2;
            if (achievementData3 != null)
            {
              instance.achievementData = achievementData3;
              continue;
            }
            continue;
          case 34:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // resourceStatistic is read as a nested message, unrelated to the resources int list
            // in case 8.
            com.belnera.smash.proto.ResourceStatisticData resourceStatisticData1 = instance.resourceStatistic;
            ProtoBuf.SubItemToken token16 = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.ResourceStatisticData resourceStatisticData2 = Read(resourceStatisticData1, source);
            ProtoBuf.ProtoReader.EndSubItem(token16, source);
            com.belnera.smash.proto.ResourceStatisticData resourceStatisticData3 = resourceStatisticData2;
            if (resourceStatisticData3 != null)
            {
              instance.resourceStatistic = resourceStatisticData3;
              continue;
            }
            continue;
          case 35:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // freeGiftInfo keeps its prior value when the nested result is null.
            com.belnera.smash.proto.FreeGiftData freeGiftData1 = instance.freeGiftInfo;
            ProtoBuf.SubItemToken token17 = ProtoBuf.ProtoReader.StartSubItem(source);
            com.belnera.smash.proto.FreeGiftData freeGiftData2 = Read(freeGiftData1, source);
            ProtoBuf.ProtoReader.EndSubItem(token17, source);
            com.belnera.smash.proto.FreeGiftData freeGiftData3 = freeGiftData2;
            if (freeGiftData3 != null)
            {
              instance.freeGiftInfo = freeGiftData3;
              continue;
            }
            continue;
          case 36:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            string str4;
            // LoginLanguage is assigned when non-null, and its Specified flag is set regardless.
            if ((str4 = source.ReadString()) != null)
              instance.LoginLanguage = str4;
            instance.LoginLanguageSpecified = true;
            continue;
          case 55:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // mission_datas is field 55. It follows the characters pattern of one nested message
            // per sub-item.
            System.Collections.Generic.List<com.belnera.smash.proto.MissionData> missionDatas = instance.mission_datas;
            if (missionDatas == null)
              missionDatas = new System.Collections.Generic.List<com.belnera.smash.proto.MissionData>();
            int field9 = source.FieldNumber;
            do
            {
              System.Collections.Generic.List<com.belnera.smash.proto.MissionData> missionDatas1 = missionDatas;
              ProtoBuf.SubItemToken token18 = ProtoBuf.ProtoReader.StartSubItem(source);
              // Each MissionData is read as a new object, never merged into an earlier element.
              com.belnera.smash.proto.MissionData missionData = Read((com.belnera.smash.proto.MissionData) null, source);
              ProtoBuf.ProtoReader.EndSubItem(token18, source);
              missionDatas1.Add(missionData);
            }
            while (source.TryReadFieldHeader(field9));
            continue;
          case 56:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            string str5;
            // anotherSnId follows the same assign-if-non-null, then flag pattern as the other
            // optional strings.
            if ((str5 = source.ReadString()) != null)
              instance.anotherSnId = str5;
            instance.anotherSnIdSpecified = true;
            continue;
          case 57:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            string str6;
            // lastLinkCode is read as a string and flagged as present.
            if ((str6 = source.ReadString()) != null)
              instance.lastLinkCode = str6;
            instance.lastLinkCodeSpecified = true;
            continue;
          case 58:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // lastLinkCodeTime is stored as a raw int32 and is not checked against lastLinkCode.
            instance.lastLinkCodeTime = source.ReadInt32();
            instance.lastLinkCodeTimeSpecified = true;
            continue;
          case 60:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // round and the win counters in the following cases each store a raw int32 and set
            // their own Specified flag.
            instance.round = source.ReadInt32();
            instance.roundSpecified = true;
            continue;
          case 61:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            instance.dailyFightTime = source.ReadInt32();
            instance.dailyFightTimeSpecified = true;
            continue;
          case 62:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // class_division is stored as sent, with no range check here.
            instance.class_division = source.ReadInt32();
            instance.class_divisionSpecified = true;
            continue;
          case 63:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // pitFightWinCount, mediumPitFightWinCount, hardPitFightWinCount and bossFightWinCount
            // are separate fields read independently.
            instance.pitFightWinCount = source.ReadInt32();
            instance.pitFightWinCountSpecified = true;
            continue;
          case 64:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            instance.mediumPitFightWinCount = source.ReadInt32();
            instance.mediumPitFightWinCountSpecified = true;
            continue;
          case 65:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            instance.bossFightWinCount = source.ReadInt32();
            instance.bossFightWinCountSpecified = true;
            continue;
          case 66:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // bossFight accepts packed or unpacked encoding and appends to the list already on the
            // instance.
            System.Collections.Generic.List<int> bossFight = instance.bossFight;
            if (bossFight == null)
              bossFight = new System.Collections.Generic.List<int>();
            if (source.WireType != ProtoBuf.WireType.String)
            {
              int field10 = source.FieldNumber;
              do
              {
                bossFight.Add(source.ReadInt32());
              }
              while (source.TryReadFieldHeader(field10));
              continue;
            }
            ProtoBuf.SubItemToken token19 = ProtoBuf.ProtoReader.StartSubItem(source);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
              bossFight.Add(source.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token19, source);
            continue;
          case 67:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // tournamentFight is read exactly like bossFight.
            System.Collections.Generic.List<int> tournamentFight = instance.tournamentFight;
            if (tournamentFight == null)
              tournamentFight = new System.Collections.Generic.List<int>();
            if (source.WireType != ProtoBuf.WireType.String)
            {
              int field11 = source.FieldNumber;
              do
              {
                tournamentFight.Add(source.ReadInt32());
              }
              while (source.TryReadFieldHeader(field11));
              continue;
            }
            ProtoBuf.SubItemToken token20 = ProtoBuf.ProtoReader.StartSubItem(source);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
              tournamentFight.Add(source.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token20, source);
            continue;
          case 68:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // famePoint overwrites any earlier value if field 68 repeats.
            instance.famePoint = source.ReadInt32();
            instance.famePointSpecified = true;
            continue;
          case 69:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            instance.hardPitFightWinCount = source.ReadInt32();
            instance.hardPitFightWinCountSpecified = true;
            continue;
          case 70:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // dailyFightWinCount is read independently of dailyFightTime in case 61.
            instance.dailyFightWinCount = source.ReadInt32();
            instance.dailyFightWinCountSpecified = true;
            continue;
          case 71:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // eventFlags holds a list of ints rather than a single bit field like flags.
            System.Collections.Generic.List<int> eventFlags = instance.eventFlags;
            if (eventFlags == null)
              eventFlags = new System.Collections.Generic.List<int>();
            if (source.WireType != ProtoBuf.WireType.String)
            {
              int field12 = source.FieldNumber;
              do
              {
                eventFlags.Add(source.ReadInt32());
              }
              while (source.TryReadFieldHeader(field12));
              continue;
            }
            ProtoBuf.SubItemToken token21 = ProtoBuf.ProtoReader.StartSubItem(source);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
              eventFlags.Add(source.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token21, source);
            continue;
          case 72:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // challangeFightTime is stored as a raw int32 with its Specified flag set.
            instance.challangeFightTime = source.ReadInt32();
            instance.challangeFightTimeSpecified = true;
            continue;
          case 73:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            // tutorialFlags follows the same dual-encoding list pattern as eventFlags.
            System.Collections.Generic.List<int> tutorialFlags = instance.tutorialFlags;
            if (tutorialFlags == null)
              tutorialFlags = new System.Collections.Generic.List<int>();
            if (source.WireType != ProtoBuf.WireType.String)
            {
              int field13 = source.FieldNumber;
              do
              {
                tutorialFlags.Add(source.ReadInt32());
              }
              while (source.TryReadFieldHeader(field13));
              continue;
            }
            ProtoBuf.SubItemToken token22 = ProtoBuf.ProtoReader.StartSubItem(source);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
              tutorialFlags.Add(source.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token22, source);
            continue;
          case 74:
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            byte[] b;
            // AppendBytes joins the new bytes onto the existing array. If field 74 appears twice,
            // first with 2 bytes and then with 3, lastCommitFightResponse ends up 5 bytes long.
            // The bytes are stored unparsed.
            if ((b = ProtoBuf.ProtoReader.AppendBytes(instance.lastCommitFightResponse, source)) != null)
              instance.lastCommitFightResponse = b;
            instance.lastCommitFightResponseSpecified = true;
            continue;
          default:
            // Unknown field numbers are kept in the instance's IExtensible extension data instead
            // of being skipped, so they stay available rather than being lost.
            if (instance == null)
              ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
            source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            continue;
        }
      }
      // Reached once the header loop returns 0. A body with no fields still produces a new,
      // registered UserData.
      if (instance == null)
        ProtoBuf.ProtoReader.NoteObject((object) (com.belnera.smash.proto.UserData) (instance = new com.belnera.smash.proto.UserData()), source);
      // The returned object is either the caller's instance with the fields above merged in, or
      // the one created during reading.
      return instance;
    }
}
