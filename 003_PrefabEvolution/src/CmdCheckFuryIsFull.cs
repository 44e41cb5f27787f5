/*
 * Calls SucceedOver when the fury of the player or the opponent, chosen by isPlayer, is full, and
 * FailOver otherwise.
 */
using UnityEngine;

public class CmdCheckFuryIsFull : CmdCondition
{
	public bool isPlayer;
	
	public override void Init ()
	{
		
	}
	
	public override void Run ()
	{
		FightRuntimeInfo info = FightMgrUtil.GetFightRuntimeInfo(isPlayer);
		
		if(info.IsFuryFull)
		{
			SucceedOver();
		}
		else
		{
			FailOver();
		}
	}
}
