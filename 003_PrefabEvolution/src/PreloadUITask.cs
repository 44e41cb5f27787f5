/*
 * Wraps one UI screen as a task whose DoPreload asks ScreenFactory to load it; Progress always
 * reports 1.
 */
using System;
using UnityEngine;

public class PreloadUITask : ITask
{
	private UIObjects.UIScreen m_screen;

	public PreloadUITask(UIObjects.UIScreen screen)
	{
		m_screen = screen;
	}

	public string Description
	{
		get { return "Preloading UI " + m_screen; }
	}

	public float Progress
	{
		get { return 1f; }
	}

	public void DoPreload()
	{
		ScreenFactory.Instance.LoadElement(m_screen, true);
	}
}
