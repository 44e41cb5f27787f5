/*
 * Decides success from fight events, not in Run. Handlers are attached in the constructor, so
 * FightStage.Instance must exist then, and removed in Dispose, and they act only while IsRun() is
 * true. An opponent hit resolving as Blocked or PerfectBlocked succeeds, any other result fails,
 * and the opponent's attack ending first also fails.
 */
using UnityEngine;

public class CmdCheckBlock : CmdCondition
{
	public CmdCheckBlock()
	{
		AnimationController opponentController = FightStage.Instance.opponetController;
		opponentController.onAttackingEnd += HandleOpponentAttackingEnd;
		
		FightMgr.onOpponentAboutToHitLogicResult += HandleOpponentAboutToHitLogicResult;
	}
	
	public override void Dispose()
	{
		AnimationController opponentController = FightStage.Instance.opponetController;
		opponentController.onAttackingEnd -= HandleOpponentAttackingEnd;
		
		FightMgr.onOpponentAboutToHitLogicResult -= HandleOpponentAboutToHitLogicResult;
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
	}
	
	void HandleOpponentAboutToHitLogicResult(AnimationController.Result result)
	{
		if(!IsRun())
		{
			return;
		}
		
		if(result == AnimationController.Result.Blocked || result == AnimationController.Result.PerfectBlocked)
		{
		
			SucceedOver();
		}
		else
		{
			FailOver();
		}
	}
	
	void HandleOpponentAttackingEnd(AnimationController controller, object passby)
	{
		if(!IsRun())
		{
			return;
		}
		
		FailOver();
	}
}
