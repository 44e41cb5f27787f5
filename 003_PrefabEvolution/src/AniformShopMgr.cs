/*
 * Loads the shop CSV once, when the first instance is constructed, and groups rows by division in
 * file order. Every lookup goes through the player's current ClassDivision, so queries only see
 * that division's list. FilterShopAniform removes monsters the player already owns, CheckPrices
 * compares an entry's price with the soft currency balance, and GetSkin maps a type index to a
 * skin.
 */
using System.Collections.Generic;
using UnityEngine;
using com.belnera.smash.proto;
using FileHelpers;

public class AniformShopMgr
{
    private static AniformShopMgr m_instance = null;
    private Dictionary<int, List<AniformShopEntry>> m_entries = new Dictionary<int, List<AniformShopEntry>>();
    static string ANIFORM_SHOP_CFG_FILE = "aniform_shop_cfg";

    /// <summary>
    /// The constructor loads immediately; Instance keeps a single shared copy.
    /// </summary>
    public AniformShopMgr()
    {
        Load();
    }

    public static AniformShopMgr Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new AniformShopMgr();
            }

            return m_instance;
        }
    }

    void Load()
    {
        TextAsset data = ResourceMgr.Load("chaos", ANIFORM_SHOP_CFG_FILE, typeof(TextAsset)) as TextAsset;
        // Returning before Clear means a missing asset leaves any existing groups untouched.
        if (data == null)
        {
            return;
        }
        m_entries.Clear();
        FileHelperEngine engine = new FileHelperEngine(typeof(AniformShopEntry));
        AniformShopEntry[] entries = engine.ReadString(data.text) as AniformShopEntry[];

        foreach (AniformShopEntry entry in entries)
        {
            // Rows keep file order inside each division list, which is the order FilterShopAniform
            // returns and the order lookups search.
            if (m_entries.ContainsKey(entry.division))
            {
                m_entries[entry.division].Add(entry);
                continue;
            }

            List<AniformShopEntry> list = new List<AniformShopEntry>();
            list.Add(entry);
            m_entries.Add(entry.division, list);
        }
    }

    public Dictionary<int, List<AniformShopEntry>> Entries
    {
        get
        {
            return m_entries;
        }
    }

    /// <summary>
    /// Whenever an entry exists, price is written. money is written only for SOFT_CURRENCY, and
    /// true is returned only when that balance covers the price. For example, price 300 with a
    /// balance of 250 returns false and sets money to 250. Any other priceType returns false, and
    /// priceType itself is only read.
    /// </summary>
    public bool CheckPrices(int monsterTypeIndex, ref int money, ref int price, ref com.belnera.smash.proto.ResourceType priceType)
    {
        AniformShopEntry entry = GetAniformEntryByTypeIndex(monsterTypeIndex);
        if (entry == null)
        {
            return false;
        }
        price = entry.price;
        if (priceType == com.belnera.smash.proto.ResourceType.SOFT_CURRENCY)
        {
            money = PlayerDataMgr.Instance.SoftCurrency;
            if (money >= price)
            {
                return true;
            }
        }
        return false;
    }
    

    public int GetSkin(int typeIndex)
    {
        AniformShopEntry entry = GetAniformEntryByTypeIndex(typeIndex);

        if(entry == null)
        {
            // Falls back to skin 1 when the division has no rows or the type index is not listed.
            return 1;
        }
        return entry.skin;
    }

    AniformShopEntry GetAniformEntryByTypeIndex(int typeIndex)
    {
        List<AniformShopEntry> items = GetAniformList();
        if (items == null || items.Count == 0)
        {
            return null;
        }

        AniformShopEntry entry = null;
        // A linear scan in file order, so the first row with a matching type index wins if one
        // repeats.
        for(int i=0; i< items.Count; i++)
        {
            if (items[i].monsterTypeIndex == typeIndex)
            {
                entry = items[i];
                break;
            }
        }
        return entry;
    }

    List<AniformShopEntry> GetAniformList()
    {
        int division = 1;
        // The division comes from the player's current ClassDivision; if it has no rows, callers
        // get null.
        division = PlayerDataMgr.Instance.ClassDivision;

        if (!Entries.ContainsKey(division))
        {
            return null;
        }
        return Entries[division];
    }

    /// <summary>
    /// Returns null when the division has no rows, but an empty list when the player owns every
    /// listed monster.
    /// </summary>
    public List<AniformShopEntry> FilterShopAniform()
    {
        List<AniformShopEntry> items = GetAniformList();
        if(items == null)
        {
            return null;
        }

        PlayerDataMgr playerData = PlayerDataMgr.Instance;
        List<AniformShopEntry> entries = new List<AniformShopEntry>();

        for (int i = 0; i < items.Count; i++)
        {
            int aniformTypeIndex = items[i].monsterTypeIndex;
            bool alreadyHave = false;
            // Each shop item is compared against every owned character's TypeIndex; any match
            // excludes it.
            for (int j = 0; j < playerData.CharacterCount; j++)
            {
                if (aniformTypeIndex == playerData.GetCharacterWrapper(j).TypeIndex)
                {
                    alreadyHave = true;
                }
            }
            if (!alreadyHave)
            {
                entries.Add(items[i]);
            }
        }
        return entries;
    }
}
