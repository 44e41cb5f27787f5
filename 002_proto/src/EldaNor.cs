/*
 * Converts achievement types to and from the protobuf wire format through hand-unrolled routines
 * on a TypeModel partial class. The enum writer emits a field-1 header and then the condition as a
 * varint, using a fixed table of wire numbers plus a pass-through band of 40 to 49. The enum
 * reader expects the reader to be on the value already and maps the same numbers back. The message
 * writer walks the achievement counters in ascending field order. It writes each scalar only when
 * its Specified flag is set, writes each list element under its own header, and finishes with any
 * extension data.
 */
using System;
using System.Collections.Generic;

public sealed partial class EldaNor : global::ProtoBuf.Meta.TypeModel
{
    // BEGIN: Procedural serializer for com.belnera.smash.proto.AchievementConditions
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Issues with generating unified style")]
    private static void Write(com.belnera.smash.proto.AchievementConditions obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The header goes out before the switch, so the value that follows belongs to field 1. The
        // tag (1 << 3) | 0 is the single byte 0x08, so SuccessionWin, for example, becomes the
        // bytes 0x08 0x01.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Each named member maps to a fixed wire number written as a varint. The numbers run 0 to
        // 10, 13 to 15 and 17 to 39, so no named case produces 11, 12 or 16. Read below decodes by
        // the same numbers, so a change here has to be made there too.
        switch (obj)
        {
            case com.belnera.smash.proto.AchievementConditions.none:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.SuccessionWin:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.AccumulateWin:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.SuccessionLose:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.AccumulateLose:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.JockeyLevel:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.AccumulateS:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)6, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.FightGuardianWin:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)7, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.ReleaseSpecial:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)8, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.MonsterLevel:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)9, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.SpecialLevel:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)10, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.LevelSpecialUp:
                // The wire numbers jump from 10 to 13 at this case, so LevelSpecialUp goes out as
                // 13, not 11.
                global::ProtoBuf.ProtoWriter.WriteInt32((int)13, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.LevelComboUp:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)14, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.LevelGeneUp:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)15, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.BuyAndEquipSkin:
                // Here the table skips 16, its second gap; every value written from this case down
                // is above 16.
                global::ProtoBuf.ProtoWriter.WriteInt32((int)17, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.ChangeAniformName:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)18, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.ChangeAvatar:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)19, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.SocialNetworks:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)20, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.PurchaseInventory:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)21, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.EjectAniform:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)22, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.WinWithController:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)23, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.SoftCurrencyCost:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)24, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.HardCurrencyCost:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)25, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.SkinKind:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)26, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.AniformKind:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)27, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.GatherSkin:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)28, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.RarityItem:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)29, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.AttackedBySpecial:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)30, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.FightFriends:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)31, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.AniformType:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)32, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.EquippedFight:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)33, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.Division1TournamentWin:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)34, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.Division2TournamentWin:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)35, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.Division3TournamentWin:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)36, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.Division4TournamentWin:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)37, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.Division5TournamentWin:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)38, writer);
                break;
            case com.belnera.smash.proto.AchievementConditions.UnlockSkills:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)39, writer);
                break;
            // Any value without its own case lands here, whether or not the enum declares a member
            // for it.
            default:
                // The band 40 to 49 is passed through as the raw integer, so a value of 44 is
                // written as 44 without needing a name. A value of 50, 11 or -1 fails this test
                // and falls through to the exception call.
                if ((int)obj >= 40 && (int)obj <= 49)
                {
                    // This break skips the exception call below; without it, control would
                    // continue into ThrowEnumException even for a value inside the band.
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, writer);
                    break;
                }
                // Reached only for values that match no named case and lie outside 40 to 49. By
                // this point the field-1 header has already been written.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }

    /// <summary>
    /// Reads the condition as a bare int32 varint without consuming a field header, so the caller
    /// must have read the field-1 header already. The result depends only on the token read.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Issues with generating unified style")]
    private static com.belnera.smash.proto.AchievementConditions Read(com.belnera.smash.proto.AchievementConditions obj, global::ProtoBuf.ProtoReader reader)
    {
        // ReadInt32 decodes the varint as a signed 32-bit value, so a negative number encoded in
        // ten bytes comes back negative and reaches the default branch.
        int token = reader.ReadInt32();
        // Mirrors the writer's table number for number, so a wire value survives a round trip
        // unchanged. For example, 13 returns LevelSpecialUp, just as LevelSpecialUp was written as
        // 13.
        switch (token)
        {
            case (int)0:
                return com.belnera.smash.proto.AchievementConditions.none;
            case (int)1:
                return com.belnera.smash.proto.AchievementConditions.SuccessionWin;
            case (int)2:
                return com.belnera.smash.proto.AchievementConditions.AccumulateWin;
            case (int)3:
                return com.belnera.smash.proto.AchievementConditions.SuccessionLose;
            case (int)4:
                return com.belnera.smash.proto.AchievementConditions.AccumulateLose;
            case (int)5:
                return com.belnera.smash.proto.AchievementConditions.JockeyLevel;
            case (int)6:
                return com.belnera.smash.proto.AchievementConditions.AccumulateS;
            case (int)7:
                return com.belnera.smash.proto.AchievementConditions.FightGuardianWin;
            case (int)8:
                return com.belnera.smash.proto.AchievementConditions.ReleaseSpecial;
            case (int)9:
                return com.belnera.smash.proto.AchievementConditions.MonsterLevel;
            case (int)10:
                return com.belnera.smash.proto.AchievementConditions.SpecialLevel;
            // Tokens 11 and 12 have no case and fall to the default branch, and so does 16 further
            // down.
            case (int)13:
                return com.belnera.smash.proto.AchievementConditions.LevelSpecialUp;
            case (int)14:
                return com.belnera.smash.proto.AchievementConditions.LevelComboUp;
            case (int)15:
                return com.belnera.smash.proto.AchievementConditions.LevelGeneUp;
            case (int)17:
                return com.belnera.smash.proto.AchievementConditions.BuyAndEquipSkin;
            case (int)18:
                return com.belnera.smash.proto.AchievementConditions.ChangeAniformName;
            case (int)19:
                return com.belnera.smash.proto.AchievementConditions.ChangeAvatar;
            case (int)20:
                return com.belnera.smash.proto.AchievementConditions.SocialNetworks;
            case (int)21:
                return com.belnera.smash.proto.AchievementConditions.PurchaseInventory;
            case (int)22:
                return com.belnera.smash.proto.AchievementConditions.EjectAniform;
            case (int)23:
                return com.belnera.smash.proto.AchievementConditions.WinWithController;
            case (int)24:
                return com.belnera.smash.proto.AchievementConditions.SoftCurrencyCost;
            case (int)25:
                return com.belnera.smash.proto.AchievementConditions.HardCurrencyCost;
            case (int)26:
                return com.belnera.smash.proto.AchievementConditions.SkinKind;
            case (int)27:
                return com.belnera.smash.proto.AchievementConditions.AniformKind;
            case (int)28:
                return com.belnera.smash.proto.AchievementConditions.GatherSkin;
            case (int)29:
                return com.belnera.smash.proto.AchievementConditions.RarityItem;
            case (int)30:
                return com.belnera.smash.proto.AchievementConditions.AttackedBySpecial;
            case (int)31:
                return com.belnera.smash.proto.AchievementConditions.FightFriends;
            case (int)32:
                return com.belnera.smash.proto.AchievementConditions.AniformType;
            case (int)33:
                return com.belnera.smash.proto.AchievementConditions.EquippedFight;
            case (int)34:
                return com.belnera.smash.proto.AchievementConditions.Division1TournamentWin;
            case (int)35:
                return com.belnera.smash.proto.AchievementConditions.Division2TournamentWin;
            case (int)36:
                return com.belnera.smash.proto.AchievementConditions.Division3TournamentWin;
            case (int)37:
                return com.belnera.smash.proto.AchievementConditions.Division4TournamentWin;
            case (int)38:
                return com.belnera.smash.proto.AchievementConditions.Division5TournamentWin;
            case (int)39:
                return com.belnera.smash.proto.AchievementConditions.UnlockSkills;
            // This is the same band of 40 to 49 that the writer passes through, accepted here
            // without a named member.
            case (int)40:
            case (int)41:
            case (int)42:
            case (int)43:
            case (int)44:
            case (int)45:
            case (int)46:
            case (int)47:
            case (int)48:
            case (int)49:
                // The token is cast straight to the enum, so 45 comes back as the enum value whose
                // integer is 45, whether or not a member carries that number.
                return (com.belnera.smash.proto.AchievementConditions)token;
            default:
                // Handles 11, 12, 16, anything above 49 and any negative token. If
                // ThrowEnumException returns instead of throwing, the next line hands back the
                // enum's default, integer 0.
                reader.ThrowEnumException(typeof(com.belnera.smash.proto.AchievementConditions), token);
                return default(com.belnera.smash.proto.AchievementConditions);
        }
    }

    // END: Procedural serializer for com.belnera.smash.proto.AchievementConditions
    // BEGIN: Procedural serializer for com.belnera.smash.proto.AchievementData
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Issues with generating unified style")]
    private static void Write(com.belnera.smash.proto.AchievementData obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only an exact type match is accepted, so a subclass instance is rejected before any
        // bytes are written. A null obj fails here with a NullReferenceException from GetType.
        if (obj.GetType() != typeof(com.belnera.smash.proto.AchievementData)) ThrowUnexpectedSubtype(typeof(com.belnera.smash.proto.AchievementData), obj.GetType());
        // Every scalar below follows one pattern: skip it when its Specified flag is false,
        // otherwise write the header and then the value. A Specified zero therefore still reaches
        // the wire, while an unspecified field is absent and the reading side keeps its own
        // default.
        if (obj.currentLoseStreakSpecified)
        {
            // The local is a plain int copy read once before writing. For example, a
            // currentLoseStreak of 3 produces the bytes 0x08 0x03.
            int tmp1 = default(int);
            tmp1 = obj.currentLoseStreak;
            // Tags for fields 1 to 15 fit in one byte, because (field << 3) | 0 stays below 128
            // for them.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Under the Variant wire type, WriteInt32 encodes a negative count such as -1 as ten
            // bytes. Int32 varints are sign-extended to 64 bits, not zigzag encoded.
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, writer);
        }
        if (obj.defeatGuardianSpecified)
        {
            int tmp2 = default(int);
            tmp2 = obj.defeatGuardian;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, writer);
        }
        if (obj.longestLoseStreakSpecified)
        {
            int tmp3 = default(int);
            tmp3 = obj.longestLoseStreak;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, writer);
        }
        if (obj.fightFriendSpecified)
        {
            int tmp4 = default(int);
            tmp4 = obj.fightFriend;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, writer);
        }
        if (obj.purchaseInventorySpecified)
        {
            int tmp5 = default(int);
            tmp5 = obj.purchaseInventory;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, writer);
        }
        // The output goes straight from field 5 to field 8, since this method writes no fields 6
        // or 7. Field numbers stay ascending throughout the method.
        if (obj.playerBeHitBySpecialCountSpecified)
        {
            int tmp8 = default(int);
            tmp8 = obj.playerBeHitBySpecialCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp8, writer);
        }
        if (obj.releaseSpecialCountSpecified)
        {
            int tmp9 = default(int);
            tmp9 = obj.releaseSpecialCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp9, writer);
        }
        // No field 10 is written either, so the next header after field 9 is field 11.
        if (obj.fightWithControllerSpecified)
        {
            int tmp11 = default(int);
            tmp11 = obj.fightWithController;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp11, writer);
        }
        if (obj.changeNameCountSpecified)
        {
            int tmp12 = default(int);
            tmp12 = obj.changeNameCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp12, writer);
        }
        if (obj.changeIconCountSpecified)
        {
            int tmp13 = default(int);
            tmp13 = obj.changeIconCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp13, writer);
        }
        if (obj.delecteCharacterCountSpecified)
        {
            int tmp14 = default(int);
            tmp14 = obj.delecteCharacterCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp14, writer);
        }
        if (obj.equipAniformSkinSpecified)
        {
            int tmp15 = default(int);
            tmp15 = obj.equipAniformSkin;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp15, writer);
        }
        if (obj.socialLoginCountSpecified)
        {
            int tmp16 = default(int);
            tmp16 = obj.socialLoginCount;
            // From field 16 on, the tag no longer fits in one byte: (16 << 3) | 0 is 128, written
            // as the varint bytes 0x80 0x01.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp16, writer);
        }
        if (obj.goldenCountSpecified)
        {
            int tmp17 = default(int);
            tmp17 = obj.goldenCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp17, writer);
        }
        if (obj.silverCountSpecified)
        {
            int tmp18 = default(int);
            tmp18 = obj.silverCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp18, writer);
        }
        if (obj.cuprumCupSpecified)
        {
            int tmp19 = default(int);
            tmp19 = obj.cuprumCup;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp19, writer);
        }
        // A null list writes nothing, and so does an empty one, so the reading side cannot tell
        // the two apart.
        if (obj.achievementTag != null)
        {
            global::System.Collections.Generic.List<int> tmp20 = default(global::System.Collections.Generic.List<int>);
            tmp20 = obj.achievementTag;
            global::System.Collections.Generic.List<int>.Enumerator enumerator = tmp20.GetEnumerator();
            // The List<int> struct enumerator walks the items in index order. Changing the list
            // while this loop runs makes MoveNext throw InvalidOperationException.
            while (enumerator.MoveNext())
            {
                int item = enumerator.Current;
                // Elements are written unpacked, each with its own header, and duplicates are
                // kept. The list [5, 7] under field 20 becomes 0xA0 0x01 0x05 0xA0 0x01 0x07,
                // since (20 << 3) is 160, which takes two varint bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        // Uses the same unpacked pattern as achievementTag, under field 21, whose tag 168 encodes
        // as 0xA8 0x01 before every element.
        if (obj.achievementRewardTag != null)
        {
            global::System.Collections.Generic.List<int> tmp21 = default(global::System.Collections.Generic.List<int>);
            tmp21 = obj.achievementRewardTag;
            global::System.Collections.Generic.List<int>.Enumerator enumerator = tmp21.GetEnumerator();
            while (enumerator.MoveNext())
            {
                int item = enumerator.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        // Scalars resume after the two lists and keep the field order ascending, from 22 through
        // 25.
        if (obj.rarityItemCountSpecified)
        {
            int tmp22 = default(int);
            tmp22 = obj.rarityItemCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp22, writer);
        }
        if (obj.totalWinCountSpecified)
        {
            int tmp23 = default(int);
            tmp23 = obj.totalWinCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp23, writer);
        }
        if (obj.totalLoseCountSpecified)
        {
            int tmp24 = default(int);
            tmp24 = obj.totalLoseCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp24, writer);
        }
        if (obj.winMonsterTypeCountSpecified)
        {
            int tmp25 = default(int);
            tmp25 = obj.winMonsterTypeCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp25, writer);
        }
        // The third list, field 26, is the last known field written. Its tag 208 encodes as 0xD0
        // 0x01, and those two bytes are repeated before each element.
        if (obj.achievementSyncTag != null)
        {
            global::System.Collections.Generic.List<int> tmp26 = default(global::System.Collections.Generic.List<int>);
            tmp26 = obj.achievementSyncTag;
            global::System.Collections.Generic.List<int>.Enumerator enumerator = tmp26.GetEnumerator();
            while (enumerator.MoveNext())
            {
                int item = enumerator.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        // Runs after every known field, so any extension data the object carries follows field 26
        // in the output. Keeping this call last leaves the known fields in ascending order ahead
        // of it.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    // END: Procedural serializer for com.belnera.smash.proto.AchievementData
}
