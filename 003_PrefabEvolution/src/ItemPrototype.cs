/*
 * Describes one item row and derives its display values and flags on demand. The yes/no columns
 * count as true only for the text TRUE in any case. The buffs column is split on ';' into names or
 * buff prototypes. The name column keys the localization lookups. FieldNullValue gives an empty
 * column an empty string or 0 instead of failing the parse.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FileHelpers;
using com.belnera.smash.proto;

/// <summary>
/// One row of chaos/item_cfg. FileHelpers maps the fields to the columns in declaration order;
/// everything else is a property so that it stays out of the row.
/// </summary>
[IgnoreEmptyLines, IgnoreFirst, DelimitedRecord(",")]
public class ItemPrototype
{
    /// <summary>
    /// The keys are the prefix plus the raw name column; for example, name Potion gives
    /// ItemName_Potion and ItemDesc_Potion.
    /// </summary>
    private const string LOCAL_NAME_KEY_PREFIX = "ItemName_";
    private const string LOCAL_DESC_KEY_PREFIX = "ItemDesc_";

    public int tid;
    public string name;
    public string icon;
    public ItemCategory category;
    public ItemRarity rarity;
    public ItemTarget target;
    [FieldNullValue(typeof(string), "")]
    public string tag;
    // credits are paid in hard currency, crystals in soft currency
    [FieldNullValue(typeof(int), "0")]
    public int buyPriceCredits;
    [FieldNullValue(typeof(int), "0")]
    public int buyPriceCrystals;
    [FieldNullValue(typeof(int), "0")]
    public int sellPriceCrystals;
    // buff asset names separated by ';'
    [FieldNullValue(typeof(string), "")]
    public string buffs;
    [FieldNullValue(typeof(string), "")]
    public string usable;
    [FieldNullValue(typeof(string), "")]
    public string useOnPurchase;
    [FieldNullValue(typeof(string), "")]
    public string useRequiredBuff;
    [FieldNullValue(typeof(string), "")]
    public string useForbiddenBuff;
    [FieldNullValue(typeof(int), "0")]
    public int priorityInBag;

    /// <summary>
    /// Reads true only when the usable column holds TRUE in any case, with surrounding spaces
    /// allowed; anything else, including an empty column, is false.
    /// </summary>
    public bool Usable
    {
        get { return IsTrue(usable); }
    }

    public bool IsUseOnPurchase
    {
        get { return IsTrue(useOnPurchase); }
    }

    public List<string> buffNames
    {
        get
        {
            // Builds a new list on each read. For example, buffs "a;;b;" splits into a, "", b and
            // "", and only a and b are kept.
            List<string> names = new List<string>();
            if (string.IsNullOrEmpty(buffs))
            {
                return names;
            }
            foreach (string buffName in buffs.Split(';'))
            {
                if (!string.IsNullOrEmpty(buffName))
                {
                    names.Add(buffName);
                }
            }
            return names;
        }
    }

    public BuffPrototype[] Buffs
    {
        // Resolves the same ';'-separated names into prototypes again on every read.
        get { return BuffPrototype.FileNamesStringToBuffPrototypes(buffs, ';'); }
    }

    public string LocalizedName
    {
        get { return Localization.Localize(LOCAL_NAME_KEY_PREFIX + name); }
    }

    public string LocalizedDesc
    {
        get { return Localization.Localize(LOCAL_DESC_KEY_PREFIX + name); }
    }

    /// <summary>
    /// The localized name wrapped in the NGUI colour code of the item's rarity.
    /// </summary>
    public string LocalizedNameWithColor
    {
        // For example, a RARE item whose localized name is Sword gives [0070DD]Sword[-], where [-]
        // ends the colour.
        get { return "[" + GetRarityColor(rarity) + "]" + LocalizedName + "[-]"; }
    }

    public void SetIcon(UISprite sprite)
    {
        // A null sprite is skipped.
        if (sprite == null)
        {
            return;
        }
        sprite.spriteName = icon;
    }

    public override string ToString()
    {
        return string.Format("ItemPrototype[tid={0}, name={1}]", tid, name);
    }

    private static bool IsTrue(string value)
    {
        // The value is trimmed before an ignore-case compare, so " true " counts, but "yes" or "1"
        // does not.
        return !string.IsNullOrEmpty(value) && value.Trim().Equals("TRUE", StringComparison.OrdinalIgnoreCase);
    }

    private static string GetRarityColor(ItemRarity itemRarity)
    {
        switch (itemRarity)
        {
            case ItemRarity.UNCOMMON:
                return "1EFF00";
            case ItemRarity.RARE:
                return "0070DD";
            case ItemRarity.VERY_RARE:
                return "A335EE";
            case ItemRarity.NEVER:
                return "FF8000";
            // Any rarity not listed above falls back to white.
            default:
                return "FFFFFF";
        }
    }
}
