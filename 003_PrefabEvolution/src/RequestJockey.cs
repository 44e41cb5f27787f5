/*
 * Turns leaving the leaderboard filter list into a filter choice. On disable, it treats the
 * current item of the UIInventorySet on the same object as clicked. Depending on the jockey or
 * aniform screen, the friends or global scope and the active condition screen, it stores that
 * item's index as jockeyIndex or aniformIndex in LeaderboardCondition. It then refreshes the
 * matching ShowRightButton label and asks the matching panel for a delayed leaderboard request.
 */
using UnityEngine;

public class RequestJockey : MonoBehaviour {
    /// <summary>
    /// Stays null until an OnDisable gets past the isChanged check, so cmdMgr returns null before
    /// then.
    /// </summary>
    UIInventorySet m_cmdMgr;

    public UIInventorySet cmdMgr
    {
        get
        {
            return this.m_cmdMgr;
        }
    }

    void OnEnable()
    { 
    }

    void OnDisable()
    {
        // isChanged acts as a one-shot skip: a disable while it is false only sets it back to true
        // and sends no request, and the next disable goes ahead.
        if (LeaderboardCondition.Instance.isChanged == false)
        {
            LeaderboardCondition.Instance.isChanged = true;
            return;
        }

        m_cmdMgr = this.transform.GetComponent<UIInventorySet>();
        this.OnClick(m_cmdMgr.m_curItem);

    }

    private void OnClick(TUIItem item)
    {
        int number = item.Index;

        // Branches are tested in order and at most one runs; when none matches, the disable
        // changes nothing.
        if (LeaderboardCurrentGrid.Instance.IsJockeyScreen() && LeaderboardCurrentGrid.Instance.IsSelectFriends())
        {
            // The index is stored before the button refresh and the request, because both read it
            // back from LeaderboardCondition.
            LeaderboardCondition.Instance.jockeyIndex = number;
            ShowRightButton.Instance.SetOtherConditionButton();

            //조교사 친구
            JockeyListPanel.Instance.DelayedRequestLeaderBoardList(LeaderboardCondition.Instance.jockeyIndex);
        }
        else if (LeaderboardCurrentGrid.Instance.IsJockeyScreen() && LeaderboardCurrentGrid.Instance.IsSelectGlobal())
        {
            LeaderboardCondition.Instance.jockeyIndex = number;
            ShowRightButton.Instance.SetOtherConditionButton();

            //조교사 전체
            JockeyListGlobalPanel.Instance.DelayedRequestLeaderBoardList(LeaderboardCondition.Instance.jockeyIndex);
        }
        else if (LeaderboardCurrentGrid.Instance.IsAniformScreen() && LeaderboardCurrentGrid.Instance.IsSelectFriends() && LeaderboardCondition.Instance.IsaniformConditionScreen())
        {
            // On the aniform condition screen the item index is an aniform index, and aniform
            // requests always pass both the aniform and the jockey index.
            LeaderboardCondition.Instance.aniformIndex = number;
            ShowRightButton.Instance.SetAniformConditionButton();

            //진정 친구, 진정조건
            AniformListPanel.Instance.DelayedRequestLeaderBoardList(LeaderboardCondition.Instance.aniformIndex, LeaderboardCondition.Instance.jockeyIndex);
        }
        else if (LeaderboardCurrentGrid.Instance.IsAniformScreen() && LeaderboardCurrentGrid.Instance.IsSelectFriends() && LeaderboardCondition.Instance.IsotherConditionScreen())
        {
            LeaderboardCondition.Instance.jockeyIndex = number;
            ShowRightButton.Instance.SetOtherConditionButton();

            //진정 친구, 기타조건
            AniformListPanel.Instance.DelayedRequestLeaderBoardList(LeaderboardCondition.Instance.aniformIndex, LeaderboardCondition.Instance.jockeyIndex);
        }
        else if (LeaderboardCurrentGrid.Instance.IsAniformScreen() && LeaderboardCurrentGrid.Instance.IsSelectGlobal() && LeaderboardCondition.Instance.IsaniformConditionScreen())
        {
            LeaderboardCondition.Instance.aniformIndex = number;
            ShowRightButton.Instance.SetAniformConditionButton();

            //진정 전체, 진정조건
            AniformListGlobalPanel.Instance.DelayedRequestLeaderBoardList(LeaderboardCondition.Instance.aniformIndex, LeaderboardCondition.Instance.jockeyIndex);
        }
        else if (LeaderboardCurrentGrid.Instance.IsAniformScreen() && LeaderboardCurrentGrid.Instance.IsSelectGlobal() && LeaderboardCondition.Instance.IsotherConditionScreen())
        {
            LeaderboardCondition.Instance.jockeyIndex = number;
            ShowRightButton.Instance.SetOtherConditionButton();

            //진정 전체, 기타조건
            AniformListGlobalPanel.Instance.DelayedRequestLeaderBoardList(LeaderboardCondition.Instance.aniformIndex, LeaderboardCondition.Instance.jockeyIndex);
        }
    }
}
