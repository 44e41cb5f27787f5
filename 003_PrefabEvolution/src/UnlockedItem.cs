using UnityEngine;

/// <summary>
/// This class control the special item, combo icon and any single element.
/// </summary>
public class UnlockedItem : MonoBehaviour {
	public GameObject itemPrefab;
	public Transform prefabRoot;
	public UIAtlas commonAtlas;
	public UIAtlas iconAtlas;
	private int m_itemIndex;
	public string specialIcon;
	public string comboIcon;
	public string geneIcon;
	public string slotIcon;
	
	public int UnLockedItemIndex
	{
		get { return m_itemIndex; }
		set { m_itemIndex = value; }
	}
	
	public void Clear()
	{
		int count = prefabRoot.childCount;
		if(count == 0)
		{
			return ;
		}
		for(int i = count - 1; i >= 0; i--)
		{
			GameObject obj = prefabRoot.GetChild(i).gameObject;
			//destroy on editor mode -> immediate would be better
			DestroyImmediate(obj);
		}
	}

	public void PositionItems()
	{
		UIGrid gr = prefabRoot.GetComponent<UIGrid>();
		if(gr != null)
		{
			gr.repositionNow = true;
		}
	}


}
