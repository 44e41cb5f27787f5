/*
 * Shows or hides previous and next arrows for a scrolled list. Refresh runs on enable and whenever
 * the watched scroll bar changes. The arrow click handlers only raise events for others to handle.
 */
using System;
using UnityEngine;

using static UIObjects;

public class UIArrows : MonoBehaviour
{
	public enum Type
	{
		Horizontal,
		Vertical
	}

	public TUICenterOnChild m_mover;
	
	public UIScrollBar m_scrollBar;
	
	public GameObject m_arrowPrev;
	public GameObject m_arrowNext;

	public Type m_type;
	public float m_tolerance = 0.035f;
	public bool m_isLoopScroll = true;

	public event System.Action OnPrevArrowClicked;
	public event System.Action OnNextArrowClicked;

	void Start()
	{
		if (!CheckValid()) return;

		m_scrollBar.onChange += OnScrollBarChange;
	}
	
	void OnDestroy()
	{
		if (m_scrollBar == null) return;

		m_scrollBar.onChange -= OnScrollBarChange;
	}

	void OnEnable()
	{
		Refresh();
	}

	void Update()
	{

	}

	private bool CheckValid()
	{
		// A disabled component counts as invalid, so Refresh does nothing while disabled.
		if (m_scrollBar == null
			|| m_arrowPrev == null
			|| m_arrowNext == null
			|| m_mover == null
			|| !enabled)
		{
			return false;
		}
		return true;
	}

	void OnScrollBarChange(UIScrollBar sb)
	{
		if (sb == null) return;

		if (m_scrollBar != sb) return;

		Refresh();
	}	

	public void Refresh()
	{
		if (!CheckValid()) return;

		Transform mover = m_mover.itemsRoot;
		int viewCapacity = m_mover.viewCapacity;
		
		int itemCount = mover.childCount;
		// When all items fit in the view, neither arrow is needed.
		if (itemCount <= viewCapacity)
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
				UIScrollBar sb = m_scrollBar;
				
				// With the default tolerance of 0.035, a scroll value of 0.98 shows the previous
				// arrow and hides the next one, because 1 - 0.98 = 0.02.
				if (sb.scrollValue > m_tolerance)
				{
					m_arrowPrev.SetActive(true);
				}
				else
				{
					m_arrowPrev.SetActive(false);
				}

				if (1.0f - sb.scrollValue > m_tolerance)
				{
					m_arrowNext.SetActive(true);
				}
				else
				{
					m_arrowNext.SetActive(false);
				}
			}
		}
	}
	
	void ClickArrowPrev()
	{
		if (OnPrevArrowClicked != null)
		{
			OnPrevArrowClicked();
		}
	}
	
	void ClickArrowNext()
	{
		if (OnNextArrowClicked != null)
		{
			OnNextArrowClicked();
		}
	}
}
