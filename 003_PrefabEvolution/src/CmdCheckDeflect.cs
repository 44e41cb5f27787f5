/*
 * Decides success from fight events, not in Run. Handlers are attached in the constructor and
 * removed in Dispose, and they act only while IsRun() is true. A player hit result of
 * PerfectDeflect, PrePerfectDeflect or PostPerfectDeflect succeeds, and any other player result
 * fails. The opponent's attack ending first also fails.
 */
using UnityEngine;

public class CmdCheckDeflect : CmdCondition
{
	public CmdCheckDeflect()
	{
		AnimationController opponentController = FightStage.Instance.opponetController;
		opponentController.onAttackingEnd += HandleOpponentAttackingEnd;
		
		FightMgr.onPlayerAboutToHitLogicResult += HandlePlayerAboutToHitLogicResult;
	}
	
	public override void Dispose()
	{
		AnimationController opponentController = FightStage.Instance.opponetController;
		opponentController.onAttackingEnd -= HandleOpponentAttackingEnd;
		
		FightMgr.onPlayerAboutToHitLogicResult -= HandlePlayerAboutToHitLogicResult;
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
	}
	
	void HandlePlayerAboutToHitLogicResult(AnimationController.Result result)
	{
		if(!IsRun())
		{
			return;
		}
		
		if(result == AnimationController.Result.PerfectDeflect || result == AnimationController.Result.PrePerfectDeflect || result == AnimationController.Result.PostPerfectDeflect)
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
