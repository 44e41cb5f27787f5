/*
 * Removes the tutorial buff lists held by TutorialConller from the runtime info of the player and
 * of the opponent through BuffMgr, passing 1 to each DelBuffs call, then calls Over.
 */
using UnityEngine;

public class CmdRemoveTutorialBuffs : Cmd
{
	public CmdRemoveTutorialBuffs()
	{
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		TutorialConller controller = TutorialConller.Instance;
		FightRuntimeInfo playerRuntimeInfo = FightMgr.Instance.Player.runtime;
		FightRuntimeInfo OpponentRuntimeInfo = FightMgr.Instance.Opponent.runtime;
		
		BuffMgr.Instance.DelBuffs(playerRuntimeInfo, controller.tutorialPlayerBuffs, 1);
		BuffMgr.Instance.DelBuffs(OpponentRuntimeInfo, controller.tutorialOpponentBuffs, 1);
		
		Over();
	}
}
