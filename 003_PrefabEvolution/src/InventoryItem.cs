/*
 * Holds one inventory stack, an item prototype plus a count, with the checks and bookkeeping
 * around it. CanUse runs the usability rules and fills a localized reason on refusal; Use only
 * repeats those checks and logs. Cost and Update lower the count, locally or from server ItemData,
 * and log a "Fight Use Item" analytics event, and Cost also removes an emptied stack from the
 * player's inventory.
 */
using UnityEngine;
using System;
using System.Collections;
using com.belnera.smash.proto;
using System.Collections.Generic;

public class InventoryItem {
    private ItemPrototype m_prototype;
	private int m_stack;

	public InventoryItem(ItemPrototype prototype, int stack) {
        this.m_prototype = prototype;
        this.m_stack = stack;
	}

	public ItemPrototype Prototype { get { return m_prototype; } }
	public int Stack { get { return m_stack; } }

	/// <summary>
	/// Checks run in order and the first failure wins: usable flag, at least one unit, required
	/// buff present, forbidden buff absent, then tag-specific limits. A named buff whose prototype
	/// BuffMgr cannot find is not checked.
	/// </summary>
	public bool CanUse(FightRuntimeInfo runtime, ref string msg) {
		if (!m_prototype.Usable) {
			msg = Localization.Localize("Item_Use_NotUsable");
			return false;
		}

		if (m_stack < 1) {
			msg = Localization.Localize("Item_Use_NotUsable");
			return false;
		}

        if (!String.IsNullOrEmpty(m_prototype.useRequiredBuff)) {
            var buffPrototype = BuffMgr.Instance.GetPrototype(m_prototype.useRequiredBuff);
            if (buffPrototype != null && BuffMgr.Instance.FindBuff(runtime, buffPrototype) == null) {
                msg = Localization.Localize("Item_Use_RequiredBuffNotFound_" + m_prototype.useRequiredBuff);
                return false;
            }
        }

        if (!String.IsNullOrEmpty(m_prototype.useForbiddenBuff)) {
            var buffPrototype = BuffMgr.Instance.GetPrototype(m_prototype.useForbiddenBuff);
            if (buffPrototype != null) { 
                var buff = BuffMgr.Instance.FindBuff(runtime, buffPrototype);
                if (buff != null) {
                    msg = Localization.Localize("Item_Use_ForbiddenBuffFound_" + m_prototype.useForbiddenBuff);
                    return false;
                }
            }
        }

        switch (m_prototype.tag) {
            case "medpack":
                // Exact comparison: an HP rate of 0.999 still allows a medpack.
                if (PlayerDataMgr.Instance.CurrentCharacterWrapper.HPRate == 1f) {
                    msg = Localization.Localize("Item_Use_HPFull");
                    return false;
                }
                break;
            case "stemgelpack":
                if (PlayerDataMgr.Instance.StemGelRate >= 1f) {
                    msg = Localization.Localize("Item_Use_StemGelFull");
                    return false;
                }
            break;
        }

        return true;
	}

    /// <summary>
    /// Changes no count; the stack is lowered by Cost or by Update from server data.
    /// </summary>
    public bool Use(FightRuntimeInfo runtime, ref string msg) {
        if (!CanUse(runtime, ref msg))
            return false;

        CLog.Log(string.Format("Item {0} used.", this));
        return true;
    }

	public bool CanCost(int costCount) {
		return m_stack >= costCount;
	}

	public bool Cost(int costCount) {
		if (!CanCost(costCount)) {
			return false;
		}
		// Call GameEvent module
        string e = "Fight Use Item";
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("Fight Item Index", m_prototype.tid.ToString());
        parameters.Add("Fight Item Count", costCount.ToString());
        EventLogger.logEvent(e, parameters);
        // End GameEvent module.
        this.m_stack -= costCount;
		// Reaching 0 or below drops the entry from PlayerDataMgr's inventory, so later Find calls
		// for this tid return null.
		if (this.m_stack <= 0) {
			PlayerDataMgr.Instance.Inventory.Remove(this);
		}
		return true;
	}

    public bool Increase(int count) {
        this.m_stack += count;
        return true;
    }

	/// <summary>
	/// Server data is authoritative: the count is overwritten, and a drop from 5 to 3 logs an event
	/// with count 2 while a rise logs nothing.
	/// </summary>
	public void Update(ItemData item) {
		if (item.tid != this.m_prototype.tid) {
			CLog.LogError(string.Format("Item template should never change! Change from {0} to {1}", this.m_prototype.tid, item.tid));
			return;
		}
		if (m_stack > item.stack) {
			// Call GameEvent module
            string e = "Fight Use Item";
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("Fight Item Index", item.tid.ToString());
            parameters.Add("Fight Item Count", (m_stack - item.stack).ToString());
            EventLogger.logEvent(e, parameters);
            // End GameEvent module.
        }
		m_stack = item.stack;
	}

    public override string ToString() {
        return string.Format("InventoryItem[Prototype={0}, Stack={1}]", this.Prototype, this.Stack);
    }
}
