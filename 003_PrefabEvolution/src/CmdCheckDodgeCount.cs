/*
 * Compares the player's runtime dodge count with requiredCount using comparatorType and calls
 * SucceedOver if the check passes, FailOver otherwise.
 */
using UnityEngine;

public class CmdCheckDodgeCount : CmdCondition
{
	public int requiredCount;
	public ComparatorType comparatorType;
	
	public override void Init ()
	{
	}
	
	public override void Run ()
	{		
		FightRuntimeInfo info = FightMgr.Instance.Player.runtime;
		
		bool hasMorePerfectBlock = PropertyCondition.Check(info.dodgeCount, requiredCount, comparatorType);
		
		if(hasMorePerfectBlock)
		{	
			SucceedOver();
		}
		else
		{
			FailOver();
		}
	}
}
