/*
 * A lazily created singleton that parses the levels CSV resource into SkillPointsEntry rows. Only
 * rows that grant skill points are kept, keyed by level, and their levels are listed in ascending
 * order. GetNextSkiilPointEntry then finds the next level above a given one that awards points.
 */
using FileHelpers;
using System;
using System.Collections.Generic;
using UnityEngine;

public class SkillPointsLevel
{
	private int m_aniformMaxLevel;

	private int m_skillPointsMaxLevel;

	private Dictionary<int, SkillPointsEntry> m_skillPointsDic = new Dictionary<int, SkillPointsEntry>();

	private List<int> m_entryList = new List<int>();

	private static SkillPointsLevel m_instance;

	public static SkillPointsLevel Instance
	{
		get
		{
			if (SkillPointsLevel.m_instance == null)
			{
				SkillPointsLevel.m_instance = new SkillPointsLevel();
			}
			return SkillPointsLevel.m_instance;
		}
	}

	public List<int> entryList
	{
		get
		{
			return this.m_entryList;
		}
	}

	private SkillPointsLevel()
	{
		this.Load();
	}

	private void Load()
	{
		this.m_skillPointsDic.Clear();
		TextAsset textAsset = ResourceMgr.Load("chaos", "levels", typeof(TextAsset)) as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		FileHelperEngine fileHelperEngine = new FileHelperEngine(typeof(SkillPointsEntry));
		SkillPointsEntry[] array = fileHelperEngine.ReadString(textAsset.text) as SkillPointsEntry[];
		if (array == null)
		{
			return;
		}
		SkillPointsEntry[] array2 = array;
		for (int i = 0; i < array2.Length; i++)
		{
			SkillPointsEntry skillPointsEntry = array2[i];
			// Tracks the highest level in the table, whether or not that level grants points.
			if (skillPointsEntry.level > this.m_aniformMaxLevel)
			{
				this.m_aniformMaxLevel = skillPointsEntry.level;
			}
			if (skillPointsEntry.skillPoints > 0)
			{
				if (skillPointsEntry.level > this.m_skillPointsMaxLevel)
				{
					this.m_skillPointsMaxLevel = skillPointsEntry.level;
				}
				// For a duplicate level, the first row read is kept and later rows are dropped.
				if (!this.m_skillPointsDic.ContainsKey(skillPointsEntry.level))
				{
					this.m_skillPointsDic.Add(skillPointsEntry.level, skillPointsEntry);
					this.m_entryList.Add(skillPointsEntry.level);
				}
			}
		}
		this.m_entryList.Sort();
	}

	public SkillPointsEntry GetNextSkiilPointEntry(int aniformLevel)
	{
		// At or beyond the highest level that grants points, there is no next entry.
		if (aniformLevel >= this.m_skillPointsMaxLevel)
		{
			return null;
		}
		if (this.m_skillPointsDic.Count == 0)
		{
			this.Load();
		}
		int count = this.m_entryList.Count;
		for (int i = 0; i < count; i++)
		{
			// Returns the first sorted level strictly above the given one; for example, with
			// entries 5, 10 and 15, level 10 gives the row for 15.
			if (aniformLevel < this.m_entryList[i])
			{
				return this.m_skillPointsDic[this.m_entryList[i]];
			}
		}
		return null;
	}
}
