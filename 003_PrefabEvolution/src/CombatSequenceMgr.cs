/*
 * Builds an attacker's AttackSet from a CSV table of per-level attack sequences.
 * LoadSequenceCfgFile must run first to fill m_sequenceEntry. CreateAttackSet then picks a
 * sequence by the attacker's level, turns each step into a SequenceCfg and each SequenceCfg into
 * an AttackMove. A forced sequence set through SetForcedSequence replaces the table's steps, and a
 * tutorial or an empty sequence column falls back to two normal attacks, E then W.
 */
using System;
using System.Collections.Generic;

using FileHelpers;
using UnityEngine;

/// <summary>
/// One CSV row: the header line is skipped and empty lines are ignored. The sequences column holds
/// alternatives split by ';', steps split by '#', and each step is "direction$value"; for example,
/// "E$x#Straight$y;W$z" gives two alternatives, of two steps and one step.
/// </summary>
[IgnoreEmptyLinesAttribute,DelimitedRecord(","),IgnoreFirst]
public class SequenceEntry
{
	public int		level;
	public string 	sequences;
}

public class CombatSequenceMgr  
{
	[Serializable]
	public class AttackSequenceStep
	{
		public AttackDirection direction;
		public AttackCategory category;
	}

	[Serializable]
	public class SequenceCfg
	{
		public AbilityPrototype sequence;
		public string animationOption;
	}

	/// <summary>
	/// Null means no override; SetForcedSequence stores null for an empty array too.
	/// </summary>
	private static AttackSequenceStep[] s_forcedSequence = null;
	public static CharacterDataWrapper attackerData = null;
	private static SequenceEntry[] m_sequenceEntry;

	public static void LoadSequenceCfgFile(string filePath)
	{
		//read file
		TextAsset textAsset = ResourceMgr.Load("abilities", filePath, typeof(TextAsset)) as TextAsset;
		if (textAsset == null)
		{
		    return;
		}
		FileHelperEngine engine = new FileHelperEngine(typeof(SequenceEntry));
		// Replaces the whole table; if the asset is missing, any previously loaded table stays.
		m_sequenceEntry = engine.ReadString(textAsset.text) as SequenceEntry[];
	}

	public static void SetForcedSequence(AttackSequenceStep[] forcedSequence)
	{
		if (forcedSequence == null || forcedSequence.Length == 0)
		{
		    s_forcedSequence = null;
		}
		else
		{
		    s_forcedSequence = forcedSequence;
		}
	}
	
	public static AttackSet CreateAttackSet(AbilityConfiguration abilityCfg, FightRuntimeInfo attacker)
	{
		List<AttackMove> moves = new List<AttackMove>();
		DoSequenceAttack(moves, abilityCfg, attacker);
		return new AttackSet {moves = moves.ToArray()};
	}
	
	/// <summary>
	/// Moves are appended to the caller's list. CreateAttackSet builds its result from that list
	/// and does not use the return value.
	/// </summary>
	private static List<AttackMove> DoSequenceAttack(List<AttackMove> moves, AbilityConfiguration abilityCfg, FightRuntimeInfo attacker)
	{
		SequenceCfg[] sequence = GetAttackSequence(abilityCfg, attacker);
		for( int i = 0; i < sequence.Length; i++ )
		{
		    AttackMove move = CreateAttackMove( sequence[i] );
		    if( move == null )
		    {
		        return null;
		    }
		    moves.Add( move );
		}
		return moves;
	}

	private static AttackMove CreateAttackMove(SequenceCfg config)
	{
	    // config.sequence must be non-null, since its attackDirection is read directly.
	    return new AttackMove{ direction = config.sequence.attackDirection, ability = config.sequence , animationOption = config.animationOption};
	}
	
	private static SequenceCfg[] GetAttackSequence(AbilityConfiguration abilityCfg, FightRuntimeInfo attacker)
	{
		SequenceCfg[] sequenceDatas = null;
		// Rows are indexed by level minus one, so level 1 reads the first data row and the table
		// needs a row for every level used.
		if (m_sequenceEntry[attacker.level - 1].sequences == null || TutorialConller.Instance.tutorialing)
		{
			sequenceDatas = new SequenceCfg[2];
			InitSequence(abilityCfg, sequenceDatas);
			return sequenceDatas;
	    }

		string[] sequences = m_sequenceEntry[attacker.level - 1].sequences.Split(';');
		// Random.Range with int arguments excludes the maximum, so with three alternatives the
		// index is 0, 1 or 2.
		string[] sequneceSteps = sequences[UnityEngine.Random.Range(0, sequences.Length)].Split('#');

		sequenceDatas = new SequenceCfg[sequneceSteps.Length];
		// A forced sequence discards the parsed steps; its entries carry no animation option.
		if (s_forcedSequence == null)
		{
		    SequenceModify(abilityCfg, sequenceDatas, sequneceSteps);
		}
		else
		{
		    sequenceDatas = new SequenceCfg[s_forcedSequence.Length];
		    for (int i = 0; i < s_forcedSequence.Length; i++)
		    {
		        sequenceDatas[i] = new SequenceCfg();
		        sequenceDatas[i].sequence = abilityCfg.GetAbility(s_forcedSequence[i].direction, s_forcedSequence[i].category);
		    }
		}
		return sequenceDatas;
	}

	private static SequenceCfg[] InitSequence(AbilityConfiguration abilityCfg, SequenceCfg[] configs)
	{
		configs[0] = new SequenceCfg();
		configs[1] = new SequenceCfg();
		configs[0].sequence = abilityCfg.GetAbility(AttackDirection.E, AttackCategory.Normal);
		configs[1].sequence = abilityCfg.GetAbility(AttackDirection.W, AttackCategory.Normal);
		return configs;
	}

	/// <summary>
	/// For a non-Straight step, the ability is the Normal one for that direction and the second
	/// part becomes the animation option; for Straight, the second part is an ability name. Every
	/// step therefore needs a '$' part.
	/// </summary>
	private static SequenceCfg[] SequenceModify(AbilityConfiguration abilityCfg, SequenceCfg[] configs, string[] steps)
	{
		for (int i = 0; i < steps.Length; i++)
		{
			string[] tempSteps = steps[i].Split('$');
			AttackDirection tempDirection = StringToEnum.StringToAttackDirection(tempSteps[0]);
			configs[i] = new SequenceCfg();
			if (tempDirection != AttackDirection.Straight)
			{
				configs[i].sequence = abilityCfg.GetAbility(tempDirection, AttackCategory.Normal);
				configs[i].animationOption = tempSteps[1];
			}
			else
			{
				configs[i].sequence = abilityCfg.GetAbility(tempSteps[1]);
			}
		}
		return configs;
	}
}
