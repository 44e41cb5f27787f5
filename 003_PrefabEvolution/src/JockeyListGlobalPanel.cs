/*
 * Shows the world jockey leaderboard for the condition chosen in LeaderboardCondition. Enabling
 * the panel registers it as the static instance, marks the global grid as current and runs Init.
 * Init loads the list through DelayedRequestLeaderBoardList, which builds rows at once from the
 * shared per-condition cache or sends a server request. JockeyListResponse handles the reply: it
 * builds the rows and then stores the reply in that cache. BuildLeaderboardJockeyItem creates one
 * row per world entry, marks the player's own rows and can raise the static score-change event.
 */
using com.belnera.smash.proto;
using UnityEngine;
using System;
using System.Collections.Generic;

public class JockeyListGlobalPanel : MonoBehaviour
{
    public UIGrid grid;
    public Transform guardianRoot;
    public GameObject guardianPrefab;
    public UINavigableSection section;
    
    public GameObject anifromCondition;
    public GameObject otherCondition;
    public UILabel noData;
    public UILabel worldNumber;
    public UILabel lblOtherCondition;
    public UILabel lblLoginWeiBo;

    public delegate void GuardianSelecetedChangeHandle(int fromIndex, int toIndex);

    public event GuardianSelecetedChangeHandle onGuardianSelectedChange;

    public delegate void GuardianSelecetedHandle(OpponentInfo opponent);

    public event GuardianSelecetedHandle onGuardianSeleceted;

    public static event Action<int,int> onJockeyGlobaSocreChanged;

    public List<OpponentInfo> m_opponents;
    private int myOldWorldIndex = -1;

    private int m_currentSelectedIndex = -1;

    /// <summary>
    /// The setter does nothing when the value is unchanged. Otherwise it raises the change event
    /// with the old and new index before storing the new one. It then raises the selected event
    /// with the opponent at the new index.
    /// </summary>
    public int CurrentSlectedIndex
    {
        get
        {
            return this.m_currentSelectedIndex;
        }
        set
        {
            if (m_currentSelectedIndex == value)
            {
                return;
            }

            if (onGuardianSelectedChange != null)
            {
                onGuardianSelectedChange(m_currentSelectedIndex, value);
            }

            m_currentSelectedIndex = value;

            if (onGuardianSeleceted != null)
            {
                onGuardianSeleceted(m_opponents[m_currentSelectedIndex]);
            }

        }
    }

    /// <summary>
    /// Returns null for any index outside m_opponents, including the initial -1.
    /// </summary>
    public OpponentInfo GetCurrentGuardian
    {
        get
        {
            if (m_currentSelectedIndex < 0 || m_currentSelectedIndex >= m_opponents.Count)
            {
                return null;
            }

            return m_opponents[m_currentSelectedIndex];
        }
    }

    static JockeyListGlobalPanel _instance;

    public static JockeyListGlobalPanel Instance
    {
        get { return _instance; }
    }

    void Awake()
    {
    }

    /// <summary>
    /// Sets the instance before Init so that code run during loading sees this panel.
    /// </summary>
    void OnEnable()
    {
        _instance = this;

        LeaderboardCurrentGrid.Instance.selectGrid = LeaderboardCurrentGrid.SelectName.Global;

        Init();
    }

    private void Init()
    {
        int index = LeaderboardCondition.Instance.jockeyIndex;
        this.DelayedRequestLeaderBoardList(index);

        this.lblOtherCondition.text = Localization.Localize(LeaderboardCondition.Instance.jockeyCondition[index].condition);
        // The field is set directly rather than through CurrentSlectedIndex, so resetting it
        // raises no selection events.
        this.m_currentSelectedIndex = -1;
        if(section.elements != null && section.elements.Length>0)
        {
            section.SetFocus(0, true);
        }
        
    }

    void OnDisable()
    {
        OpponentList.Clear(guardianRoot);
    }

    private string strOtherCondition;
    private string strFriednNumber;
    private string strWorldNumber;

    private void SaveOldCondition()
    {
        strOtherCondition = lblOtherCondition.text;
        strFriednNumber = noData.text;
        strWorldNumber = worldNumber.text;
    }

    private void SetOldCondition()
    {
        lblOtherCondition.text = strOtherCondition;
        noData.text = strFriednNumber;
        worldNumber.text = strWorldNumber;
    }

    /// <summary>
    /// Walks backwards from the last child so the remaining indices stay valid while each child is
    /// destroyed immediately.
    /// </summary>
    public void Clear(Transform root)
    {
        int size = root.childCount;
        for (int i = size - 1; i >= 0; i--)
        {
            DestroyImmediate(root.GetChild(i).gameObject);
        }
    }

    #region MyFunciton

    /// <summary>
    /// The cache is looked up by condition index. When a reply is already stored, the rows are
    /// rebuilt from it and no request is sent.
    /// </summary>
    public void DelayedRequestLeaderBoardList(int index)
    {
        LeaderboardCondition.Instance.ClearSaveData();

        if(LeaderboardCondition.jockeyData[index] != null)
        {
            BuildLeaderboardJockeyItem(LeaderboardCondition.jockeyData[index]);
            return;
        }

        GpLeaderboardJockeyReq req = new GpLeaderboardJockeyReq();
        MessageBody body = new MessageBody();

        FriendListInfo[] friends = OpponentMgr.Instance.LoadFriendList();

        // The request carries the condition id and the owner id of every loaded friend. A null
        // friend list sends no ids.
        req.condition = (int)LeaderboardCondition.Instance.jockeyCondition[index].id;

        if (friends != null)
        {
            foreach (var item in friends)
            {
                req.friendUserIds.Add(item.ownerId);
            }
        }

        body.gpLeaderboardJockeyReq = req;
        NetworkClient.RequestServer(MessageId.GP_LEADERBOARD_JOCKEY_REQ, body, BusyIndicator.Mode.Blocked, NetworkRetryPolicy.Next, 15);
    }

    /// <summary>
    /// The reply is stored under the jockeyIndex that is current when it arrives, so later visits
    /// to that condition reuse it.
    /// </summary>
    public void JockeyListResponse(Message msg)
    {
        GpLeaderboardJockeyRsp rsp = msg.body.gpLeaderboardJockeyRsp;

        BuildLeaderboardJockeyItem(rsp);

        LeaderboardCondition.jockeyData[LeaderboardCondition.Instance.jockeyIndex] = rsp;
    }

    /// <summary>
    /// The old rows are cleared first. The noData label is shown only when the world list is empty.
    /// </summary>
    private void BuildLeaderboardJockeyItem(GpLeaderboardJockeyRsp rsp)
    {
        OpponentList.Clear(guardianRoot);

        int count = 0;

        count = rsp.worldLeaderboards.Count;

        if (count == 0)
        {
            noData.gameObject.SetActive(true);
            noData.text = Localization.Localize("LB_NoWorldData");
        }
        else
        {
            noData.gameObject.SetActive(false);
        }

        for (int i = 0; i < count; i++)
        {
            // When there are 21 or more entries, row 10 is created with no data at all. For
            // example, 25 entries give rows 0 to 24, row 10 is empty, and world entry 10 is
            // skipped.
            if (count >= 21 && i == 10)
            {
                CreatJockeyUI(null, null, i, i == 0);
            }
            else
            {
                CreatJockeyUI(null, rsp.worldLeaderboards[i], i, i == 0);
            }

        }

        // Each result is the player's position in a list. Only positions below count can match a
        // row in the loop below.
        int friendMyIndex = LeaderboardCondition.GetMyIndexInLeader(rsp.friendsLeaderboards);
        int worldMyIndex = LeaderboardCondition.GetMyIndexInLeader(rsp.worldLeaderboards);

        PlayerDataMgr playerDataMgr = PlayerDataMgr.Instance;
        for (int i = 0; i < count; i++)
        {
            if (i == friendMyIndex)
            {
                // The row is looked up by the name CreatJockeyUI gives it, using the two-digit
                // index format: i = 3 finds "LeaderboardJockeyItem_03".
                LeaderboardJockeyItem item = grid.transform.FindChild("LeaderboardJockeyItem_" + i.ToString("00")).gameObject.GetComponent<LeaderboardJockeyItem>();
                NGUITools.SetActive(item.meIndex.gameObject, true);
                NGUITools.SetActive(item.meBackGround.gameObject, true);
                playerDataMgr.SetIconToSprite(item.icon, playerDataMgr.UserIcon);
                item.background.spriteName = "opponent_selection_left_button_selected";
                item.background.alpha = 0.6f;
            }
            if (i == worldMyIndex)
            {
                // The event fires only if an earlier build recorded a position (it starts at -1),
                // the position has moved, and condition 0 is selected. For example, going from 5
                // to 2 raises (5, 2).
                if (myOldWorldIndex != worldMyIndex && myOldWorldIndex >= 0 && LeaderboardCondition.Instance.jockeyIndex == 0 && onJockeyGlobaSocreChanged != null)
                {
                    onJockeyGlobaSocreChanged(myOldWorldIndex, worldMyIndex);
                }

                myOldWorldIndex = worldMyIndex;

                LeaderboardJockeyItem item = grid.transform.FindChild("LeaderboardJockeyItem_" + i.ToString("00")).gameObject.GetComponent<LeaderboardJockeyItem>();
                NGUITools.SetActive(item.rightMeIndex.gameObject, true);
                NGUITools.SetActive(item.rightMeBackGround.gameObject, true);
                playerDataMgr.SetIconToSprite(item.rightIcon, playerDataMgr.UserIcon);
                item.rightBackground.spriteName = "opponent_selection_left_button_selected";
                item.rightBackground.alpha = 0.6f;
            }
        }

        // The grid is laid out again and the section refreshed before the first element takes
        // focus.
        Repposition();

        if (section != null)
        {
            section.Refresh(true);
        }

        if (section.elements != null && section.elements.Length > 0)
        {
            section.SetFocus(0, true);
        }
    }

    private void CreatJockeyUI(JockeyLeaderboardDesc friend, JockeyLeaderboardDesc world, int index, bool focused)
    {
        GameObject item = (GameObject)GameObject.Instantiate(this.guardianPrefab);
        Transform cachedTransform = item.transform;

        // The row is given its parent's layer. Its local position and scale are reset after
        // parenting, because setting the parent keeps the world transform.
        int layer = guardianRoot.gameObject.layer;
        TransformUtil.SetLayer(cachedTransform, layer);

        cachedTransform.parent = guardianRoot;

        // The zero-padded name must match the lookup in BuildLeaderboardJockeyItem.
        item.name = "LeaderboardJockeyItem_" + index.ToString("00");

        cachedTransform.localPosition = Vector3.zero;
        cachedTransform.localScale = Vector3.one;

        //传递JockeyData数据
        LeaderboardJockeyItem jockey = cachedTransform.GetComponent<LeaderboardJockeyItem>();
        jockey.SetJockeyInfo(friend, world, index);

        UINavigableElement nav = item.GetComponent<UINavigableElement>();
        if (nav != null)
        {
            // The navigation index equals the row index, so focusing element 0 selects the first
            // row.
            nav.index = index;
        }
    }

    #endregion MyFunciton

    private void Repposition()
    {
        if (grid == null)
        {
            return;
        }

        grid.Reposition();
    }
}
