/*
 * Each time the object is enabled, reinitialises the item set, positions its first item with
 * LocateAt, and refreshes the whole set.
 */
using UnityEngine;

public class ScreenMedpack : MonoBehaviour
{
    public TUIItemSet m_itemSet;

    // Use this for initialization
    void Start()
    {
    }

    void OnEnable()
    {
        m_itemSet.InitItems(true);

        TUIItem first = m_itemSet.GetItem(0);
        m_itemSet.LocateAt(first, 0, 0, 0);

        Refresh();
    }

    private void Refresh()
    {
        m_itemSet.Refresh();
    }
}
