/*
 * Category tab bar whose last-awoken object is exposed through the static Instance. Start links
 * each navigable section's focus event to the item at the same index, so categorySections needs at
 * least as many elements as categoryItems. SetCombosGray clears isCanbeSet, then shows the gray
 * overlay for false and hides it for true.
 */
using UnityEngine;

public class ComboCategory : MonoBehaviour {
    private static ComboCategory _instance = null;

    public UILabel comboCategory;
    public enum Category
    {
        Basic,
        Genetic
    }
    public ComboCategoryItem[] categoryItems;
    public UINavigableSection[] categorySections;
    public ComboSetRightGray comboGray;
    public static ComboCategory Instance
    {
        get
        {
            return _instance;
        }
    }


    public bool SetCombosGray
    {
        set
        {
            if (comboGray == null)
                return;

            if (comboGray.isGray == value)
            {
            }
            comboGray.isCanbeSet = false;

            if (!value)
            {
                comboGray.show();
            }
            else
            {
                comboGray.Hide();
            }

        }
    }
    void Awake()
    {
        _instance = this;
    }

    void Start()
    {
        for(int i = 0; i < categoryItems.Length; i++)
        {
            categorySections[i].onFocused += categoryItems[i].OnFocus;
        }
    }
    void OnDestory()
    {
    }
}
