/*
 * Shows one boost entry of the boost list and spends it. Init fills the icon, name, description
 * and stack count from an inventory item and shows either a use button or a used label. OnUse asks
 * the inventory to consume one unit, then switches to the used label and lowers BoostList's unused
 * count. OnFocus and OnClick swap the background sprites and tell BoostList which entry is
 * focused, so the scroll bar and the navigation index follow.
 */
using UnityEngine;
using System.Collections;

public class BoostItem : MonoBehaviour {
	public UISprite icon;
	public UILabel name;
	public UILabel desc;
	public UILabel stack;
	public GameObject useBtn;
	public GameObject useLabel;
	public GameObject background;
	public GameObject focusBackground;
	
    private InventoryItem boostItem;
	/// <summary>
	/// Position of this entry in BoostList's lists and navigation sections. It is used as the
	/// section index and as the scroll target.
	/// </summary>
	private int m_index;
    public void Init(InventoryItem item,int index,bool used=false)
    {
        item.Prototype.SetIcon(icon);
        // Spaces become line breaks, so a multi-word name wraps one word per line.
        name.text = item.Prototype.LocalizedName.Replace(" ", "\n");
        desc.text = item.Prototype.LocalizedDesc;
        stack.text = item.Stack + string.Empty;
		// An entry that is already used starts with its label shown and its button hidden. The
		// activeSelf check in OnUse then rejects it.
		if (used) {
						useBtn.SetActive (false);
						useLabel.SetActive (true);
				}
        boostItem = item;
		m_index = index;
		// Only the first entry keeps button focus, which matches BoostList setting the section
		// index to 0.
		if (index != 0) {
						useBtn.GetComponent<TUIKey> ().OnFocus (false);
				}
	}

    public void OnUse() {
	        if(boostItem==null)return;

        // The button is hidden after a successful use, so a second use of the same entry returns
        // here.
        if (!useBtn.activeSelf)
	        return;
        int itemId = boostItem.Prototype.tid;
        string reason = null;
        var ok = PlayerDataMgr.Instance.Inventory.Use(itemId, ref reason, 1);
        if (!ok)
        {
            if (string.IsNullOrEmpty(reason))
                reason = Localization.Localize("Item_Use_Unable");
            MessageBox.Show(reason);
            return;
        }
        // Displays one less than the stored stack, for example 3 becomes "2". When the stored
        // stack is 1 the count label is hidden instead.
        if((boostItem.Stack-1) > 0) {
        	stack.text =  (boostItem.Stack-1) + string.Empty;
			} else {
			stack.gameObject.SetActive(false);
	        }
		SoundMgr.PlayUnlockSound();
		useBtn.SetActive (false);
		useLabel.SetActive (true);
		// Keeps BoostList.HasUnusedBoost in step without rebuilding the list.
		BoostList.Instance.unUsedBoostCount--;
        
    }
	
	void OnFocus(bool val){
	    if (val) {
			background.SetActive (false);
			focusBackground.SetActive (true);
		} else {
			background.SetActive (true);
			focusBackground.SetActive (false);
		}
		BoostList.Instance.setFocusSlider (m_index);
        useBtn.GetComponent<TUIKey>().OnFocus(val);
	}

    /// <summary>
    /// Unfocuses the group's current section, moves the index to this entry and focuses it, so
    /// pointer clicks and controller navigation agree.
    /// </summary>
    void OnClick()
    {
 	 	UINavigableSectionGroup group = BoostList.Instance.group;
        group.currentSection.gameObject.GetComponent<UINavigableElement>().SetFocus(false, false);
        group.currentSectionIndex = m_index;
        
        OnFocus(true);
    }
}
