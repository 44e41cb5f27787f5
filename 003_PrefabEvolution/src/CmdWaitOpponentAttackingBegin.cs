/*
 * Waits for the opponent to begin an attack while the command runs and can store that attack under
 * outArgAttackMove. It then calls Over after delay through FightStage's timer manager. The handler
 * is attached at construction and removed in Dispose, and Run itself does nothing.
 */
using UnityEngine;

public class CmdWaitOpponentAttackingBegin : Cmd
{	
	public float delay;
	
	public string outArgAttackMove;
	
	public CmdWaitOpponentAttackingBegin()
	{
		AnimationController opponentController = FightStage.Instance.opponetController;
		opponentController.onAttackingBegin += HandleOpponentAttackingBegin;
	}
	
	public override void Dispose()
	{
		AnimationController opponentController = FightStage.Instance.opponetController;
		opponentController.onAttackingBegin -= HandleOpponentAttackingBegin;
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{		
	}
	
	void HandleOpponentAttackingBegin(AnimationController controller, object passby, float time, float originalTime)
	{
		if(!IsRun())
		{
			return;
		}
		
		AttackMove attackMove = passby as AttackMove;
		// An empty outArgAttackMove skips storing; the move is stored before the delay begins.
		if(!string.IsNullOrEmpty(outArgAttackMove))
		{
			script.SetData(outArgAttackMove, attackMove);
		}
		
		FightStage.Instance.timerMgr.Add(delay, new Timer.Callback(Over));
	}
}
