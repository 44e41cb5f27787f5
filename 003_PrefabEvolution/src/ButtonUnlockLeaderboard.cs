/*
 * Enables the leaderboard button once its tutorial step is 1 or 2 or its script mark is finished,
 * and otherwise dims it and removes it from slot 2 of navigation. When the platform check passes,
 * all three leaderboard tutorial marks are set finished on enable. The last awakened instance is
 * published for CheckTutorialLeaderBoard.
 */
using UnityEngine;

public class ButtonUnlockLeaderBoard : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    public GameObject leaderBoardButton;
    public UINavigableSection section;
    private static ButtonUnlockLeaderBoard _instance;
    public static ButtonUnlockLeaderBoard Instance
    {
        get
        {
            return _instance;
        }
    }

    void Awake()
    {
        _instance = this;
    }

    void OnEnable()
    {
        // When the platform check passes, the leaderboard tutorials are treated as done, which
        // also unlocks the button just below.
        if (PlatformOverlayTriggler.CheckPlatform() && !ScriptMarkMgr.IsOver(ScriptMark.TutorialLeaderBoardScreen))
        {
            ScriptMarkMgr.SetOver(ScriptMark.TutorialLeaderBoardScreen, true, true);
            ScriptMarkMgr.SetOver(ScriptMark.TutorialLeaderBoardOpponentScreen, true, true);
            ScriptMarkMgr.SetOver(ScriptMark.TutorialLeaderBoardMainScreen, true, true);
        }
        if (TutorialLeaderBoard.s_step == 1 || TutorialLeaderBoard.s_step == 2 || ScriptMarkMgr.IsOver(ScriptMark.TutorialLeaderBoardScreen))
        {
            // Slot 2 of the navigable section is the leaderboard entry. A null removes it from
            // controller navigation.
            section.elements[2] = leaderBoardButton.GetComponent<UINavigableElement>();
            SetButton(true);
        }
        else
        {
            section.elements[2] = null;
            SetButton(false);
        }
    }

    void SetButton(bool enable)
    {
        leaderBoardButton.GetComponent<UIPanel>().alpha = enable ? 1 : 0.5f;
        leaderBoardButton.GetComponent<BoxCollider>().enabled = enable;
    }

    /// <summary>
    /// During tutorial steps 1 and 2, restores the slot and moves focus to element 1, 2, without
    /// changing the dimmed look.
    /// </summary>
    public void CheckTutorialLeaderBoard()
    {
        if (TutorialLeaderBoard.s_step == 1 || TutorialLeaderBoard.s_step == 2)
        {
            section.elements[2] = leaderBoardButton.GetComponent<UINavigableElement>();
            MainMenuMgr.SetElementFocuse(1, 2);
        }
    }

}
