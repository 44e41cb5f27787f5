/*
 * Tab button for one achievement category. When the navigable section group switches to the
 * section this button maps to, the button makes its type the selected one in the shared manager
 * and highlights itself. When the manager reports another type, it removes its highlight.
 */
using UnityEngine;

public class AchievementButtonType : MonoBehaviour {
    public AchievementType type;
    public UISprite focuseSprite;
    public UILabel typeLabel;
    public UINavigableSectionGroup sectionGroup;
    public int mapSetionIndex;

    /// <summary>
    /// Handlers are added here and removed in OnDestroy, so a destroyed button is left out of later
    /// events.
    /// </summary>
    void Awake()
    {
        this.sectionGroup.aboutToChangeSection += OnSectionChanged;
        AchievementTypeButtonMgr.Instance.onSelectedTypeButtonChanged += OnSelectedTypeButtonChanged;
    }

    void OnDestroy()
    {
        this.sectionGroup.aboutToChangeSection -= OnSectionChanged;
        AchievementTypeButtonMgr.Instance.onSelectedTypeButtonChanged -= OnSelectedTypeButtonChanged;
    }

    void SwitchMe()
    {
        AchievementTypeButtonMgr.Instance.SelectedType = this.type;
        OnFocuse(true);
    }

    void OnFocuse(bool focuse)
    {
        var instance = AchievementTypeButtonMgr.Instance;

        UIUtil.SetSprite(this.focuseSprite, focuse ? instance.focuseSprite : instance.defaultSprite, instance.defaultSprite);
        this.typeLabel.color = focuse ? instance.focuseColor : instance.defaultColor;
    }

    void OnSectionChanged(int previousSection, int selectedSection)
    {
        if (selectedSection != mapSetionIndex)
            return;

        SwitchMe();
    }

    void OnSelectedTypeButtonChanged(AchievementType achievementtype)
    {
        // Its own type is ignored, so the highlight just set by SwitchMe is not cleared again.
        if (achievementtype == type)
            return;
        OnFocuse(false);
    }
}
