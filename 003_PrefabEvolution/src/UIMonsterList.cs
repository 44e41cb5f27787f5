/*
 * A list that rebuilds itself for a given count. Init clears the current items, creates that many
 * new ones, and gives each its position as its monster id.
 */
using UnityEngine;

public class UIMonsterList : TUIItemSetWithCreator
{
    int m_monsterCount;

    public void Init(int monsterCount)
    {
        m_monsterCount = monsterCount;
        Clear();
        CreateUI(m_monsterCount);
        RebuildDatas();
    }

    private void RebuildDatas()
    {
        for (int i = 0, n = Count; i < n; ++i)
        {
            // Every item must be a UIMonsterListItem; otherwise the cast yields null and
            // SetMonsterId throws.
            UIMonsterListItem item = GetItem(i) as UIMonsterListItem;
            item.SetMonsterId(i);
        }
    }

    protected override void Clear()
    {
        base.Clear();
    }

    public override void Reposition()
    {
        base.Reposition();
    }

    public override void Refresh()
    {
        base.Refresh();

        // Items are repositioned after the base refresh has run.
        Reposition();
    }
}
