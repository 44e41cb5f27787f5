/*
 * Compares the opponent's current stun with a fraction of its stun threshold using comparator.
 */
using UnityEngine;

public class CmdCheckOpponentStunValue : CmdCondition
{
	public float stunRatio;
	public ComparatorType comparator;
	
	public override void Init ()
	{
	}
	
	public override void Run()
	{
		FightRuntimeInfo info = FightMgrUtil.GetFightRuntimeInfo(false);
		
		int stun = info.stun;
		// The product is truncated: a threshold of 99 with a ratio of 0.5 gives 49.
		int stunThreshold = (int)(info.properties.stunThreshold * stunRatio);
		if(PropertyCondition.Check(stun, stunThreshold, comparator))
		{
			SucceedOver();
		}
		else
		{
			FailOver();
		}
	}
}
