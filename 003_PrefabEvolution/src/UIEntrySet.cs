/*
 * Builds detail objects for an item set from a template, and repositions the set when a detail's
 * size changes.
 */
using UnityEngine;

public class UIEntrySet : TUIItemSetWithCreator
{
    public GameObject m_detailTemplate;

    public string m_classOfUIEntryDetail = "UIEntryDetailClass";

    public virtual UIEntryDetail CreateEntryDetail(int index, bool active)
    {
        GameObject go = TransformUtil.CopyTo(this.ItemRoot.gameObject, m_detailTemplate);
        // Index 7 with prefix "x" gives "x0071"; the trailing 1 follows the zero-padded index.
        go.name = m_itemCreator.m_itemPrefix + index.ToString("000") + "1";
        go.SetActive(active);
        UIEntryDetail entryDetail = (UIEntryDetail)go.GetComponent(m_classOfUIEntryDetail);
        return entryDetail;
    }

    public virtual void OnDetailUpdateSize()
    {
        Reposition();
    }
}
