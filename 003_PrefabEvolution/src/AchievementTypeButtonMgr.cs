using System;
using UnityEngine;

/// <summary>
/// The achievement category tabs' shared state: the selected category and the look of a selected
/// and an unselected tab.
/// </summary>
public class AchievementTypeButtonMgr : MonoBehaviour
{
    public string focuseSprite = "inventory_frame_highlight";
    public string defaultSprite = "inventory_frame_sort";
    public Color focuseColor = Color.white;
    public Color defaultColor = Color.gray;

    public event Action<AchievementType> onSelectedTypeButtonChanged;

    private AchievementType m_selectedType = AchievementType.none;

    private static AchievementTypeButtonMgr s_instance;

    public static AchievementTypeButtonMgr Instance
    {
        get
        {
            // the tabs ask for it in their Awake, which may run before this one's
            if (s_instance == null)
            {
                s_instance = (AchievementTypeButtonMgr)FindObjectOfType(typeof(AchievementTypeButtonMgr));
            }
            return s_instance;
        }
    }

    void Awake()
    {
        s_instance = this;
    }

    public AchievementType SelectedType
    {
        get { return m_selectedType; }
        set
        {
            if (m_selectedType == value)
            {
                return;
            }
            m_selectedType = value;
            if (onSelectedTypeButtonChanged != null)
            {
                onSelectedTypeButtonChanged(value);
            }
        }
    }
}
