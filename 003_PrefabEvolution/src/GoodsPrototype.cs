/*
 * Loads shop goods from the comma-separated shop_cfg text asset and serves them to the UI.
 * ShopMgr, a lazily created singleton, reads each row into a GoodsPrototypeEntry with FileHelpers
 * and drops real-money rows while IAP is off. It converts the rest to GoodsPrototype, keeps those
 * whose platform list allows GameCore.BuildName, and buckets them into four lists by shopId.
 * Lookups walk either the buckets or the flat filtered list. GoodsOrganizerByTid regroups any
 * goods list so that all goods sharing a tid sit in one entry.
 */
#region Using Statements

using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using FileHelpers;
using com.belnera.smash.proto;

#endregion

#region GoodsOrganizerByTid

/// <summary>
/// Groups goods by tid, keeping entries in the order in which each tid first appears; every lookup
/// is a linear scan.
/// </summary>
public class GoodsOrganizerByTid
{
    #region class Entry

    public class Entry
    {
        public int tid;
        public List<GoodsPrototype> goodsList;

        public Entry(int tid)
        {
            this.tid = tid;
            goodsList = new List<GoodsPrototype>();
        }

        public void Add(GoodsPrototype goods)
        {
            goodsList.Add(goods);
        }

        public bool Contains(GoodsPrototype goods)
        {
            return goodsList.Contains(goods);
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.Append("tid: " + tid);
            result.Append(", buyType: ");
            foreach (var goods in goodsList)
            {
                result.Append(goods.buyResType);
                result.Append(" ");
            }
            return result.ToString();
        }
    }

    #endregion

    #region fields

    private List<Entry> m_entries;

    #endregion

    #region public methods

    public GoodsOrganizerByTid()
    {
        m_entries = new List<Entry>();
    }

    public void Put(GoodsPrototype goods)
    {
        int tid = goods.tid;
        // The same object put twice is stored once, because Contains compares references
        // (GoodsPrototype does not override Equals). Two distinct objects with equal fields are
        // both kept.
        Entry entry = GetByTid(tid);
        if (entry == null)
        {
            entry = new Entry(tid);
            entry.Add(goods);
            m_entries.Add(entry);
        }
        else if (!entry.Contains(goods))
        {
            entry.Add(goods);
        }
    }

    public void PutRange(List<GoodsPrototype> goodsList)
    {
        foreach (var item in goodsList)
        {
            Put(item);
        }
    }

    public Entry GetByTid(int tid)
    {
        foreach (var item in m_entries)
        {
            if (item.tid == tid)
            {
                return item;
            }
        }
        return null;
    }

    public Entry GetByIndex(int index)
    {
        // An index that is negative or at least Count returns null instead of throwing.
        if (index < 0 || index > Count - 1)
        {
            return null;
        }
        return m_entries[index];
    }

    #endregion

    #region property

    public int Count
    {
        get { return m_entries.Count; }
    }

    #endregion

    #region override

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < Count; ++i)
        {
            sb.Append(string.Format("[{0}]: ", i));
            sb.Append(m_entries[i]);
            sb.AppendLine();
        }
        return sb.ToString();
    }

    #endregion
}

#endregion

#region class GoodsPrototypeEntry & GoodsPrototype

/// <summary>
/// FileHelpers maps each comma-separated line to these fields in declaration order, skipping the
/// header line and empty lines. An empty platform column becomes an empty string.
/// </summary>
[IgnoreEmptyLines, IgnoreFirst, DelimitedRecord(",")]
public class GoodsPrototypeEntry
{
    public int tid;
    public int stack;
    public string buyResType;
    public string tag;
    public int shopId;
    [FieldNullValue(typeof(string), "")]
    public string platform;
    public string description;
}

public class GoodsPrototype
{
    #region fields

    public int tid;
    public int stack;
    public ResourceType buyResType;
    public GoodsTag tag;
    public int shopId;
    public string platform;
    public string description;

    #endregion

    #region constructor & public methods

    public GoodsPrototype(GoodsPrototypeEntry entry)
    {
        tid = entry.tid;
        stack = entry.stack;
        buyResType = StringToEnum.StringToResourceType(entry.buyResType);
        tag = StringToEnum.ParseStringToGoodsTag(entry.tag);
        shopId = entry.shopId;
        platform = entry.platform;
        description = entry.description;
    }

    public ItemPrototype GetItemPrototype()
    {
        return ItemMgr.Instance.Get(tid);
    }

    #endregion

    #region static methods

    public static ResourceType ParseStringToResourceType(string s)
    {
        // The text is upper-cased and then parsed ignoring case. Text that names no ResourceType
        // makes Enum.Parse throw, and null makes ToUpper throw.
        s = s.ToUpper();
        ResourceType resType = (ResourceType)Enum.Parse(typeof(ResourceType), s, true);
        return resType;
    }

    #endregion
}

#endregion

#region class ShopMgr

public class ShopMgr
{
    #region singleton

    /// <summary>
    /// Created on the first access to Instance; the constructor runs Load, so the config is read at
    /// that moment.
    /// </summary>
    private static ShopMgr m_instance = null;

    private ShopMgr()
    {
        Load();
    }

    public static ShopMgr Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new ShopMgr();
            }
            return m_instance;
        }
    }

    #endregion

    #region fields

    private List<GoodsPrototype> m_goodsList;
    private List<GoodsPrototype>[] m_shopGoodsLists;
    /// <summary>
    /// Makes Load run only once. Later calls return at once, even if the asset was missing the
    /// first time and the lists stayed empty.
    /// </summary>
    private bool m_isLoaded = false;

    #endregion

    #region public methods

    public void Load()
    {
        if (m_isLoaded)
        {
            return;
        }
        List<GoodsPrototype> planContents = LoadContents();
        // Platform filtering runs after the IAP filter in LoadContents. m_goodsList keeps this
        // filtered result in file order for the type-aware FindGoods.
        planContents = FilterWithPlatform(planContents, GameCore.BuildName);
        m_goodsList = planContents;
        OrganizeByShopId(planContents);
        m_isLoaded = true;
    }

    /// <summary>
    /// Rows with empty platform text are kept for every build. Otherwise the text is split on ';'
    /// and kept on an exact, untrimmed match: "pc;mobile" matches "mobile", but "pc; mobile" does
    /// not.
    /// </summary>
    private List<GoodsPrototype> FilterWithPlatform(List<GoodsPrototype> prototypes, string curPlatform)
    {
        List<GoodsPrototype> list = new List<GoodsPrototype>();
        foreach (var item in prototypes)
        {
            string p = item.platform;
            if (string.IsNullOrEmpty(p))
            {
                list.Add(item);
            }
            else
            {
                string[] arr = p.Split(';');
                foreach (var platform in arr)
                {
                    if (curPlatform.Equals(platform))
                    {
                        list.Add(item);
                        break;
                    }
                }
            }
        }
        return list;
    }

    private List<GoodsPrototype> LoadContents()
    {
        TextAsset textAsset = ResourceMgr.Load("chaos", "shop_cfg", typeof(TextAsset)) as TextAsset;
        if (textAsset == null)
        {
            return new List<GoodsPrototype>();
        }
        FileHelperEngine engine = new FileHelperEngine(typeof(GoodsPrototypeEntry));
        GoodsPrototypeEntry[] entrys = engine.ReadString(textAsset.text) as GoodsPrototypeEntry[];
        List<GoodsPrototype> contentList = new List<GoodsPrototype>();

        // While IAP is off, a row is skipped when its raw type text equals exactly
        // "REAL_CURRENCY"; the check happens before any enum conversion.
        bool IAPEnable = GameCore.Config.configCache.GetBool("IAPEnable", false);
        for (int i = 0; i < entrys.Length; ++i)
        {
            if (!IAPEnable && entrys[i].buyResType.Equals("REAL_CURRENCY"))
            {
                continue;
            }
            
            GoodsPrototypeEntry entry = entrys[i];
            GoodsPrototype goods = new GoodsPrototype(entry);
            contentList.Add(goods);
        }
        return contentList;
    }

    private void OrganizeByShopId(List<GoodsPrototype> goodsArray)
    {
        // Exactly four shop lists, for shopId 1 to 4; any other shopId makes GetGoodsList index
        // outside the array and throw.
        m_shopGoodsLists = new List<GoodsPrototype>[] {
			new List<GoodsPrototype>(), 
			new List<GoodsPrototype>(),
			new List<GoodsPrototype>(),
			new List<GoodsPrototype>() 
		};
        foreach (var item in goodsArray)
        {
            List<GoodsPrototype> goodsList = GetGoodsList(item.shopId);
            goodsList.Add(item);
        }
    }

    public List<GoodsPrototype> GetGoodsListAll()
    {
        List<GoodsPrototype> list = new List<GoodsPrototype>();
        foreach (var item in m_shopGoodsLists)
        {
            list.AddRange(item);
        }
        return list;
    }

    public List<GoodsPrototype> GetGoodsList(int shopId)
    {
        // shopId is 1-based, so shopId 1 maps to index 0. The internal list is returned, so
        // changing it changes the shop's contents.
        int index = shopId - 1;
        return m_shopGoodsLists[index];
    }

    /// <summary>
    /// Returns a new list without goods carrying excludeTag; the input list is left as it was.
    /// </summary>
    public static List<GoodsPrototype> Filter(List<GoodsPrototype> goodsList, GoodsTag excludeTag)
    {
        List<GoodsPrototype> list = new List<GoodsPrototype>();
        foreach (var item in goodsList)
        {
            if (item.tag == excludeTag)
            {
                continue;
            }
            list.Add(item);
        }
        return list;
    }

    #endregion

    #region priviate methods

    private GoodsPrototype FindGoods(List<GoodsPrototype> goodsList, int inventoryId)
    {
        foreach (var item in goodsList)
        {
            if (item.tid == inventoryId)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Searches the shops in order 1 to 4 and returns the first goods with that tid, whatever its
    /// buy type, or null if none.
    /// </summary>
    public GoodsPrototype FindGoods(int inventoryId)
    {
        foreach(var item in m_shopGoodsLists)
        {
            GoodsPrototype goods = FindGoods(item, inventoryId);
            if (goods != null)
            {
                return goods;
            }
        }
        return null;
    }

    /// <summary>
    /// Matches tid and buy type against the flat list, which holds the same objects as the shop
    /// lists.
    /// </summary>
    public GoodsPrototype FindGoods(int inventoryId, ResourceType resType)
    {
        foreach (var item in m_goodsList)
        {
            if (item.tid == inventoryId && item.buyResType == resType)
            {
                return item;
            }
        }
        return null;
    }

	public static GoodsOrganizerByTid OrganizeByTid(List<GoodsPrototype> goodsList)
	{
		GoodsOrganizerByTid organizer = new GoodsOrganizerByTid();
		organizer.PutRange(goodsList);

		return organizer;
	}

    #endregion

    #region debug methods

    /// <summary>
    /// Counts the goods in a shop that are not tagged HIDDEN.
    /// </summary>
    public int GetOnSaleGoodsCount(int shopId)
    {
        List<GoodsPrototype> goodsList = GetGoodsList(shopId);
        goodsList = Filter(goodsList, GoodsTag.HIDDEN);
        return goodsList.Count;
    }

    #endregion
}

#endregion
