/*
 * Rebuilds the boost section of a screen each time it is enabled. Boost-category inventory items
 * are collected, then one template copy is instantiated per item. An entry is marked used when an
 * active buff on the current character matches one of the item's buff names, and the unused ones
 * are counted. The new entries become the navigation group's sections, setFocusSlider tweens the
 * scroll bar toward a focused entry, and UseCurrentBoost forwards a use to the focused entry while
 * the boost view is open.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoostList : MonoBehaviour {

    public GameObject boostRoot;
    public GameObject boostTemplate;
    public UINavigableSectionGroup group;
    public UIScrollBar scroll;
    /// <summary>
    /// Recounted by CreateBoostItems and decremented by BoostItem.OnUse.
    /// </summary>
    public int unUsedBoostCount;

    private List<InventoryItem> boostList;
    /// <summary>
    /// -1 until an entry is focused. A negative value makes the first setFocusSlider always tween.
    /// </summary>
    public int currentBoostIndex = -1;
    private List<BoostItem> boostItems;
	/// <summary>
	/// Scroll geometry used by setFocusSlider: the visible panel length, the per-entry length, and
	/// the padding before the first and after the last entry.
	/// </summary>
	public int panelSize = 982;
	public int cellLength = 195;
	public int startOffset = 20;  
	public int endOffset = 25;
  
    private static BoostList s_instance = null;
    public static BoostList Instance
    {
        get { return s_instance; }
    }
    void Awake()
    {
        s_instance = this;
    }

    void OnEnable()
    {
        InitBoostItems();
        // InitBoostItems has to run first, because CreateBoostItems reads the list it builds.
        CreateBoostItems();
    }

    public bool HasBoost
    {
        get
        {
            if (boostList == null)
                return false;
            return boostList.Count > 0;
        }
    }

    public bool HasUnusedBoost
    {
        get
        {
            return unUsedBoostCount> 0;
        }
    }

    public bool InitBoostItems()
    {
        var items = PlayerDataMgr.Instance.Inventory.GetItemListAll();
        boostList = new List<InventoryItem>();
        foreach (var item in items)
        {
            if (item.Prototype.category == com.belnera.smash.proto.ItemCategory.BOOSTS)
            {
                boostList.Add(item);
            }
        }
        return boostList.Count > 0;
    }

    public void CreateBoostItems()
    {
        unUsedBoostCount = 0;
        group.currentSectionIndex = 0;
        Utility.ClearChildren(boostRoot.transform);
        // Old children are cleared and the section index is reset before this check, so an empty
        // inventory leaves an empty list.
        if (boostList == null || boostList.Count < 1)
            return;
        
        int i = 0;
        currentBoostIndex = -1;
        BuffInstance[] buffs = BuffMgr.Instance.Buffs;
        boostItems = new List<BoostItem>();
        CharacterDataWrapper curcharacter = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        foreach (var item in boostList)        	
        {
            GameObject template = GameObject.Instantiate(boostTemplate) as GameObject;
			int layer = boostRoot.layer;
			TransformUtil.SetLayer(template.transform, layer, true);
            // The index is zero-padded, for example i = 7 gives "Boost_007".
            template.name = "Boost_" + i.ToString("000");
            template.transform.parent = boostRoot.transform;
            template.transform.localScale = Vector3.one;
            template.transform.localPosition = Vector3.zero;

            bool used = false;
            // The entry counts as used if any buff has a buffName equal to any of the item's
            // buffNames. With no current character, buffs on every target are considered.
            foreach (var series in item.Prototype.buffNames)
            {
                foreach (BuffInstance buff in buffs)
                {

                    if (curcharacter != null && curcharacter.runtime != buff.Target)
                        continue;

                    if (buff.Prototype.buffName == series)
                    {
                        used = true;
                    }
                }
            }
            if (!used)
            {
                unUsedBoostCount++;
            }
            // i is the entry's index in boostList, boostItems and BoostItem.m_index alike.
            template.GetComponent<BoostItem>().Init(item,i,used);
            boostItems.Add(template.GetComponent<BoostItem>());
            i++;
        }
        group.sections = boostRoot.GetComponentsInChildren<UINavigableSection>();
		// Every copy was placed at the origin, so the grid lays them out afterwards.
		boostRoot.GetComponent<UIGrid>().Reposition();
    }
	
	public void setFocusSlider(int index){
		int count = boostList.Count;
		// Five or fewer entries need no scrolling, so the bar is hidden and centred.
		if (count <= 5) {
			currentBoostIndex = index;
			scroll.scrollValue = 0.5f;
			scroll.gameObject.SetActive(false);
			return;
		}
		// height is the scrollable overflow. For example, with 8 entries it is 195*8 + 20 + 25 -
		// 982 = 623, which makes cellPercent 195/623 ≈ 0.313.
		int height = cellLength * count + startOffset + endOffset - panelSize;
		float cellPercent = (float)cellLength / (float)height;
		float val;
		// The first three indices pin to the top and the last two to the bottom. In between the
		// value grows by one cell per index: with 8 entries, index 4 gives 20/623 + 2*0.313 ≈
		// 0.658.
		if (index < 3) {
			val = (float)startOffset / (float)height;
		} else if (index > count - 3) {
			val = 1.0f - (float)endOffset / (float)height;
		} else {
			val = (float)startOffset / (float)height + (index - 2) * cellPercent;
		}
		// Tweens only when the target is more than half a cell away, or when nothing was focused
		// before.
		if (Mathf.Abs (scroll.scrollValue - val) > cellPercent / 2 || currentBoostIndex < 0) {
			iTween.ValueTo (gameObject, iTween.Hash ("from", scroll.scrollValue, "to", val, "time", 0.2f, "easetype", iTween.EaseType.easeInOutQuad, "onupdate", "UpdateScrollBar"));
		}
		currentBoostIndex = index;
	}

    public void UseCurrentBoost()
    {
        // Ignored while the opponent view is shown.
        if (BoostBeforeFightAnimMgr.Instance.AnimState == BoostBeforeFightAnimMgr.BoostAnimState.OpponentView)
            return;
        boostItems[currentBoostIndex].OnUse();
    }

    /// <summary>
    /// Called by name through the onupdate of the iTween ValueTo in setFocusSlider.
    /// </summary>
    private void UpdateScrollBar(float val) {
    	scroll.scrollValue = val;
    }
}
