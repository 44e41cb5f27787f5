/*
 * Counts the active skills of skillType in the player's or the opponent's skill tree, as chosen by
 * isPlayer, and compares that number with count using comparator. It calls SucceedOver if the
 * check passes and FailOver otherwise.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class CmdCheckActiveSkillCount : CmdCondition
{
	public bool isPlayer;
	public ResearchType skillType;
	public int count;
	public ComparatorType comparator;
	
	public override void Init ()
	{
	}
	
	public override void Run ()
	{
		
		CharacterDataWrapper wrapper = isPlayer ? PlayerDataMgr.Instance.CurrentCharacterWrapper : FightMgr.Instance.OpponentDataWrapper;
		SkillTree skillTree = wrapper.skillTree;
		
		int realValue = skillTree.GetActiveSkillCount(skillType);
		int value = count;
		bool passed = PropertyCondition.Check(realValue, value, comparator);
		if(passed)
		{	
			SucceedOver();
		}
		else
		{
			FailOver();
		}
	}
}
