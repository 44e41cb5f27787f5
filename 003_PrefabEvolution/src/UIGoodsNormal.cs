/*
 * Shop row for one item, where each goods in the list gets a ButtonBuy and the first goods
 * supplies the name, description, stack and icon.
 */
#region Using Statements
using System.Collections.Generic;
using UnityEngine;
#endregion


public class UIGoodsNormal : UIGoods
{
    public UISprite m_uiFrame;
    public GameObject m_objLightNode;
    public UILabel m_uiName;
    public UILabel m_uiDescription;
    public UISprite m_uiIcon;
    public UILabel m_uiStack;

    public UISprite m_uiSelected;
    public GameObject m_objBtnsRoot;
    public List<ButtonBuy> m_btnList;

    /// <summary>
    /// Sorts the caller's list in place by buy type and hands goods to buttons by index. Buttons
    /// beyond the goods count get null and hide on their next Refresh.
    /// </summary>
    public override void SetGoodsList(List<GoodsPrototype> goodsList)
    {
        m_goodsList = goodsList;
        UIGoods.SortGoodsListByBuyType(m_goodsList);

        int goodsCount = m_goodsList.Count;
        for (int i = 0, separatorNum = m_btnList.Count; i < separatorNum; ++i)
        {
            ButtonBuy buyButton = m_btnList[i];
            GoodsPrototype goodsProto = i < goodsCount ? m_goodsList[i] : null;
            buyButton.Goods = goodsProto;
        }
    }

    protected override void DoWhenSelected()
    {
    }

    protected override void DoWhenUnselected()
    {
    }

    public override void Refresh()
    {
        // SetGoodsList must run first, because m_goodsList is read without a null check; an empty
        // list leaves the row unchanged.
        int count = m_goodsList.Count;
        if (count == 0)
        {
            return;
        }
        GoodsPrototype goods = m_goodsList[0];
        ItemPrototype item = goods.GetItemPrototype();
        bool isSelected = IsSelected();

        m_uiName.text = item.LocalizedNameWithColor;
        m_uiDescription.text = item.LocalizedDesc;
        int stack = goods.stack;

        m_uiStack.text = "x" + stack;
        bool stackVisible = stack > 1 ? true : false;
        m_uiStack.gameObject.SetActive(stackVisible);
        item.SetIcon(m_uiIcon);
        m_uiFrame.gameObject.SetActive(!isSelected);
        m_objLightNode.SetActive(isSelected);
        m_uiSelected.gameObject.SetActive(isSelected);
        foreach (var item1 in m_btnList)
        {
            item1.Refresh(isSelected);
        }
        // Alignment runs after every button's Refresh, which is where buttons are shown or hidden.
        UIBounds.Align(m_objBtnsRoot.transform, false, 10, UIBounds.AlignType.VCenter);
        // A selected row enlarges its button group to 110%.
        Vector3 alignScale = isSelected ? new Vector3(1.1f, 1.1f, 1f) : Vector3.one;
        m_objBtnsRoot.transform.localScale = alignScale;
    }
}
