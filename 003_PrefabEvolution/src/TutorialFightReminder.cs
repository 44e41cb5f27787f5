using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the player's progress from before a commit-fight response replaces the player data, so
/// the response handler can tell which tutorial step the fight has just reached.
/// </summary>
public class TutorialFightReminder
{
	static TutorialFightReminder s_instance;

	List<int> m_bossFightProgress = new List<int>();

	public static TutorialFightReminder Instance
	{
		get
		{
			if(s_instance == null)
			{
				s_instance = new TutorialFightReminder();
			}
			return s_instance;
		}
	}

	public void Record()
	{
		m_bossFightProgress.Clear();
		m_bossFightProgress.AddRange(PlayerDataMgr.Instance.bossFightProgress);
	}

	/// <summary>
	/// The boss fights won in the class division at the last Record; 0 when unknown.
	/// </summary>
	public int GetBossFightProgress(int classDivision)
	{
		if(classDivision < 0 || classDivision >= m_bossFightProgress.Count)
		{
			return 0;
		}
		return m_bossFightProgress[classDivision];
	}
}
