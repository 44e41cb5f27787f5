/*
 * Holds pending Timers and, on each frame, fires and removes every one that has timed out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TimerMgr : MonoBehaviour 
{
	List<Timer> m_timers = new List<Timer>();
	
	// Update is called once per frame
	void Update () 
	{
		
		// Loops over a copy so that callbacks may add or remove timers. The Contains check skips
		// timers removed earlier in the same frame, and newly added timers wait until the next
		// frame.
		List<Timer> timers = new List<Timer>(m_timers);
		for (int i=timers.Count-1; i>=0; i--)
		{
			Timer timer = timers[i];
			if (!m_timers.Contains(timer))
				continue;
			if (timer.IsTimeOut())
			{
				timer.DoCallBack();
				Remove(timer);
			}
		}
	}
	
	public void Add(Timer timer)
	{
		m_timers.Add(timer);
	}
	
	public void Add(float delay, Timer.Callback callback)
	{
		Timer timer = new Timer(delay, callback);
		m_timers.Add(timer);
	}
	
	public void Add(float delay, Timer.CallbackWithArgs callback, Hashtable args)
	{
		Timer timer = new Timer(delay, callback, args);
		m_timers.Add(timer);
	}
	
	public void Remove(Timer timer)
	{
		m_timers.Remove(timer);
	}
	
	public void Clear()
	{
		m_timers.Clear();
	}
	
	public int Count
	{
		get{ return m_timers.Count; }
	}
}
