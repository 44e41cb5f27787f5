public static class UIPopupListUtil
{
    /// <summary>
    /// The index of the list's selection among its items, -1 when nothing is selected.
    /// </summary>
    public static int GetListCurIndex(UIPopupList list)
    {
        if (list == null || list.items == null)
        {
            return -1;
        }
        return list.items.IndexOf(list.selection);
    }
}
