/*
 * Compares the player's runtime block count with requiredCount using comparatorType and calls
 * SucceedOver if the check passes, FailOver otherwise.
 */
using UnityEngine;

public class CmdCheckBlockCount : CmdCondition
{
	public int requiredCount;
	public ComparatorType comparatorType;
	
	public override void Init ()
	{
		
	}
	
	public override void Run ()
	{		
		FightRuntimeInfo info = FightMgr.Instance.Player.runtime;
		
		bool hasMorePerfectBlock = PropertyCondition.Check(info.blockCount, requiredCount, comparatorType);
		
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
