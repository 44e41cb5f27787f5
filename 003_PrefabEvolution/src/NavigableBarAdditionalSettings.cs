/*
 * Component that exposes a TUIItem field for assignment in the Unity inspector.
 */
using UnityEngine;

public class NavigableBarAdditionalSettings : MonoBehaviour
{
	public TUIItem item;
	
	public void Set (NavigationMenuMgr menuMgr)
	{
	}
}
