/*
 * One entry in the guardian selection list. SetGuardoanInfo fills in the icon, name, price and
 * level, and colours the price or level red when the player can't afford or hasn't reached it.
 * Clicking an entry focuses it and writes its id to GuardianUiController.CurrentSlectedIndex.
 * Every entry listening to onGuardianSelectedChange whose id differs from the new index unfocuses
 * itself. OnConfirm starts the guardian fight only while the Guardian tab is selected.
 */
using UnityEngine;

public class GuardianItem : MonoBehaviour
{
    public UISprite icon;
    public UILabel nameLabel;
    public UILabel level;
    public UILabel levelRequireLabel;
    public UILabel priceLabel;
    public UISprite killedMark;
    public UISprite classDivision;
    public UIFont focuseFont;
    public UIFont unfocuseFont;
    public UISprite background;
    public UISprite iconFrame;
    public string focusBgName = "opponent_quardian_left_button_selected";
    public string unFocusBgName = "opponent_quardian_left_button";
    public string focusFrameName = "opponent_selection_right_ownericon_frame";
    public string unFocusFrameName = "opponent_selection_right_ownericon_frame_02";
    public UILabel requireLabel;

    public Color focuseColor = Color.green;
    public Color unfocuseColor = Color.gray;

    /// <summary>
    /// The item's id, used both as its selection index and in the killed-mark test.
    /// </summary>
    int m_id;

    void Start()
    {
        // Subscribes in Start and unsubscribes in OnDestroy, so GuardianUiController.Instance must
        // exist at both points.
        GuardianUiController.Instance.onGuardianSelectedChange += OnGuardianSelectedChanged;
    }

    void OnDestroy()
    {
        GuardianUiController.Instance.onGuardianSelectedChange -= OnGuardianSelectedChanged;
    }

    void OnGuardianSelectedChanged(int fromIndex, int toIndex)
    {
        // The newly selected entry keeps its focus; all others drop it.
        if (toIndex == m_id)
        {
            return;
        }
        OnFocus(false);
    }

    public void SetGuardoanInfo(OpponentInfo info, int itemId, int price)
    {
        m_id = itemId;
        PlayerDataMgr playerDataMgr = PlayerDataMgr.Instance;
        CharacterDataWrapper data = PlayerDataMgr.Instance.CurrentCharacterWrapper;     
        MonsterInfo monsterInfo = info.monster;
        UIUtil.SetSprite(icon, info.monster.icon);
        string nameFormat = Localization.Localize("LeaderBoard_NameFormat");
        nameLabel.text = string.Format(nameFormat, monsterInfo.firstName, monsterInfo.lastName);
        priceLabel.text = price.ToString();
        priceLabel.color =(playerDataMgr.SoftCurrency < price) ? Color.red : Color.white;
        // The level is shown and compared as the monster level minus one. For example, a monster
        // at level 6 shows 5, in red if the character's level is below 5.
        level.text = (monsterInfo.level - 1).ToString();
        level.color = (data.Level < monsterInfo.level - 1) ? Color.red : Color.white;
        // Marks entries whose id is below the character's ClassDivision; a division of 3 marks ids
        // 0, 1 and 2.
        killedMark.enabled = data.ClassDivision > itemId;

        if (classDivision != null)
        {
            MonsterMgr.SetClassDivisionIcon(classDivision, info.monster.classDivision);
        }
    }

    void OnFocus(bool focuse)
    {
        if (background != null)
        {
            background.spriteName = focuse ? focusBgName : unFocusBgName;
        }

        if (iconFrame != null)
        {
            iconFrame.spriteName = focuse ? focusFrameName : unFocusFrameName;
        }

        requireLabel.color = focuse ? focuseColor : unfocuseColor;
        // The level-requirement label always takes the same colour as requireLabel.
        levelRequireLabel.color = requireLabel.color;
        nameLabel.font = focuse ? focuseFont : unfocuseFont;
        level.font = focuse ? focuseFont : unfocuseFont;
        // Only focusing writes the selected index; unfocusing leaves it alone.
        if (focuse) GuardianUiController.Instance.CurrentSlectedIndex = m_id;
    }

    void OnConfirm()
    {
        if (SwitchButtonMgr.Instance.selectedTag == SwitchButtonMgr.OpponentTag.Guardian)
        {
            if (!GuardianUiController.Instance.StartFightGuardian()) return;
        }
    }

    void OnClick()
    {
        OnFocus(true);
        SoundMgr.PlayClickButtonSound();
    }
}
