/*
 * Fills a row of icon items from a list of icon ids and toggles a lock overlay, which also
 * receives the level.
 */
using UnityEngine;

public class IconSection : MonoBehaviour {
	public UINavigableElement[] iconElements;
	public DialogIconItem[] iconItems;
	public GameObject lockedObject;

	private int targetLevel;
	
	public void Set( int level, System.Collections.Generic.List<int> icons )
	{
		targetLevel = level;
		// An empty or null list returns before the lock overlay changes, though the level is still
		// stored.
		if( icons == null || icons.Count == 0 )
		{
			return;
		}
		
		int lengthIconItems = iconItems.Length;
		int lengthIcons = icons.Count;
		
		bool isLocked = 0 < level;

		// enable/disable the lock items
		if( lockedObject == null )
		{
			lockedObject = transform.FindChild( "Locked" ).gameObject;
		}
		lockedObject.SetActive( isLocked );
		
		if( isLocked )
		{
			IconLocked iconLocked = lockedObject.GetComponent<IconLocked>();
			iconLocked.Set( level );
		}
		
		// Stops at the shorter of items and ids, so any extra items keep their old contents.
		for( int indexIcon = 0; indexIcon < lengthIconItems && indexIcon < lengthIcons; ++indexIcon )
		{
			iconItems[indexIcon].Set( icons[indexIcon], isLocked );
		}
	}
	
	public UINavigableElement[] GetElements()
	{
		return iconElements;
	}
}
