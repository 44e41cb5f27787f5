/*
 * Manages the locked-tier placeholder cells beside the bag grid, and rebuilds controller
 * navigation so every section of the section group can also reach those cells. Awake stores the
 * latest instance as Instance, which UIInventoryLocked.OnDestroy calls after an unlock.
 * UnlockedInventorySlot then adds the new slot cells to inventorySet, shifts the grid's
 * singleStartRow, and adds another placeholder if locked tiers remain. After that it refreshes
 * layout, navigation and focus, and the navigation rebuild also registers any new TUIKey with
 * tuiScreen.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIInventoryLockedSet : TUIItemSetWithCreator
{
	public TUIScreen tuiScreen;
	public UIInventorySet inventorySet;

	private static UIInventoryLockedSet m_instance;
	public static UIInventoryLockedSet Instance
	{
		get  {
			return m_instance;
		}		
	}
	
	void Awake()
	{
		m_instance = this;
	}
	
	void Start()
	{
		Reset();
	}
	
	void Update()
	{
		
	}
	
	public void Init( int totalItem )
	{
		// Only the shortfall is created. Example: asking for 1 with no placeholders present
		// creates 1, and with one present creates none.
		int itemNumber = Check( totalItem );		
		if ( itemNumber <= 0 )
		{
			return;
		}
		CreateUI( itemNumber );
		
	}
	
	private int Check( int rowNum )
	{
		// Counts cells whose isUnlocked is false. Once the count exceeds rowNum, each cell visited
		// after that is destroyed. The result is rowNum minus the count.
		Transform groupRoot = m_itemCreator.m_itemRoot;
		UIInventory[] items = groupRoot.GetComponentsInChildren<UIInventory>();

		int result = 0;
		foreach ( UIInventory item in items )
		{
			if ( !item.isUnlocked )
			{
				result ++;
			}

			if ( result > rowNum )
			{
				Destroy( item.gameObject );
			}
		}
		
		return rowNum - result;
	}
	
	public void Reset()
	{
		RestUinavigableSectionGroup();
	}

	private void RestUinavigableSectionGroup()
	{

		Transform groupRoot = m_itemCreator.m_itemRoot;
		UINavigableElement[] elements = groupRoot.GetComponentsInChildren<UINavigableElement>();

		// Despite their names, unLockedElements holds cells whose isUnlocked is false, and
		// lockedElementMap holds the other cells spread over the sections.
		UINavigableSection[] sections = m_itemCreator.m_sectionGroup.sections;

		int sectionCount = sections.Length;

		List<UINavigableElement> unLockedElements = new List<UINavigableElement>();

		Dictionary<int, List<UINavigableElement>> lockedElementMap = new Dictionary<int, List<UINavigableElement>>();

		for ( int i = 0; i < sectionCount; i++ )
		{
			List<UINavigableElement> lockedElements = new List<UINavigableElement>();
			lockedElementMap.Add( i,lockedElements );
		}

		int count = 0;
		for ( int i = 0; i < elements.Length; i++ )
		{
			UIInventory ui = elements[i].gameObject.GetComponent<UIInventory>();
			if ( !ui.isUnlocked )
			{
				unLockedElements.Add( elements[i] );
			}
			else
			{
				// Ordinary cells go round-robin into sections, and placeholder cells are then
				// appended to every section. Example: 3 sections, cells A to D and placeholder L
				// give [A,D,L], [B,L] and [C,L].
				lockedElementMap[ count%sectionCount ].Add( elements[i] );
				count ++;
			}
		}

		for ( int i = 0; i < unLockedElements.Count; i++ )
		{
			foreach( KeyValuePair<int, List<UINavigableElement>> kv in lockedElementMap )
			{
				List<UINavigableElement> lockedElement = kv.Value;
				lockedElement.Add( unLockedElements[i] );
			}
		}

		for ( int i = 0; i < sectionCount; i++ )
		{
			sections[i].elements = lockedElementMap[i].ToArray();
		}

		ResetTUIKeys();
	}
	
	private void ResetTUIKeys()
	{
		if ( tuiScreen == null )
		{
			return;
		}
		Transform root = m_itemCreator.m_itemRoot;
		TUIKey [] keys = root.GetComponentsInChildren<TUIKey>();
		if ( keys == null )
		{
			return;
		}
		// Appends only keys not already listed, so repeated resets add no duplicates. A missing
		// list is created.
		List<TUIKey> tuiKeys = tuiScreen.keys;
		if ( tuiKeys == null )
		{
			tuiKeys = new List<TUIKey>();
		}
		foreach ( TUIKey key in keys )
		{
			if ( !tuiKeys.Contains( key ) )
			{
				tuiKeys.Add( key );
			}
		}
		tuiScreen.keys = tuiKeys;
	}
	
	public void UnlockedInventorySlot( InventorySlotCfg.InventorySlotPrototype slotPrototype )
	{
		TUIItemCreator creator =  inventorySet.m_itemCreator;

		Transform itemRoot = creator.m_itemRoot;

		UIGridForBuff grid = itemRoot.GetComponent<UIGridForBuff>();
		if ( grid != null )
		{
			// The grid's singleStartRow moves down by the rows the new tier adds.
			grid.singleStartRow += slotPrototype.unlockedSlotRows;
		}

		TUIItem item = creator.AddCreate( inventorySet.UiItems.Count, true );
		// One cell from AddCreate plus rows * 5 - 1 from AddItems makes rows * 5 new cells; for
		// example, 2 rows give 1 + 9 = 10.
		creator.AddItems( (slotPrototype.unlockedSlotRows*InventorySlotCfg.SLOT_PER_ROW - 1 ), true );

		int createRow = InventorySlotCfg.Instance.GetlockedSlotRowsCount();
		if ( createRow > 0 )
		{
			// Another placeholder is added only while some tier is still locked.
			m_itemCreator.AddItems( 1, true );
		}

		UIScreenBag.Instance.Reponsition();
		inventorySet.Refresh();
		RestUinavigableSectionGroup();

		// Focus moves to the first new cell, if the current section lists it.
		RefocuseElement( creator.m_sectionGroup, item );
	}

	public void RefocuseElement( UINavigableSectionGroup group, TUIItem tuiItem )
	{
		if ( tuiItem == null )
		{
			return;
		}
		GameObject obj = tuiItem.gameObject;
		UINavigableElement element = obj.GetComponent<UINavigableElement>();
		if ( element == null )
		{
			return;
		}
		
		UINavigableSection[] sections = group.sections;
		
		// Any missing section, element or current selection leaves focus unchanged.
		if ( sections == null || sections.Length == 0 || group.currentSectionIndex < 0 )
		{
			return;
		}
		
		UINavigableSection currentSection = group.sections[ group.currentSectionIndex ];
		
		if ( currentSection == null || currentSection.elements == null || currentSection.elements.Length == 0 || currentSection.currentSelectionIndex == -1 )
		{
			return;
		}
		
		UINavigableElement[] currentElement = currentSection.elements;
		
		int newIndex = -1;
		for ( int i = 0; i < currentElement.Length; i++ )
		{
			if ( element == currentElement[i] )
			{
				newIndex = i;
				break;
			}
		}

		if ( newIndex != -1 ) {
			currentSection.currentSelectionIndex = newIndex;
			currentSection.SetFocus( newIndex, true );
		}
	}
}
