/*
 * Calls SucceedOver if FightMgr reports the opponent stunned, and FailOver otherwise.
 */
using UnityEngine;

public class CmdCheckOpponentIsStun : CmdCondition
{
	public override void Init()
	{
	}
	
	public override void Run()
	{
		if(FightMgr.Instance.IsOpponentStun())
		{
			SucceedOver();
		}
		else
		{
			FailOver();
		}
	}
}
