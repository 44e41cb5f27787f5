/*
 * Shows how many more of an item are still needed, as the required count minus the stack the
 * player owns, in red. The entry hides itself when the count is zero or less, when the item is
 * unknown, or when the player already owns enough.
 */
using UnityEngine;
using System.Collections;

public class PopItem : MonoBehaviour {
    public UISprite m_uiIcon;
    public UILabel m_uiName;
    public UILabel m_uiCount;

    public void Set(int tid, int count)
    {
        if (count > 0){
            ItemPrototype item = ItemMgr.Instance.Get(tid);
            if (item == null)
            {
                this.gameObject.SetActive(false);
                CLog.LogError("Can't find item in item_cfg.csv. item:" + tid);
                return;
            }

            InventoryItem inventoryItem = PlayerDataMgr.Instance.Inventory.Find(tid);            
            int stack = inventoryItem != null ? inventoryItem.Stack : 0;

            // Example: count 5 with a stack of 2 shows "3"; a stack of 5 or more hides the entry.
            // An item not in the inventory counts as a stack of 0.
            if ((count - stack)>0)
            {
                m_uiIcon.spriteName = item.icon;
                m_uiName.text = item.LocalizedNameWithColor;

                int restCount = count - stack;
                m_uiCount.text = ResearchUtil.FormatText(""+ restCount, Color.red);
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
}
