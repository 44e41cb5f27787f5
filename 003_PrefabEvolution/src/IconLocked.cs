/*
 * A locked entry in the icon selection dialog that shows its unlock level. Clicking it highlights
 * it and selects it in DialogIconPool, and selecting any other id reverts it to the normal sprite.
 */
using UnityEngine;

public class IconLocked : MonoBehaviour
{
    private int index;
    public UILabel unlockLevel;
    public UISprite focuseMark;
    string nomalSprite = "combosets_button_selected";
    string focuseSprite = "combosets_button_selected_active";

    void Awake()
    {
        DialogIconPool.Instance.onIconSelectedChanged += OnIconSelectedChanged;
    }

    void OnDestroy()
    {
        DialogIconPool.Instance.onIconSelectedChanged -= OnIconSelectedChanged;
    }

    public void Set(int level)
    {
        // The negated level is this icon's id in DialogIconPool, e.g. unlock level 15 gives -15.
        index = -level;
        unlockLevel.text = Localization.Localize("SelectIcon_UnlockedLevel") + " " + level;
    }

    void OnIconSelectedChanged(int from, int to)
    {
        // When this icon is the new selection, it keeps its highlight.
        if (to == index)
        {
            return;
        }
        OnFocus(false);
    }

    void OnFocus(bool focuse)
    {
        UIUtil.SetSprite(focuseMark, focuse ? focuseSprite : nomalSprite, nomalSprite);
        if (focuse)
        {
            DialogIconPool.Instance.SelectIcon(index);
        }
    }

    void OnClick()
    {
        OnFocus(true);
        SoundMgr.PlayClickButtonSound();
    }
}
