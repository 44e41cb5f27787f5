/*
 * Asks FightMgr to revive, then calls Over right away.
 */
using UnityEngine;

public class CmdRevive : Cmd
{
	public CmdRevive()
	{
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		FightMgr.Instance.Revive();
		
		Over();
	}
}
