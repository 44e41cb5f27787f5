/*
 * Loads the item table from the chaos/item_cfg text asset when Load is called, parses it with
 * FileHelpers into ItemPrototype rows and serves them by tid through a lazily created singleton.
 * Load fills two tables from the same rows: the tid map and, for BOOSTS items, their buff name
 * lists. Get returns null for every tid until a Load has succeeded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FileHelpers;
using com.belnera.smash.proto;

public class ItemMgr
{
    private const string ITEM_CFG_FILE = "item_cfg";

    private static ItemMgr m_instance = null;

    private Dictionary<int, ItemPrototype> m_items = new Dictionary<int, ItemPrototype>();
    private List<List<string>> m_boostBuffNames = new List<List<string>>();

    private ItemMgr()
    {
    }

    public static ItemMgr Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new ItemMgr();
            }
            return m_instance;
        }
    }

    /// <summary>
    /// The buff names of every boost item, one list per item.
    /// </summary>
    public List<List<string>> BoostBuffNames
    {
        get { return m_boostBuffNames; }
    }

    public bool Load()
    {
        // A missing asset returns false and leaves the tables from any earlier Load untouched.
        TextAsset textAsset = ResourceMgr.Load("chaos", ITEM_CFG_FILE, typeof(TextAsset)) as TextAsset;
        if (textAsset == null)
        {
            CLog.LogError("ItemMgr: can't load chaos/" + ITEM_CFG_FILE);
            return false;
        }

        ItemPrototype[] entries;
        try
        {
            FileHelperEngine engine = new FileHelperEngine(typeof(ItemPrototype));
            entries = engine.ReadString(textAsset.text) as ItemPrototype[];
        }
        catch (Exception e)
        {
            CLog.LogError("ItemMgr: invalid " + ITEM_CFG_FILE + ": " + e.Message);
            return false;
        }
        if (entries == null)
        {
            return false;
        }

        // Both tables are cleared only after a successful parse, so a failed Load keeps the
        // earlier data.
        m_items.Clear();
        m_boostBuffNames.Clear();
        foreach (ItemPrototype entry in entries)
        {
            // A duplicate tid overwrites the earlier row, but each BOOSTS row still adds its own
            // list to BoostBuffNames.
            m_items[entry.tid] = entry;
            if (entry.category == ItemCategory.BOOSTS)
            {
                // buffNames builds a new list on each read, so the stored list is split from the
                // buffs column at load time.
                m_boostBuffNames.Add(entry.buffNames);
            }
        }
        return true;
    }

    public ItemPrototype Get(int tid)
    {
        ItemPrototype item;
        // An unknown tid gives null rather than throwing.
        if (m_items.TryGetValue(tid, out item))
        {
            return item;
        }
        return null;
    }
}
