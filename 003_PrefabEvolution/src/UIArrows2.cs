/*
 * Arrow helper driven by an item set rather than scroll values. An arrow click is forwarded as a
 * button press to ControllerMgr, using one of two codes chosen by m_type. Selecting an item tweens
 * the scroll bar toward it and refreshes the arrows.
 */
using UnityEngine;

public class UIArrows2 : MonoBehaviour {
	public enum Type
	{
		Horizontal,
		Vertical
	}
	
	public TUIItemSet m_itemSet;
	
	public GameObject m_arrowPrev;
	public GameObject m_arrowNext;
	
	public Type m_type;

	public UIScrollBar m_scrollBar;

	public bool m_isLoopScroll = true;
	public int m_viewCapacity = 3;
	public int m_sideCount = 2;
	public float m_scrollTime = 0.2f;
	public iTween.EaseType m_easeType = iTween.EaseType.easeOutQuad;

	void Start()
	{
	}
	
	void OnDestroy()
	{
	}
	
	void OnEnable()
	{
		Refresh();
	}

	void ClickArrowPrev()
	{
		int button = m_type == Type.Horizontal? 
			6 :
			5;

		ControllerMgr.SetButtonDown(button);
	}
	
	void ClickArrowNext()
	{
		int button = m_type == Type.Horizontal? 
			7 :
			4;

		ControllerMgr.SetButtonDown(button);
	}
	
	private void Refresh()
	{
		int itemCount = m_itemSet.Count;
		
		if (itemCount <= m_viewCapacity)
		{
			m_arrowPrev.SetActive(false);
			m_arrowNext.SetActive(false);
		}
		else
		{
			if (m_isLoopScroll)
			{
				m_arrowPrev.SetActive(true);
				m_arrowNext.SetActive(true);
			}
			else
			{
				// Without looping, each arrow hides when the set sits at that end.
				bool isAtFirstItem = m_itemSet.IsAtFirstItem();
				bool isAtLastItem = m_itemSet.IsAtLastItem();
				m_arrowPrev.SetActive(!isAtFirstItem);
				m_arrowNext.SetActive(!isAtLastItem);
			}
		}
	}

	/// <summary>
	/// Tweens the scroll bar from its current value to a target, and iTween feeds each value to
	/// OnUpdateCallback by name. Items in the last sideCount go to 1 and the first sideCount go to
	/// 0. Others go to (index - 1) / (count - sideCount). For example, with count 6 and sideCount
	/// 2, index 2 gives 0.25 and index 3 gives 0.5. The middle branch only runs when count -
	/// sideCount exceeds index, so the divisor is positive for a non-negative sideCount.
	/// </summary>
	void Center(int index, int count, int sideCount)
	{
		if (m_scrollBar == null) return;

		string onUpdate = "OnUpdateCallback";
		string onComplete = "OnFinishCallback";
		if (index >= count - sideCount)
		{
			iTween.ValueTo(gameObject, iTween.Hash("from", m_scrollBar.scrollValue, "to", 1.0f, "time", m_scrollTime, "easetype", m_easeType,  "onupdate", onUpdate, "oncomplete", onComplete));
		}
		else if (index < sideCount)
		{
			iTween.ValueTo(gameObject, iTween.Hash("from", m_scrollBar.scrollValue, "to", 0.0f, "time", m_scrollTime, "easetype", m_easeType,  "onupdate", onUpdate, "oncomplete", onComplete));
		}
		else
		{
			iTween.ValueTo(gameObject, iTween.Hash("from", m_scrollBar.scrollValue, "to", (1.0f / (count - sideCount)) * (index - 1), "time", m_scrollTime, "easetype", m_easeType,  "onupdate", onUpdate, "oncomplete", onComplete));
		}
	}
	
	void OnUpdateCallback(float val)
	{
		if (m_scrollBar == null) return;

		m_scrollBar.scrollValue = val;
	}
	
	void OnFinishCallback()
	{
	}

	void HandleOnItemSelected(TUIItem prevItem, TUIItem curItem)
	{
		// A null current item centers on index 0.
		int index = curItem != null? curItem.Index : 0;
		int count = m_itemSet.Count;
		Center(index, count, m_sideCount);
		Refresh();
	}
}
