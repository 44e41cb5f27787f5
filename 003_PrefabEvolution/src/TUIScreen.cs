/*
 * Holds the keys and focus and navigation managers of one UI screen; TUIScreenMgr attaches it to
 * each screen's main element. DealKeys offers the current controller press to the listed keys in
 * order until one handles it, and a modal screen then clears every button so nothing below reacts.
 */
using UnityEngine;
using System.Collections.Generic;

public class TUIScreen : MonoBehaviour {
	
	//按键根节点对象
	public List<TUIKey> keys;
	//是模态 屏蔽掉底层按键
	public bool isModal = false;
	public TUIFocusMgr focusMgr;

    public UINavigableScreen naviMgr;

	/// <summary>
	/// Null entries are skipped, and the loop stops at the first key that reports a handled press.
	/// </summary>
	public bool DealKeys()
	{
		bool clicked = false;
		if(keys == null)
		{
			return false;
		}
		foreach(TUIKey key in keys)
		{
			if(key == null)
			{
				continue;
			}
			clicked = key.DealKey();
			if(clicked)
				break;
		}
		if(this.isModal)
		{
			ControllerMgr.ClearButton();
		}
		return clicked;
	}
	void Awake()
	{
	}
	void Start()
	{
	}

    public void SetCurrentFocusedItem(TUIFocusable item)
    {
        if (focusMgr != null)
        {
            focusMgr.SetCurrentFocusedItem(item);
        }
    }

    public TUIFocusable GetCurrentFocusedItem()
    {
        if (focusMgr != null)
        {
            return focusMgr.GetCurrentFocusedItem();
        }
        return null;
    }

    /// <summary>
    /// An assigned manager is kept. Otherwise it takes the first TUIFocusMgr in this object or its
    /// children, inactive ones included, or adds a new one here, so focusMgr is set afterwards.
    /// </summary>
    public void AutoSetFocusMgr()
    {
        if (focusMgr != null)
        {
            return;
        }
        TUIFocusMgr[] mgrs = transform.GetComponentsInChildren<TUIFocusMgr>(true);
        if (mgrs == null || mgrs.Length == 0)
        {
            focusMgr = gameObject.AddComponent<TUIFocusMgr>();
        }
        else
        {
            focusMgr = mgrs[0];
        }
    }

    /// <summary>
    /// Unlike the focus manager, no navigation manager is created when none is found, so naviMgr
    /// can stay null.
    /// </summary>
    public void AutoSetNaviMgr()
    {
        if (naviMgr != null)
        {
            return;
        }
        UINavigableScreen[] mgrs = transform.GetComponentsInChildren<UINavigableScreen>(true);
        if (mgrs == null || mgrs.Length == 0)
        {
            return;
        }
        naviMgr = mgrs[0];
    }
}
