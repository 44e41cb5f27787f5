/*
 * Asks FightMgr to complete the fight, then calls Over.
 */
using UnityEngine;

public class CmdCompleteFight : Cmd
{
	public CmdCompleteFight()
	{
		
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		FightMgr.Instance.CompleteFight();
		
		Over();
	}
}
