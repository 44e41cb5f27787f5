/*
 * Builds the scrollable opponent list. Enabling subscribes to OpponentMgr.opponentsChanged, clears
 * the manager and schedules RequestCharacterList after requestDelay. When the manager reports a
 * change, Rebuild destroys all rows, sorts the opponents by orderBy/asc, creates one row each from
 * itemTemplate, repositions the grid and selects the first row. A friend-list change only clears
 * the rows. Disabling unsubscribes, cancels any pending request and clears the rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class OpponentList : MonoBehaviour
{
	public GameObject itemTemplate;
	public GameObject itemRoot;
	public UIWidget bgWidget;
    public OrderByType orderBy = OrderByType.None;
    public float requestDelay;
    public UINavigableSection navigableSetion;
    public bool asc = true;
	private UIDraggablePanel draggablePanel;
    public enum OrderByType {
        None,
        Name, // monster name
        Owner, // owner name, of the "vs" character
        Level,
        Win,
        WinRate,
    }

	void Awake()
	{
		draggablePanel = GetComponent<UIDraggablePanel>();

        OpponentBuffMgr.Instance.Load();
	}
    void OnEnable()
    {
		OpponentMgr.Instance.opponentsChanged += OnOpponentsChanged;
        OpponentMgr.Instance.Clear();
        RequestOpponentList(requestDelay);
    }

    /// <summary>
    /// Only one request is ever pending, because each call restarts the delay. With delay 1 and two
    /// calls 0.5 s apart, a single request fires 1 s after the second call.
    /// </summary>
    public void RequestOpponentList(float delayTime)
    {
        if (IsInvoking("DelayedRequestCharacterList"))
        {
            CancelInvoke("DelayedRequestCharacterList");
        }
        Invoke("DelayedRequestCharacterList", delayTime);
    }

    void OnDisable()
    {
		OpponentMgr.Instance.opponentsChanged -= OnOpponentsChanged;

        if (IsInvoking("DelayedRequestCharacterList"))
        {
            CancelInvoke("DelayedRequestCharacterList");
        }
        Clear(itemRoot.transform);
    }

    private void DelayedRequestCharacterList()
    {
        OpponentMgr.Instance.RequestCharacterList();
    }

	/// <summary>
	/// Builds an NGUI color tag; Color(1, 0.5, 0) gives "[FF7F00]", since 0.5*255 = 127.5 truncates
	/// to 127.
	/// </summary>
	private string ColorToHexStr(Color color) {
		return string.Format("[{0:X2}{1:X2}{2:X2}]", (int)(color.r*255), (int)(color.g*255), (int)(color.b*255));
	}
	
    private void OnOpponentsChanged( OpponentMgr.OpponentType type )
    {
        // Opponents will always be up-to-date, so there is no request when entering it, 
        // just need clear items, not Rebuild it.
        if (type == OpponentMgr.OpponentType.FriendList)
        {
            Clear(itemRoot.transform);
            return;
        }
        Rebuild();
    }

    public void Sort()
    {
        Rebuild();
    }
	
	/// <summary>
	/// Static, so it is shared by all OpponentList instances; it holds the last array that was
	/// sorted.
	/// </summary>
	private static OpponentInfo[] oldOpponent ;
	public void Rebuild()
	{
		Clear(itemRoot.transform);

		OpponentInfo[] opponents;

		// When canRefresh is false, the previous array is reused once and the flag is reset, so
		// the next rebuild reads fresh data from OpponentMgr.
		if(OpponentRefresh.canRefresh)
		{
           
			opponents = SortItems(OpponentMgr.Instance.opponents);
			oldOpponent = opponents; 
		}
		else
		{
			OpponentRefresh.canRefresh = true;
			opponents = oldOpponent;
		}


        CLog.LogWarning("--------------build Opponent List ");
        int length = opponents.Length;
        for ( int i = 0; i < length; ++i )
        {
            // Only the first row starts checked.
            CreateItem(i, opponents[i], i == 0);
        }

        // must be called before setting the default checkbox
        itemRoot.GetComponent<UIGrid>().Reposition();

        // set default item
        if (length > 0)
        {
            // The opponent's own index is used, matching what OpponentItem stores, so the
            // manager's selection and the checked row agree.
            OpponentMgr.Instance.selectedOpponentIndex = opponents[0].index;
            navigableSetion.Refresh(true);
        }

		
    }

    public static void Clear(Transform root)
    {
		int childCount = root.childCount;
        // Children are destroyed from last to first because DestroyImmediate removes each one at
        // once, which would shift the indexes of the later children.
        for ( int i = childCount-1; i >= 0; --i )
        {
            Object.DestroyImmediate(root.GetChild(i).gameObject);
        }
    }

    private GameObject CreateItem( int index, OpponentInfo opponent, bool selected )
    {
        Transform list = itemRoot.transform;
        
        GameObject prefab = Instantiate(itemTemplate) as GameObject;
        if (prefab == null)
        {
            return null;
        }
        
        // Zero-padded names: index 7 becomes Opponent_007.
        prefab.name = "Opponent_" + index.ToString("000");
        
        Transform trans = prefab.transform;
        // Setting transform.parent keeps the world scale, so the template's local scale is saved
        // and restored after reparenting.
        Vector3 cachedScale = trans.localScale;
        trans.parent = list;
        trans.localScale = cachedScale;
        trans.localPosition = Vector3.zero;
        
        // Set opponent index
        OpponentItem itemScript = prefab.GetComponent<OpponentItem>( );
        itemScript.opponentIndex = opponent.index;
        
        // Use checkbox as UIRadioButton
        UICheckbox itemCheckbox = prefab.GetComponent<UICheckbox>( );
        // Sharing list as radioButtonRoot makes all rows one radio group; optionCanBeNone false
        // keeps one row checked.
        itemCheckbox.radioButtonRoot = list;
        itemCheckbox.startsChecked = selected;
        itemCheckbox.optionCanBeNone = false;

        UpdateItem(prefab, opponent);

        UIDragPanelContents dragPanelContents = prefab.GetComponent<UIDragPanelContents>();
        dragPanelContents.draggablePanel = draggablePanel;

        return prefab;
    }

    private void UpdateItem( GameObject item, OpponentInfo opponent )
    {
        Transform me = item.transform;

        Transform spClass = me.Find("Monster/ClassIcon");
        if (spClass != null)
        {
            UISprite sp = spClass.GetComponent<UISprite>();
            MonsterMgr.SetClassDivisionIcon(sp, opponent.monster.classDivision);
        }
		
		string fmt = Localization.Localize("LeaderBoard_NameFormat");
        UILabel labelName = me.Find("Monster/Name").GetComponent<UILabel>();
        labelName.text = string.Format(fmt , opponent.monster.firstName, opponent.monster.lastName);
		
		UISprite spIcon = me.Find("Monster/Icon").GetComponent<UISprite>() as UISprite;
		// A missing monster icon falls back to the config's DefaultIcon; the jockey icon below
		// falls back to user icon 0.
		UIUtil.SetSprite(spIcon, opponent.monster.icon, MonsterMgr.Instance.GetCfg(opponent.monster.typeIndex).DefaultIcon);
		
        VipFrame labelVip = me.Find("Jockey/VipFrame").GetComponent<VipFrame>();
		labelVip.vipFlag = opponent.vipFlag;
		
		UILabel labelLevel = me.Find("LabelLevel").GetComponent<UILabel>();
		labelLevel.text = opponent.monster.level.ToString();

        UISprite spJockeyIcon = me.Find("Jockey/Icon").GetComponent<UISprite>();
        UIUtil.SetSprite(spJockeyIcon, PlayerDataMgr.Instance.GetUserIcon(opponent.ownerIcon), PlayerDataMgr.Instance.GetUserIcon(0));

        UILabel labelScore = me.Find("Score").GetComponent<UILabel>();
        labelScore.text = opponent.score + "";

        float winRate = opponent.monster.winRate;
        UILabel labelWinRate = me.Find("LabelWinRate").GetComponent<UILabel>();
        // A winRate of 0.4567 shows as 45.67%; a monster with no wins and no losses shows N/A.
        labelWinRate.text = (opponent.monster.winCount + opponent.monster.loseCount) > 0 ? (winRate * 100).ToString("0.00") + "%" : "N/A";

        // With a social login, IconHover shows the cached texture keyed by ownerId plus "_player",
        // or is hidden if none is cached. Without one, IconHover is left untouched.
        if (LoginMgr.Instance.IsSocialLogined())
        {
            Texture2D texture = SocialNetworkClient.Instance.GetLocalTexture(opponent.ownerId + "_player");
            if (texture != null)
            {
                me.Find("Jockey/IconHover").gameObject.SetActive(true);
                me.Find("Jockey/IconHover").GetComponent<UITexture>().mainTexture = texture;
            }
            else
            {
                me.Find("Jockey/IconHover").gameObject.SetActive(false);
            }
        }
    }

    private OpponentInfo[] SortItems(List<OpponentInfo> opponents)
    {
        // None keeps the manager's order. Otherwise a copy is sorted, so OpponentMgr's own list is
        // never reordered.
        if (orderBy == OrderByType.None) {
            return opponents.ToArray();
        }

        List<OpponentInfo> list = new List<OpponentInfo>(opponents);

        // asc/desc is handled in OpponentInfoCompare
        list.Sort(OpponentInfoCompare);
        return list.ToArray();
    }

    private int OpponentInfoCompare(OpponentInfo obj1, OpponentInfo obj2)
    {
        // Null checks run before the direction is applied, so a null entry always sorts before
        // non-null ones, whatever asc is.
        if (obj1 == null && obj2 == null)
        {
            return 0;
        }
        if (obj1 != null && obj2 == null)
        {
            return 1;
        }
        if (obj1 == null && obj2 != null)
        {
            return -1;
        }

        int result = 0;
        switch (orderBy)
        {
            case OrderByType.Name:
                result = obj1.monster.name.CompareTo(obj2.monster.name);
                break;
            case OrderByType.Owner:
                result = obj1.ownerName.CompareTo(obj2.ownerName);
                break;
            case OrderByType.Level:
                result = obj1.monster.level.CompareTo(obj2.monster.level);
                break;
            case OrderByType.Win:
                result = obj1.monster.winCount.CompareTo(obj2.monster.winCount);
                break;
            case OrderByType.WinRate:
                result = obj1.monster.winRate.CompareTo(obj2.monster.winRate);
                break;
            default:
                break;
        }

        // Descending flips the sign: levels 5 vs 8 compare as -1 ascending and 1 descending, which
        // puts 8 first.
        return result *= (asc ? 1 : -1);
    }
}
