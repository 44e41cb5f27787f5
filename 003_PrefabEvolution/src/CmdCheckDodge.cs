/*
 * Decides success from fight events, not in Run. Handlers are attached in the constructor and
 * removed in Dispose, and they act only while IsRun() is true. An opponent hit resolving as
 * Dodged, SpecialDodged or PerfectDodged succeeds, and any other result fails. The opponent's
 * attack ending first also fails.
 */
using UnityEngine;

public class CmdCheckDodge : CmdCondition
{
	public CmdCheckDodge()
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
		
		if(result == AnimationController.Result.Dodged || result == AnimationController.Result.SpecialDodged || result == AnimationController.Result.PerfectDodged)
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
