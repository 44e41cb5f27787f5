/*
 * Builds the character list each time it is enabled. It refreshes the player totals, creates or
 * reuses one prefab child per character under root, removes surplus children, and asks the grid
 * and the parent navigable section to lay the list out again. A static instance set in Awake and a
 * change-only SelectedIndex setter let list items report selection to onSelectedChanged listeners.
 */
using UnityEngine;

public class JockeyLabels : MonoBehaviour
{
	public Transform root;
	
	public GameObject prefab;
	public bool creatAniforms = true;
	
	public UILabel totalWin;
	public UILabel totalSSSScore;
	public UILabel totalTimePlayed;
	public UILabel consecutiveVictory;
	public UILabel missionCount;
	public UILabel characterCount;

	public delegate void onSelectedChangedHandler( int index );
	public onSelectedChangedHandler onSelectedChanged;

	private static JockeyLabels m_instance;
	public static JockeyLabels Instance
	{
		get
		{
			return m_instance;
		}
	}
	
	private int m_selectedIndex = 0;
	public int SelectedIndex
	{
		set
		{
			// Repeated values are dropped, so listeners see only real changes.
			if( m_selectedIndex == value )
			{
				return;
			}

			m_selectedIndex = value;
			
			if( onSelectedChanged != null )
			{
				onSelectedChanged( m_selectedIndex );
			}
		}
	}
	
	void Awake()
	{
		m_instance = this;
	}
	
	private const string NAME_PREFIX = "character_";
	void OnEnable()
	{
		Refresh();
		
		int count = PlayerDataMgr.Instance.CharacterCount;
		characterCount.text = count.ToString();
		for( int index = 0; index < count; ++index )
		{
			CharacterDataWrapper data = PlayerDataMgr.Instance.GetCharacterWrapper( index );
			CreatObject( index, data );
		}
		
		// Trims from the end: with 5 children and 3 characters, the children at 4 and 3 are
		// destroyed.
		for( int index = root.childCount; index > count; --index )
		{
			Transform child = root.GetChild( index - 1 );
			Object.DestroyObject( child.gameObject );
		}
		
		UIGrid grid = root.GetComponent<UIGrid>() as UIGrid;
		if( grid != null )
		{
			grid.repositionNow = true;
		}
		
		UINavigableSection navigableSection = root.parent.GetComponent<UINavigableSection>() as UINavigableSection;
		// The parent of root must carry a UINavigableSection.
		navigableSection.Refresh( true );
	}
	
	private void CreatObject( int index, CharacterDataWrapper data )
	{
		// Index 3 becomes character_03, so an existing child with that name is reused instead of
		// instantiating the prefab.
		string name = NAME_PREFIX + index.ToString( "00" );
		
		Transform itemRoot = null;
		itemRoot = root.FindChild( name );
		if( itemRoot == null )
		{
			GameObject item = Object.Instantiate( prefab ) as GameObject;
			itemRoot = item.transform;
		}
		
		itemRoot.name = name;
		itemRoot.parent = root;
		itemRoot.localScale = Vector3.one;
		itemRoot.localPosition = Vector3.zero;
		
		AniformInfo info = itemRoot.GetComponent<AniformInfo>() as AniformInfo;
		AniformItem item1 = itemRoot.GetComponent<AniformItem>() as AniformItem;
		// The prefab must carry an AniformItem; AniformInfo is added when missing.
		item1.index = index;
		
		if( info == null )
		{
			info = itemRoot.gameObject.AddComponent<AniformInfo>();
		}
		info.Refresh( data );
	}
	
	void Refresh()
	{
		PlayerDataMgr mgr = PlayerDataMgr.Instance;
		totalWin.text = mgr.TotalWin.ToString();
		totalSSSScore.text = mgr.TotalSSSScore.ToString();
		// The total is divided by 3600 before the localized hour suffix is added, so 7200 shows as
		// 2.
		totalTimePlayed.text = (mgr.TotalTimePlayed / 3600).ToString() + Localization.Localize("LB_Hour");
		consecutiveVictory.text = mgr.ConsecutiveVictory.ToString();
		missionCount.text = mgr.MissionCompleteNumber + string.Empty;
	}
}
