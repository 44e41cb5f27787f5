/*
 * Reveals unlocked items one at a time in a clipped, scrolling panel. AppearUnlockedElement resets
 * the panel position, clip range and scroll bar, queues the children named "item_000", "item_001"
 * and so on, and starts ShowEffect. Each ShowEffect call activates the queue's head, relays out
 * the grid, starts show-up effects on its widgets with ShowEffect itself passed as the last
 * widget's completion callback, then dequeues it; from the sixth item on it also tweens the scroll
 * bar toward that item. Once the queue is empty the stored finished callback runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnlockedItemAppearEffect : MonoBehaviour {

	public UIScrollBar scrollBar;
	public Transform unlockedItemRoot;
    public Transform panelGameobject;
	public UIPanel panel;
	
	private UIGrid grid;
	private CommonEffectCfg m_commonAppearEffect;
	public List<GameObject> unlockedItem = new List<GameObject>();
	
	public LevelUpScreenUnlockedMove unlockedMove;

	/// <summary>
	/// The Prefab name prefix of unlocked item
	/// </summary>
	private string  PREFIX_UNLOCKED_ITEM_NAME = "item_";
	
	private int m_removeCount = 0;
	bool SetScrolBar = false;
	System.Action callBack;
	private UIEffectUtil effectUtil;

	void OnEnable()
	{
		effectUtil = gameObject.GetComponent<UIEffectUtil>();
        if(effectUtil == null)
        {
            effectUtil = gameObject.AddComponent<UIEffectUtil>();
        }
	}

	void Update()
	{
		if(SetScrolBar)
		{
			
		}
	}
	
	public void AppearUnlockedElement(CommonEffectCfg unlockedItemAppearEffect, System.Action finishedCallBack)
	{
		m_commonAppearEffect = unlockedItemAppearEffect;
		callBack = finishedCallBack;

        // reset panel position to (0, 180, 0)
        panelGameobject.localPosition = new Vector3(0f, 180f, 0f);

        // reset panel clipRange.x to 80
        Vector4 cr = panel.clipRange;
        cr.x = 80;
        panel.clipRange = cr;

        // reset scrollbar scrollValue to 0f
        scrollBar.scrollValue = 0f;

		m_removeCount = 0;
		GetAllElementGameobject();
		ShowEffect(null);
		
	}
	
	/// <summary>
	/// Get all Elements been unlocked
	/// </summary>
	private void GetAllElementGameobject()
	{
		unlockedItem.Clear();
		int num = unlockedItemRoot.childCount;
		for(int j=0;j<num;j++)
		{
			// Names are probed only for 0 to childCount-1; a missing name is skipped, and children
			// named otherwise are never queued.
			Transform childEffect = unlockedItemRoot.FindChild(PREFIX_UNLOCKED_ITEM_NAME + j.ToString("000"));
			if( childEffect != null)
			{
    			unlockedItem.Add( childEffect.gameObject);
			}
			
		}
	}
	
	
	/// <summary>
	/// Call back for unlocked item to show up.
	/// </summary>
	void ShowEffect( UITweener tween)
	{
		if(unlockedItem.Count == 0)
		{
			OnAppearFinished();
			return;
		}
		
		GameObject go = unlockedItem[0];
		NGUITools.SetActive(go, true);

        // A float argument selects the float overload, which reapplies the current scroll value
        // and zeroes clipRange.y.
        UpdateScrollBar(scrollBar.scrollValue);

		// m_removeCount counts items already shown, so this holds from the sixth item on.
		if(m_removeCount > 4)
		{
			// Substring(5) drops the five-character "item_" prefix, so "item_007" parses to 7.
			int index = int.Parse(go.name.Substring(5));
            TweenMove(index, m_commonAppearEffect.time / 1.0f);
		}
		
		Position();
		UIWidget[] uis = go.GetComponentsInChildren<UIWidget>();
		if(uis != null)
		{
			for(int i = 0; i < uis.Length; i++)
			{
                if(i == uis.Length - 1)
                {
                    effectUtil.DoShowUp(uis[i].gameObject, m_commonAppearEffect,
                        ShowEffect, LevelUpScreenMgr.ShouldPlaySound);
                }
                else
                {
                    effectUtil.DoShowUp(uis[i].gameObject, m_commonAppearEffect, 
                        null, LevelUpScreenMgr.ShouldPlaySound);
                }

			}
		}

		unlockedItem.RemoveAt(0);
		m_removeCount ++;

	}

    public void TweenMove(int index, float moveTime)
    {
        // The int overload only computes the target rate; iTween then calls UpdateScrollBar by
        // name with each interpolated value from the current scroll value to that target.
        float tarScrollValue =  UpdateScrollBar(index);

        iTween.ValueTo(
            gameObject, 
            iTween.Hash("from", scrollBar.scrollValue, 
            "to", tarScrollValue, 
            "time", moveTime, 
            "ignoretimescale", false , 
            "easetype", iTween.EaseType.linear, 
            "onupdate", "UpdateScrollBar"));
    }

    void UpdateScrollBar(float rate)
    {
        scrollBar.scrollValue = rate;

        Vector4 cr = panel.clipRange;
        cr.y = 0;
        panel.clipRange = cr;
    }

	/// <summary>
	/// Updates the scroll bar.
	/// position the mid element when too many elements.
	/// </summary>
	public float UpdateScrollBar(int index)
	{
		if(scrollBar == null)
		{
			return 0;
		}

		float scrollRate = 0;
		float	barSize = scrollBar.barSize;
		int num = unlockedItemRoot.childCount;
		// barSize at most 0.9 keeps (1 - barSize) at 0.1 or more, and num > 0, so the divisor is
		// never zero.
		if( barSize <= 0.9f && num > 0)
		{
			// Example: barSize 0.5, 10 children, index 7 gives (8 - 5) / 5 = 0.6; the result isn't
			// clamped, so index 2 gives -0.4.
			scrollRate = (index + 1 - barSize*num)/((1- barSize)*num);
		}
		
		return scrollRate;
	}
	
	/// <summary>
	/// Sets the scroll bar.
	/// </summary>
	public void SetScrollBar(float scrollValue)
	{
		scrollBar.scrollValue = scrollValue;
	}
	
	/// <summary>
	/// Called When animation finished.
	/// </summary>
	void OnAppearFinished()
	{
		SetScrolBar = false;
		if(callBack != null)
		{
			callBack.Invoke();
		}
	}
	
	void Position()
	{
		if(grid == null)
		{
			grid = unlockedItemRoot.GetComponent<UIGrid>();
		}
		// The UIGrid is fetched once and cached; it must exist on unlockedItemRoot.
		grid.Reposition();
		// Passes the current child count on to unlockedMove after each relayout.
		unlockedMove.ChildCount = unlockedItemRoot.childCount;
	}
	
		
	
}
