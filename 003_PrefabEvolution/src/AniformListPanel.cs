/*
 * Shows the friends leaderboard list and highlights the local player's own rows in it. When
 * enabled, it registers as Instance, marks the friends grid as selected, subscribes to
 * SocialNetworkClient.onFriendLoaded and runs Init, and it runs Init again whenever friends finish
 * loading. DelayedRequestLeaderBoardList loads the friend list, records whether one exists and
 * toggles the "FriendListItems" child. It then uses the cached response for the current aniform
 * and jockey indices or requests a new one. AniformListResponse builds the items from
 * friendsLeaderboards and caches the reply. Building does nothing beyond clearing the list when
 * the last request found no friend list.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

using com.belnera.smash.proto;


public class AniformListPanel : MonoBehaviour
{
    public delegate void GuardianSelecetedChangeHandle(int fromIndex, int toIndex);
	public delegate void GuardianSelecetedHandle(OpponentInfo opponent);
	
	/// <summary>
	/// Raised by the CurrentSlectedIndex setter before the stored index changes, with the old and
	/// the new index.
	/// </summary>
	public event GuardianSelecetedChangeHandle onGuardianSelectedChange;
	/// <summary>
	/// Raised after the index is stored, with the opponent at the new index.
	/// </summary>
	public event GuardianSelecetedHandle onGuardianSeleceted;
	
	
	
    // 守护灵的UI
    public UIGrid grid;
    public Transform guardianRoot;
    public GameObject guardianPrefab;
    public UINavigableSection section;
	
	// 守护灵页面的各种条件
	public GameObject anifromCondition;
	
    public GameObject otherCondition;
	
	// 守护灵数据为空
	public UILabel noData;

	public UILabel worldNumber;
	
    public UILabel lblAnifromCondition;
    
    public UILabel lblOtherCondition;
	
	public UIPanel aniformPanel;

    //所有守护灵
    public List<OpponentInfo> m_opponents;
	
    private int m_currentSelectedIndex = -1;
	
	private string  strAnifromCondition;
	
	private string strOtherCondition;
	
	private string strFriednNumber;
	
	private string strWorldNumber;
	
	private int jockeyIndex;
	
	/// <summary>
	/// Set by DelayedRequestLeaderBoardList from whether LoadFriendList returned a non-null array,
	/// so even an empty array counts as having friends. BuildLeaderboardAniformItem reads it.
	/// </summary>
	private bool isHasFriends;
    public int CurrentSlectedIndex
    {
        get { return m_currentSelectedIndex; }
        set
        {
            // Assigning the current value again raises neither event.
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
                // There is no range check, so the value must index into m_opponents whenever a
                // listener is attached.
                onGuardianSeleceted(m_opponents[m_currentSelectedIndex]);
            }
        }
    }
 
    public OpponentInfo GetCurrentGuardian
    {
        get
        {
            // Returns null when nothing is selected (-1) or when the index is past the end of
            // m_opponents.
            if (m_currentSelectedIndex < 0 || m_currentSelectedIndex >= m_opponents.Count)
            {
                return null;
            }
            return m_opponents[m_currentSelectedIndex];
        }
    }
	
	private static AniformListPanel _instance;

    public static AniformListPanel Instance
    {
        get { return _instance; }
    }
	
    void Awake()
    {
        
    }
    void OnEnable()
    {
		// Instance is not cleared on disable, so it keeps the last enabled panel.
		_instance = this;

		noData.gameObject.SetActive(false);
		
		// Paired with the removal in OnDisable, so friend-load notifications only rebuild this
		// panel while it is enabled.
		SocialNetworkClient.onFriendLoaded += StartLoadFriends;
		
		LeaderboardCurrentGrid.Instance.selectGrid = LeaderboardCurrentGrid.SelectName.Friends;
		
		// "FriendListItems" stays hidden until the request step decides whether a friend list
		// exists.
		section.transform.FindChild("FriendListItems").gameObject.SetActive(false);
        Init();

    }
	
	private void Init()
	{
		// The grid is set again here because StartLoadFriends calls Init without going through
		// OnEnable.
		LeaderboardCurrentGrid.Instance.selectGrid = LeaderboardCurrentGrid.SelectName.Friends;
		
		
		int index = LeaderboardCondition.Instance.jockeyIndex;
		
		DelayedRequestLeaderBoardList( LeaderboardCondition.Instance.aniformIndex, index);
		
		lblOtherCondition.text = Localization.Localize( LeaderboardCondition.Instance.AniformCondition[index].condition);
		
        // Writes the field directly, so no selection events fire.
        m_currentSelectedIndex = -1;
        if (section.elements != null && section.elements.Length > 0)
        {
            section.SetFocus(0, true);
        }
	}
	
	/// <summary>
	/// Runs when friends finish loading, so a panel opened before the friend list was ready gets
	/// rebuilt with it.
	/// </summary>
	private void StartLoadFriends()
	{
		section.transform.FindChild("FriendListItems").gameObject.SetActive(false);
		Init();
	}
	
    void OnDisable()
    {
        OpponentList.Clear(guardianRoot);
		SocialNetworkClient.onFriendLoaded -= StartLoadFriends;
    }
	
	private void SaveOldCondition()
	{
		strOtherCondition = lblOtherCondition.text;
		
		strAnifromCondition = lblAnifromCondition.text;
		
		strFriednNumber = noData.text;
		
		strWorldNumber = worldNumber.text;
		
		jockeyIndex = LeaderboardCondition.Instance.jockeyIndex;
		
		
	}
	
	private void SetOldCondition()
	{
		lblOtherCondition.text = strOtherCondition;
		
		lblAnifromCondition.text = strAnifromCondition;
		
		noData.text = strFriednNumber;
		
		worldNumber.text = strWorldNumber;
		
		LeaderboardCondition.Instance.jockeyIndex = jockeyIndex;
	}
	
	private void PanelInit()
	{
		LeaderboardCurrentGrid.Instance.selectGrid = LeaderboardCurrentGrid.SelectName.Global;
		
        NGUITools.SetActive(anifromCondition,true);
		
        NGUITools.SetActive(otherCondition,true);
	}
	
	
    public void DelayedRequestLeaderBoardList(int characterIndex, int index)
    {
		// Saved leaderboard state is cleared before any cache lookup or request.
		LeaderboardCondition.Instance.ClearSaveData();
		
        GpLeaderboardAniformReq req = new GpLeaderboardAniformReq();
		MessageBody body = new MessageBody ();
		
		FriendListInfo[] sns;
		
		sns = OpponentMgr.Instance.LoadFriendList();
		
		// Index 0 leaves req.characterIndex at its default, and any other index is shifted down by
		// one, so 2 sends 1.
		if(characterIndex != 0)
		{
			req.characterIndex = characterIndex - 1;
		}
		
		req.condition = LeaderboardCondition.Instance.AniformCondition[index].id;
		
        if (sns != null)
        {
            foreach (FriendListInfo friend in sns)
            {
                req.friendUserIds.Add(friend.ownerId);
            }
			// "FriendListItems" is hidden when a friend list exists and shown when LoadFriendList
			// returned null.
			isHasFriends = true;
			section.transform.FindChild("FriendListItems").gameObject.SetActive(false);
			
        }
		else
		{
			isHasFriends = false;
			section.transform.FindChild("FriendListItems").gameObject.SetActive(true);
		}
		
		body.gpLeaderboardAniformReq = req;
		
		// A cached response with no friend entries is fetched again once friends exist. For
		// example, a response cached before the friends loaded is replaced by a new request.
		if(LeaderboardCondition.aniformData[characterIndex, index] != null &&
			isHasFriends && LeaderboardCondition.aniformData[characterIndex, index].friendsLeaderboards.Count == 0)
		{
			NetworkClient.RequestServer(MessageId.GP_LEADERBOARD_ANIFORM_REQ, body, BusyIndicator.Mode.Blocked, 1, 15f, false);
			return;
		}
		
		// Otherwise a cached response is reused without a request, and a missing one is requested.
		if(LeaderboardCondition.aniformData[characterIndex, index] != null)
		{
			BuildLeaderboardAniformItem(LeaderboardCondition.aniformData[characterIndex, index]);
		}
		else
		{
        	//获取守护灵信息请求
        	NetworkClient.RequestServer(MessageId.GP_LEADERBOARD_ANIFORM_REQ, body, BusyIndicator.Mode.Blocked, 1, 15f, false);
		}
    }
	
   public void AniformListResponse(Message msg)
    {
        GpLeaderboardAniformRsp rsp = msg.body.gpLeaderboardAniformRsp;
		SetDefaultPosition();
		// The build uses isHasFriends as set by the most recent DelayedRequestLeaderBoardList
		// call.
		BuildLeaderboardAniformItem(rsp);
		//教官数据缓存保存
		LeaderboardCondition.aniformData[LeaderboardCondition.Instance.aniformIndex, LeaderboardCondition.Instance.jockeyIndex] = rsp;
    }
	
    /// <summary>
    /// Sets the default position.
	/// 设置默认的位置大小
    /// </summary>
    private void SetDefaultPosition()
    {
       // Resets the scroll offset and clip region to fixed values before new items are laid out.
       this.aniformPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
       this.aniformPanel.clipRange = new Vector4(270f, -70f, 1500f, 470f);
    }
	
	
	
    private int GuardianSortByLevel(OpponentInfo info1, OpponentInfo info2)
    {
        // Orders by monster level in ascending order, so equal levels return 0.
        int level1 = info1.monster.level;
        int level2 = info2.monster.level;
		
        return level1 == level2 ? 0 : level1 > level2 ? 1 : -1;
    }
	
	private void BuildLeaderboardAniformItem(GpLeaderboardAniformRsp rsp)
    {
        OpponentList.Clear(guardianRoot);
		
		// Without a friend list, the panel stays empty after the clear.
		if(!isHasFriends)
		{
			return;
		}

		int friendAniformCount = rsp.friendsLeaderboards.Count;
		
        for (int i = 0; i < friendAniformCount; i++)
        {
            // Friend items get the friend entry and a null world entry, and only item 0 takes
            // focus.
            CreatAniformUI(rsp.friendsLeaderboards[i],null, i, i == 0);
        }
		
		//从几百名的玩家列表中查出我自己的名次
		List<int> myIndex = LeaderboardCondition.GetMyIndexInLeader(rsp.friendsLeaderboards);
		
		//找出自己的index，设置特殊的背景图片及我的头像
		PlayerDataMgr instance = PlayerDataMgr.Instance;
		// Every row index is checked against all of the player's indices, so several rows can be
		// highlighted.
		for(int i = 0; i < friendAniformCount; i ++)
		{
			if( myIndex != null && myIndex.Count > 0 )
			{
				foreach(int id in myIndex)
				{
					if(i == id)
					{
						// The lookup relies on the two-digit name set in CreatAniformUI and on the
						// items being children of grid's transform.
						LeaderboardAniformItem myItem = grid.transform.FindChild("LeaderboardAniformItem_" + i.ToString("00")).gameObject.GetComponent<LeaderboardAniformItem>();
				
						// The friends list uses the item's left-side fields (meIndex,
						// meBackGround, userIcon, background).
						NGUITools.SetActive(myItem.meIndex.gameObject, true);
				
						NGUITools.SetActive(myItem.meBackGround.gameObject, true);
				
						instance.SetIconToSprite(myItem.userIcon,instance.UserIcon);
		        
						myItem.background.spriteName = "opponent_selection_left_button_selected";
						myItem.background.alpha = 0.6f;
					}
				}
			}
			
		}
	
        // The grid is repositioned before the section refresh, so navigation sees the final
        // layout.
        Repposition();
        if (section != null)
        {
            section.Refresh(true);
        }
    }
	
    private void CreatAniformUI(AniformLeaderboardDesc friend, AniformLeaderboardDesc world, int index, bool focused)
    {
        // Each item is parented under guardianRoot with its local position and scale reset, but
        // its layer is left as the prefab's.
        GameObject newItem = Instantiate(guardianPrefab) as GameObject;
        Transform trans = newItem.transform;

        trans.parent = guardianRoot;		//指定新建的元素的父对象
        newItem.name = "LeaderboardAniformItem_" + index.ToString("00");
        trans.localPosition = Vector3.zero;
        trans.localScale = Vector3.one;
		
        LeaderboardAniformItem item = trans.GetComponent<LeaderboardAniformItem>();
        item.SetJockeyInfo(friend,world,index);
        UINavigableElement element = newItem.GetComponent<UINavigableElement>();

        if (element != null)
        {
            // The element index equals the list index that section.SetFocus uses.
            element.index = index;
        }
        if(focused)
        {
            if (section != null)
            {
                section.SetFocus(index, true);
            }
        }
    }
	
    void Repposition()
    {
        if (this.grid == null)
        {
            return;
        }
        grid.Reposition();
    }
	
}
