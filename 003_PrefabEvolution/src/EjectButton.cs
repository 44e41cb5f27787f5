/*
 * Shows whether the character slot selected in the info panel is the player's current character,
 * and restyles the button to match. Both change events are subscribed in OnEnable and removed in
 * OnDisable. OnEnable also refreshes at once, so the button is correct even if events fired while
 * it was inactive. Both handlers end in SetUI, which records the result in currentState.
 */
using UnityEngine;

public class EjectButton : MonoBehaviour
{
    public UISprite background;
    public UILabel label;
    public TUIKey tuiKey;
    public UICheckbox checkBox;

    public TUIKey skinButton;

    public Color selectedColor = new Color(0.2706f, 1.0f, 0.48627f);
    public Color unselectedColor = Color.white;

    public string selectedBg = "root_screen_button_selected";
    public string unselectedBg = "root_screen_button_unselect";

    /// <summary>
    /// Holds the last state applied by SetUI; the slot-change handler compares against it to skip a
    /// refresh when nothing changed.
    /// </summary>
    public bool currentState = true;

    void OnEnable()
    {
        CharacterInfoPanel.Instance.SelectedCharacterIndexChanged += OnCurrentCharacterSlotChanged;
        PlayerDataMgr.Instance.onCurrentCharacterChanged += OnCurrentCharacterChanged;

        OnCurrentCharacterChanged();
    }
    void OnDisable()
    {
        CharacterInfoPanel.Instance.SelectedCharacterIndexChanged -= OnCurrentCharacterSlotChanged;
        PlayerDataMgr.Instance.onCurrentCharacterChanged -= OnCurrentCharacterChanged;
    }

    void Start()
    {

    }

    /// <summary>
    /// Always repaints, unlike the slot handler, because here the player's current slot moved
    /// rather than the viewed slot.
    /// </summary>
    void OnCurrentCharacterChanged()
    {

        SetUI(PlayerDataMgr.Instance.CurrentCharacterSlotIndex == CharacterInfoPanel.Instance.SelectedCharactedIndex);
    }

    void OnCurrentCharacterSlotChanged(int slotIndex)
    {
        bool value = slotIndex == PlayerDataMgr.Instance.CurrentCharacterSlotIndex;
        if (value == currentState)
        {
            return;
        }

        currentState = value;
        SetUI(value);
    }

    void SetUI(bool value)
    {    
        currentState = value;

        checkBox.isChecked = value;
        label.text = value ? Localization.Localize("MyLab_Selected") : Localization.Localize("MyLab_Select");
        label.color = value ? selectedColor : unselectedColor;

        if (background != null)
        {
            background.spriteName = value ? selectedBg : unselectedBg;
        }

        if (tuiKey != null)
        {
            // The two keys take opposite focus: tuiKey is focused only while unselected,
            // skinButton only while selected.
            tuiKey.OnFocus(!value);
        }

        if (skinButton != null)
        {
            skinButton.OnFocus(value);
            // Needs a UIButtonImprove on this object whenever skinButton is assigned; the click
            // effect is turned off while the slot is already selected.
            gameObject.GetComponent<UIButtonImprove>().hasClickEffect = !value;
        }
    }
}
