/*
 * Collapses bursts of menu transitions into one. Each AddEvent restarts a countdown of m_dtTime
 * seconds, and Update counts it down. When it expires, a single transit runs from the first
 * event's previous item to the last event's current item. For example, A to B then B to C within
 * 0.5 s yields one transit from A to C. Showing or hiding the navigation bar drops pending events.
 */
using UnityEngine;
using System.Collections.Generic;

using static UIObjects;

public class TransitionEventMgr : MonoBehaviour
{
	public float m_dtTime = 0.5f;

	private float m_time;
	private List<TransitionEvent> m_events = new List<TransitionEvent>();
	
	private static TransitionEventMgr m_instance;

	public TransitionEventMgr() { }

	public static TransitionEventMgr Instance
	{
		get
		{
			return m_instance;
		}
	}

	void Awake()
	{
		// The last instance to wake becomes the one returned by Instance.
		m_instance = this;
	}

	// Use this for initialization
	void Start()
	{
		TUIScreenMgr.OnShowNavigationBar += OnShowNavigationBar;
		TUIScreenMgr.OnHideNavigationBar += OnHideNavigationBar;
	}

	void OnDestroy()
	{
		TUIScreenMgr.OnShowNavigationBar -= OnShowNavigationBar;
		TUIScreenMgr.OnHideNavigationBar -= OnHideNavigationBar;
	}

	// Update is called once per frame
	void Update()
	{
		ProcessEvents();
	}

	private void ProcessEvents()
	{
		if (m_time <= 0.0f) return;

		m_time -= Time.deltaTime;
		if (m_time > 0.0f) return;

		int count = CountOfEvent;
		if (count == 0)
		{
			Clear();
			return;
		}
		
		TransitionEvent te0 = m_events[0];
		TransitionEvent te1 = m_events[count - 1];
		TUIItem prevItem = te0.PrevItem;
		TUIItem curItem = te1.CurItem;

		// The queue is cleared before transiting, so events added during the transit start a fresh
		// countdown.
		Clear();

		UIScreen navScreen = TUIScreenMgr.Instance.CurrentNavigationBarScreen;
		NavigationBar navigationBar = TUIScreenMgr.Instance.GetNavigationBarComponent(navScreen);
		if (navigationBar != null)
		{
			navigationBar.m_uiMenuMgr.Transit(prevItem, curItem);
		}
	}

	public void AddEvent(TransitionEvent te)
	{
		if (CountOfEvent == 0)
		{
			m_time = 0.0f;
		}
		m_events.Add(te);
		m_time = m_dtTime;
	}

	public void Clear()
	{
		m_events.Clear();
		m_time = 0.0f;
	}

	public int CountOfEvent
	{
		get
		{
			return m_events.Count;
		}
	}

	private void OnShowNavigationBar()
	{
		Clear();
	}

	private void OnHideNavigationBar()
	{
		Clear();
	}
}
