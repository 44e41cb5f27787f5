using UnityEngine;

/// <summary>
/// Carries the aniform selection screen's flow: whether it was opened from the chambers, and
/// whether the user data reloaded after creating an aniform should lead on to the fights. Until
/// the practice fight is over that is the main screen, where PracticeFightFilter starts it.
/// </summary>
public class InitMonsterMgr
{
    public static bool jumpFromViewCharacter = false;

    private static InitMonsterMgr s_instance = null;

    private bool m_jumpToOpponent = false;

    private InitMonsterMgr()
    {
        PlayerDataMgr.Instance.onUserDataLoaded += HandleUserDataLoaded;
    }

    public static InitMonsterMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new InitMonsterMgr();
            }
            return s_instance;
        }
    }

    public bool JumpToOpponent
    {
        get { return m_jumpToOpponent; }
        set { m_jumpToOpponent = value; }
    }

    private void HandleUserDataLoaded()
    {
        if (!m_jumpToOpponent)
        {
            return;
        }
        m_jumpToOpponent = false;
        jumpFromViewCharacter = false;
        bool practiceFightOver = PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over);
        TUIScreenMgr.Instance.SwitchScreen(practiceFightOver ? UIObjects.UIScreen.OpponentSelection : UIObjects.UIScreen.Main, false);
        TUIScreenMgr.Instance.CloseScreen(UIObjects.UIScreen.CharacterSelection);
    }
}
