/*
 * Reads an AttackMove from script data under inArgAttackMove, stores a dodge direction under
 * outArgDodgeDir, then calls Over.
 */
using UnityEngine;

public class CmdAnalyzeDodgeDir : Cmd
{
	public string inArgAttackMove;
	public string outArgDodgeDir;
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		AttackMove attackMove = script.GetData(inArgAttackMove) as AttackMove;
		
		// Left is the fallback, so a missing move or an unmatched direction still writes Left and
		// the command still finishes.
		AnimationController.DefendDirection dodge = AnimationController.DefendDirection.Left;

		if(attackMove != null)
		{
			// Unlike the deflect mapping, Straight also maps to Left here.
			if(attackMove.direction == AttackDirection.E || attackMove.direction == AttackDirection.N || attackMove.direction == AttackDirection.Straight)
			{
				dodge = AnimationController.DefendDirection.Left;
			}
			else if(attackMove.direction == AttackDirection.W || attackMove.direction == AttackDirection.S)
			{
				dodge = AnimationController.DefendDirection.Right;
			}
			else
			{
				CLog.LogWarning("CmdAnalyzeDodgeDir warning: Can't dodge ok!");
			}
		}
		else
		{
			CLog.LogWarning("CmdAnalyzeDodgeDir warning: Can't find attackMove with inArgAttackMove");
		}
		
		script.SetData(outArgDodgeDir, dodge);
				
		Over();
	}
}
