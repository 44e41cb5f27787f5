/*
 * Shows one research cost as icon, name, and owned-over-required count. The entry is hidden when
 * the required count is zero or less or when the item id is unknown.
 */
using UnityEngine;
using System.Collections;

// UIResearch 영역에서 Cost를 표시하는 Component.
public class UIItemCost : MonoBehaviour {
    public UISprite m_uiIcon;
    public UILabel m_uiName;
    public UILabel m_uiCount;

    public void Set(int tid, int count)
    {
        if (count > 0){
            InventoryItem inventoryItem = PlayerDataMgr.Instance.Inventory.Find(tid);
            // An item missing from the inventory counts as owned 0, so the count still shows; for
            // example, 0 of 5.
            int stack = inventoryItem != null ? inventoryItem.Stack : 0;

            ItemPrototype item = ItemMgr.Instance.Get(tid);
            if (item != null)
            {
                m_uiIcon.spriteName = item.icon;

                m_uiName.text = ResearchUtil.ProcessName(item.LocalizedNameWithColor);

                m_uiCount.text = ResearchUtil.FormatText1(stack, count);

                this.gameObject.SetActive(true);
            }
            else
            {
                this.gameObject.SetActive(false);
            }
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
