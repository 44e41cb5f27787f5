/*
 * Converts configuration strings into game enum values. When input is empty or unrecognised, each
 * method returns a fixed fallback member instead of throwing. StringToComparatorType and
 * StringToResearchType match exact, case-sensitive spellings through a switch. Every other method
 * calls Enum.Parse with case matching turned off, inside a try/catch. Failures are reported
 * through CLog.LogError with the offending text, except that StringToOperationType returns None on
 * empty input without logging. Many fallbacks are ordinary members, so a caller can't tell a bad
 * string from a genuine one by the result alone.
 */
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class StringToEnum
{

    /// <summary>
    /// These are the comparison tokens StringToComparatorType accepts. The switch compares whole
    /// strings, so "&gt;=" resolves to GreaterThanOrEqual and never to "&gt;" with text left over.
    /// </summary>
    private const string STR_EQUAL = "=";
    private const string STR_GREATER_THAN = ">";
    private const string STR_LESS_THAN = "<";
    private const string STR_GREATER_THAN_OR_EQUAL = ">=";
    private const string STR_LESS_THAN_OR_EQUAL = "<=";
    private const string STR_NOT_EQUAL = "!=";
    private const string STR_TRUE = "true";
    private const string STR_FALSE = "false";

    private static Dictionary<string, int> comparatorTypeDic;
    private static Dictionary<string, int> operationTypeDic;

    /// <summary>
    /// Maps an operator token or "true"/"false" by exact match. Input such as "= " with a trailing
    /// space, "True" or null takes the default branch, which logs and returns None.
    /// </summary>
    public static ComparatorType StringToComparatorType(string typeStr)
    {
        ComparatorType types = ComparatorType.None;

        switch (typeStr)
        {
            case STR_EQUAL:
                types = ComparatorType.Equal;
                break;
            case STR_GREATER_THAN:
                types = ComparatorType.GreaterThan;
                break;
            case STR_LESS_THAN:
                types = ComparatorType.LessThan;
                break;
            case STR_GREATER_THAN_OR_EQUAL:
                types = ComparatorType.GreaterThanOrEqual;
                break;
            case STR_LESS_THAN_OR_EQUAL:
                types = ComparatorType.LessThanOrEqual;
                break;
            case STR_NOT_EQUAL:
                types = ComparatorType.NotEqual;
                break;
            case STR_TRUE:
                types = ComparatorType.True;
                break;
            case STR_FALSE:
                types = ComparatorType.False;
                break;
            default:
                CLog.LogError("ComparatorType is illegal! typeStr = " + typeStr);
                break;
        }

        return types;
    }

    /// <summary>
    /// Empty or null input returns None without a log entry, unlike the other Enum.Parse methods.
    /// Names match without regard to case, so "add" and "ADD" both give OperationType.Add.
    /// </summary>
    public static OperationType StringToOperationType(string typeStr)
    {
        OperationType type = OperationType.None;

        if (String.IsNullOrEmpty(typeStr))
        {
            return type;
        }

        try
        {
            // Enum.Parse also accepts numeric text and comma-separated names, so "1" yields the
            // value 1 whether or not a member is named for it. Text it can't resolve throws and
            // lands in the catch, including whitespace-only strings that passed the emptiness
            // check.
            type = (OperationType)Enum.Parse(typeof(OperationType), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToOperationType[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// The fallback is GameEvent.Invalid. No case in TriggerHandler.StartListen matches Invalid, so
    /// a trigger whose event fails to parse subscribes to nothing there and only logs a warning.
    /// </summary>
    public static GameEvent StringToGameEvent(string typeStr)
    {
        GameEvent type = GameEvent.Invalid;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToGameEvent[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (GameEvent)Enum.Parse(typeof(GameEvent), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToGameEvent[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Empty or unknown text gives ScriptMark.None, after an error log in both cases.
    /// </summary>
    public static ScriptMark StringToScriptMark(string typeStr)
    {
        ScriptMark type = ScriptMark.None;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToScriptMark[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (ScriptMark)Enum.Parse(typeof(ScriptMark), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToScriptMark[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    public static FightRank StringToFightRank(string typeStr)
    {
        // (FightRank)0 is the member with underlying value 0, or an unnamed value if the enum
        // defines nothing at zero.
        FightRank type = (FightRank)0;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToFightRank[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (FightRank)Enum.Parse(typeof(FightRank), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToFightRank[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// The fallback OPPONENT is a real member, so a bad string reads the same as a valid "OPPONENT"
    /// except for the logged error.
    /// </summary>
    public static OpponentSource StringToOpponentSource(string typeStr)
    {
        OpponentSource type = OpponentSource.OPPONENT;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToOpponentSource[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (OpponentSource)Enum.Parse(typeof(OpponentSource), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToOpponentSource[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    public static ItemRarity StringToItemRarity(string typeStr)
    {
        // The fallback is the zero value of ItemRarity, whichever member that is.
        ItemRarity type = (ItemRarity)0;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToItemRarity[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (ItemRarity)Enum.Parse(typeof(ItemRarity), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToItemRarity[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Returns a DefendCategory. Empty or unknown text gives DodgeOnly.
    /// </summary>
    public static DefendCategory StringToAniformStyle(string typeStr)
    {
        DefendCategory type = DefendCategory.DodgeOnly;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToAniformStyle[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (DefendCategory)Enum.Parse(typeof(DefendCategory), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToAniformStyle[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Unparsable input yields Dinosaur, which can't be told apart from a genuine Dinosaur entry.
    /// </summary>
    public static MonstersType StringToMonstersType(string typeStr)
    {
        MonstersType type = MonstersType.Dinosaur;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToMonstersType[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (MonstersType)Enum.Parse(typeof(MonstersType), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToMonstersType[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    public static ItemCategory StringToItemCategory(string typeStr)
    {
        // Falls back to the zero value of ItemCategory on empty or unknown text.
        ItemCategory type = (ItemCategory)0;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToItemCategory[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (ItemCategory)Enum.Parse(typeof(ItemCategory), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToItemCategory[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Empty or unknown text gives AttackType.Normal.
    /// </summary>
    public static AttackType StringToAttackType(string typeStr)
    {
        AttackType type = AttackType.Normal;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToAttackType[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (AttackType)Enum.Parse(typeof(AttackType), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToAttackType[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Follows the same parse-or-fallback pattern as its neighbours. The fallback is (GoodsTag)0.
    /// </summary>
    public static GoodsTag ParseStringToGoodsTag(string typeStr)
    {
        GoodsTag type = (GoodsTag)0;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("ParseStringToGoodsTag[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (GoodsTag)Enum.Parse(typeof(GoodsTag), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToItemCategory[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Unknown or empty targets fall back to Caster.
    /// </summary>
    public static AbilityEffectTarget StringToAbilityEffectTarget(string typeStr)
    {
        AbilityEffectTarget type = AbilityEffectTarget.Caster;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToAbilityEffectTarget[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (AbilityEffectTarget)Enum.Parse(typeof(AbilityEffectTarget), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToAbilityEffectTarget[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Unknown or empty text falls back to AbilityEffectType.Property.
    /// </summary>
    public static AbilityEffectType StringToAbilityEffectType(string typeStr)
    {
        AbilityEffectType type = AbilityEffectType.Property;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToAbilityEffectType[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (AbilityEffectType)Enum.Parse(typeof(AbilityEffectType), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToAbilityEffectType[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Parses the AbilityType enum nested in AbilityPrototype. The fallback is Melee.
    /// </summary>
    public static AbilityPrototype.AbilityType StringToAbilityType(string typeStr)
    {
        AbilityPrototype.AbilityType type = AbilityPrototype.AbilityType.Melee;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToAbilityType[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (AbilityPrototype.AbilityType)Enum.Parse(typeof(AbilityPrototype.AbilityType), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToAbilityType[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Unknown or empty weapon text falls back to WeaponType.Claw.
    /// </summary>
    public static WeaponType StringToWeaponType(string typeStr)
    {
        WeaponType type = WeaponType.Claw;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToWeaponType[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (WeaponType)Enum.Parse(typeof(WeaponType), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToWeaponType[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Unknown or empty text falls back to HeavySlow.
    /// </summary>
    public static AttackCategory StringToAttackCategory(string typeStr)
    {
        AttackCategory type = AttackCategory.HeavySlow;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToAttackCategory[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (AttackCategory)Enum.Parse(typeof(AttackCategory), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToAttackCategory[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// The fallback time point is OnAttackFinishingBegin, so a mistyped entry runs at that point
    /// rather than failing.
    /// </summary>
    public static EffectTimePoint StringToEffectTimePoint(string typeStr)
    {
        EffectTimePoint type = EffectTimePoint.OnAttackFinishingBegin;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToEffectTimePoint[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (EffectTimePoint)Enum.Parse(typeof(EffectTimePoint), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToEffectTimePoint[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Unknown or empty text falls back to ComboType.Adaptation.
    /// </summary>
    public static ComboType StringToComboType(string typeStr)
    {
        ComboType type = ComboType.Adaptation;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToComboType[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (ComboType)Enum.Parse(typeof(ComboType), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToComboType[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Parses the EventType nested in BuffPrototype. Failure yields that enum's None.
    /// </summary>
    public static BuffPrototype.EventType StringToEventType(string typeStr)
    {
        BuffPrototype.EventType type = BuffPrototype.EventType.None;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToEventType[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (BuffPrototype.EventType)Enum.Parse(typeof(BuffPrototype.EventType), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToEventType[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Parses BuffPrototype.FilterType. Failure yields Damage.
    /// </summary>
    public static BuffPrototype.FilterType StringToFilterType(string typeStr)
    {
        BuffPrototype.FilterType type = BuffPrototype.FilterType.Damage;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToFilterType[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (BuffPrototype.FilterType)Enum.Parse(typeof(BuffPrototype.FilterType), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToFilterType[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Unknown or empty text falls back to DamageType.Bashing.
    /// </summary>
    public static DamageType StringToDamageType(string typeStr)
    {
        DamageType type = DamageType.Bashing;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToDamageType[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (DamageType)Enum.Parse(typeof(DamageType), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToDamageType[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Parses BuffPrototype.FilterMethod. Failure yields All, the widest-sounding member.
    /// </summary>
    public static BuffPrototype.FilterMethod StringToFilterMethod(string typeStr)
    {
        BuffPrototype.FilterMethod type = BuffPrototype.FilterMethod.All;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToFilterMethod[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (BuffPrototype.FilterMethod)Enum.Parse(typeof(BuffPrototype.FilterMethod), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToFilterMethod[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Unknown or empty text falls back to SOFT_CURRENCY.
    /// </summary>
    public static ResourceType StringToResourceType(string typeStr)
    {
        ResourceType type = ResourceType.SOFT_CURRENCY;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToResourceType[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (ResourceType)Enum.Parse(typeof(ResourceType), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToResourceType[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// A direction string that can't be parsed becomes AttackDirection.E.
    /// </summary>
    public static AttackDirection StringToAttackDirection(string typeStr)
    {
        AttackDirection type = AttackDirection.E;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToAttackDirection[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (AttackDirection)Enum.Parse(typeof(AttackDirection), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("StringToAttackDirection[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// ValueType here is the enum that has a Value member. Value is also what empty or unparsable
    /// input returns.
    /// </summary>
    public static ValueType StringToValueType(string typeStr)
    {
        ValueType type = ValueType.Value;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToValueType[" + typeStr + "] is null or empty.");
            return type;
        }

        try
        {
            type = (ValueType)Enum.Parse(typeof(ValueType), typeStr, true);
            return type;
        }
        catch (Exception e)
        {
            CLog.LogError("Parse ValueType[" + typeStr + "] exception: " + e.Message);
            return type;
        }
    }

    /// <summary>
    /// Uses fixed, case-sensitive spellings that differ from the member names: "Gene", "Combo" and
    /// "Special" map to GENES, COMBOS and SPECIALS. "GENES" or "gene" hit the default branch
    /// instead.
    /// </summary>
    public static ResearchType StringToResearchType(string typeStr)
    {
        ResearchType type = ResearchType.GENES;

        if (String.IsNullOrEmpty(typeStr))
        {
            CLog.LogError("StringToResearchType[" + typeStr + "] is null or empty.");
            return type;
        }

        // A bad string and "Gene" both return GENES, so only the logged error tells them apart.
        switch (typeStr)
        {
            case "Gene":
                type = ResearchType.GENES;
                break;
            case "Combo":
                type = ResearchType.COMBOS;
                break;
            case "Special":
                type = ResearchType.SPECIALS;
                break;
            default:
                CLog.LogError("StringToResearchType[" + typeStr + "] error.");
                break;
        }

        return type;
    }
}
