/*
 * One category tab. Clicking or focusing selects and highlights its tag sprite, and when
 * ComboSetMgr reports that a different category is selected, the tag is hidden, shrunk and dimmed.
 * It subscribes in Start and unsubscribes in OnDestroy; removing through a new delegate works
 * because delegates with the same target and method compare equal.
 */
using UnityEngine;

public class ComboCategoryItem : MonoBehaviour {

    public ComboCategory.Category category;
    public AttackSequenceConfig.Category comboCategory;
    public ComboSetRightGray grayObject;
    public ChangeSprite tagSprite;

    void Awake()
    {
    }
    void Start()
    {
        ComboSetMgr.Instance.SelectedComboCategoryKeyChanged += new ComboSetMgr.SelectedComboCategoryKeyChangedHandler(OnSelectedComboCategoryKeyChanged);
    }
    void OnDestroy()
    {
        ComboSetMgr.Instance.SelectedComboCategoryKeyChanged -= new ComboSetMgr.SelectedComboCategoryKeyChangedHandler(OnSelectedComboCategoryKeyChanged);
    }
    void OnSelectedComboCategoryKeyChanged(ComboCategory.Category category)
    {
        // Leaves the selected tab as it is and dims only the others.
        if (ComboSetMgr.Instance.SelectedCategoryKey != category)
        {
            tagSprite.ShowSprite(false);
            tagSprite.FocuseScale(false);
            tagSprite.SetAlpha(0.5f);
        }

    }

    void OnClick()
    {
        ComboSetMgr.Instance.SelectedCategoryKey = category;
        tagSprite.ShowSprite(true);
        tagSprite.FocuseScale(true);

        tagSprite.SetAlpha(1f);
    }

    public void AboutToChangeSection(int originalSectionIndex, int currentSectionIndex)
    {
        // Compares the section index with the enum's integer value, so sections must follow
        // Category order: Basic 0, Genetic 1.
        if ((int)category == currentSectionIndex)
        {
            ComboSetMgr.Instance.SelectedCategoryKey = category;
        }
    }
    public void OnFocus(bool focuse)
    {
        if (focuse)
        {
            tagSprite.FocuseScale(true);
            tagSprite.ShowSprite(true);
            tagSprite.SetAlpha(1f);
        }
        else
        {
        }
    }
}
