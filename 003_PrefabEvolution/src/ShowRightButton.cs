/*
 * Fills in the leaderboard filter buttons from LeaderboardCondition: the aniform button's label
 * and icon, and the other-condition label. The enabled component becomes Instance, and both
 * buttons refresh on every enable.
 */
using UnityEngine;

public class ShowRightButton : MonoBehaviour
{
    private const string ALL_ICON = "monster_icon_00_00";

    private static ShowRightButton m_instance;

    public UISprite aniformIcon;
    public UISprite aniformIconFrame;
    public UILabel aniformLabel;
    public UILabel otherLabel;

    public static ShowRightButton Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new ShowRightButton();
            }

            return m_instance;
        }
    }

    void Awake()
    {
    }

    void OnEnable()
    {
        // Registering here lets RequestJockey reach the component that is on screen through
        // Instance.
        m_instance = this;

        SetAniformConditionButton();
        SetOtherConditionButton();
    }

    public void SetAniformConditionButton()
    {
        // Index 0 means all aniforms and uses the shared icon; in this branch the icon and its
        // frame are not activated.
        if (LeaderboardCondition.Instance.aniformIndex == 0)
        {
            aniformLabel.text = Localization.Localize("LB_All_Aniform");
            aniformIcon.spriteName = ALL_ICON;
        }
        else
        {
            // Indices from 1 up are shifted down by one for the lookup; for example, aniformIndex
            // 3 reads name and icon entry 2.
            aniformLabel.text = LeaderboardCondition.Instance.GetAniformButtonName(LeaderboardCondition.Instance.aniformIndex - 1);
            aniformIcon.spriteName = LeaderboardCondition.Instance.GetAniformButtonIcon(LeaderboardCondition.Instance.aniformIndex - 1);
            NGUITools.SetActive(aniformIcon.transform.gameObject, true);
            NGUITools.SetActive(aniformIconFrame.transform.gameObject, true);
        }
    }

    public void SetOtherConditionButton()
    { 
        otherLabel.text = LeaderboardCondition.Instance.GetOtherButtonName();
    }
}
