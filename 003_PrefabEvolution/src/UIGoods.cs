/*
 * Abstract list item holding the goods that share one shop entry; subclasses draw from
 * m_goodsList, whose first element supplies the tid.
 */
#region Using Statements



#endregion

using System;
using System.Collections.Generic;

public abstract class UIGoods : TUIItem
{
    protected List<GoodsPrototype> m_goodsList;

    protected UIGoods()
    {
    }

    public List<GoodsPrototype> GoodsList
    {
        get { return m_goodsList; }
    }

    /// <summary>
    /// Returns -1 when the list is missing or empty.
    /// </summary>
    public int GetTid()
    {
        if (null == GoodsList || GoodsList.Count == 0)
        {
            return -1;
        }

        GoodsPrototype goods = GoodsList[0];
        return goods.tid;
    }

    public virtual void SetGoodsList(List<GoodsPrototype> goodsList)
    {
        m_goodsList = goodsList;
    }

    #region static methods

    public static void SortGoodsListByBuyType(List<GoodsPrototype> goodsList)
    {
        if (goodsList == null || goodsList.Count <= 1)
        {
            return;
        }
        goodsList.Sort(CompareGoodsByBuyType);
    }

    private static int CompareGoodsByBuyType(GoodsPrototype goodsA, GoodsPrototype goodsB)
    {
        int x = ConvertResourceTypeToConstValue(goodsA.buyResType);
        int y = ConvertResourceTypeToConstValue(goodsB.buyResType);

        int compareRet = ResearchUtil.CompareNumber(x, y, true);
        return compareRet;
    }

    #endregion

    #region privite methods

    /// <summary>
    /// Gives the display rank: soft 0, hard 1, real 2. Any other type also gets 0 and ties with
    /// soft. List.Sort is not stable, so goods with equal ranks keep no fixed order.
    /// </summary>
    private static int ConvertResourceTypeToConstValue(com.belnera.smash.proto.ResourceType type)
    {
        int ret = 0;
        switch (type)
        {
            case com.belnera.smash.proto.ResourceType.HARD_CURRENCY: ret = 1; break;
            case com.belnera.smash.proto.ResourceType.SOFT_CURRENCY: ret = 0; break;
            case com.belnera.smash.proto.ResourceType.REAL_CURRENCY: ret = 2; break;

            default: break;
        }
        return ret;
    }

    #endregion
}
