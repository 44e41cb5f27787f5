/*
 * Each time it is enabled, this component fills one achievement category's rows from the current
 * achievement list. It reuses the existing children of itemRoot and pairs the i-th child with the
 * i-th info. Each row is subscribed to its own destroy event and to the screen's selection-changed
 * event only once, and m_items tracks which rows already carry these handlers. The navigable
 * elements found on those children replace the section's list. The reached/total label is
 * recomputed after each fill and after each reward refresh.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One category page of the achievement screen: a row per achievement of its type and a label
/// with how many of them are reached.
/// </summary>
public class AchievementSectionMgr : MonoBehaviour
{
    public AchievementType type;
    public Transform itemRoot;
    public UINavigableSection section;
    public UILabel countLabel;

    private List<AchievementItem> m_items = new List<AchievementItem>();

    void OnEnable()
    {
        // Running on every enable means the rows reflect the achievement data as it is at the
        // moment the page is shown.
        CreateItems();
    }

    private void CreateItems()
    {
        List<AchievementInfo> infos = AchievementMgr.Instance.GetAchievementsByType(type);
        // A null list from AchievementMgr is treated as an empty category, so no rows are filled
        // and the label shows 0/0.
        int count = infos == null ? 0 : infos.Count;
        AchievementScreenMgr.Instance.TotalChilCount(itemRoot, count);

        List<UINavigableElement> elements = new List<UINavigableElement>();
        // Both bounds apply. With 5 infos and 3 children, only 3 rows are filled. Children beyond
        // count are neither refreshed nor added to the section.
        for (int i = 0; i < count && i < itemRoot.childCount; i++)
        {
            Transform child = itemRoot.GetChild(i);
            AchievementItem item = child.GetComponent<AchievementItem>();
            if (item != null)
            {
                // m_items prevents double subscription when the page is enabled again. Without
                // this check, each re-enable would add one more handler per row.
                if (!m_items.Contains(item))
                {
                    m_items.Add(item);
                    item.onObjectDestory += OnItemDestroyed;
                    AchievementScreenMgr.Instance.onSelectedAchievementChanged += item.OnSelectedAchievementChanged;
                }
                // This runs on every fill, including for rows already tracked, so reused rows show
                // the current info.
                item.FreshInfo(infos[i]);
            }
            UINavigableElement element = child.GetComponent<UINavigableElement>();
            if (element != null)
            {
                elements.Add(element);
            }
        }
        if (section != null)
        {
            // The whole array is replaced in child order. A child without a UINavigableElement is
            // simply skipped.
            section.elements = elements.ToArray();
        }
        FreshLabel();
    }

    /// <summary>
    /// Both handlers are removed so that a destroyed row stops receiving events. The screen handler
    /// is skipped when AchievementScreenMgr.Instance is already null.
    /// </summary>
    private void OnItemDestroyed(AchievementItem item)
    {
        item.onObjectDestory -= OnItemDestroyed;
        if (AchievementScreenMgr.Instance != null)
        {
            AchievementScreenMgr.Instance.onSelectedAchievementChanged -= item.OnSelectedAchievementChanged;
        }
        m_items.Remove(item);
    }

    public void FreshLabel()
    {
        if (countLabel == null)
        {
            return;
        }
        List<AchievementInfo> infos = AchievementMgr.Instance.GetAchievementsByType(type);
        int total = infos == null ? 0 : infos.Count;
        int reached = 0;
        for (int i = 0; i < total; i++)
        {
            // Any state other than None counts as reached. For example, with 5 infos of which 2
            // are None, the label reads "3/5".
            if (infos[i].State() != AchievementState.None)
            {
                ++reached;
            }
        }
        countLabel.text = reached + "/" + total;
    }

    /// <summary>
    /// Refreshes the row of that achievement after its reward was claimed.
    /// </summary>
    public void FreshAchievement(AchievementInfo achievementInfo)
    {
        // Every tracked row receives the info, not only the matching row.
        foreach (AchievementItem item in m_items)
        {
            item.OnRefreshAchievement(achievementInfo);
        }
        FreshLabel();
    }
}
