/*
 * Reads an AttackMove from script data under inArgAttackMove, stores a deflect direction under
 * outArgDeflectDir, then calls Over.
 */
using UnityEngine;

public class CmdAnalyzeDeflectDir : Cmd
{
	public string inArgAttackMove;
	public string outArgDeflectDir;
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		AttackMove attackMove = script.GetData(inArgAttackMove) as AttackMove;
		
		// Left is the fallback, so a missing move or an unmatched direction still writes Left and
		// the command still finishes.
		AnimationController.DefendDirection deflect = AnimationController.DefendDirection.Left;
		
		if(attackMove != null)
		{
			// E or N maps to Left; W or S maps to Right.
			if(attackMove.direction == AttackDirection.E || attackMove.direction == AttackDirection.N)
			{
				deflect = AnimationController.DefendDirection.Left;
			}
			else if(attackMove.direction == AttackDirection.W || attackMove.direction == AttackDirection.S)
			{
				deflect = AnimationController.DefendDirection.Right;
			}
			else
			{
				CLog.LogWarning("CmdAnalyzeDeflectDir warning: Can't deflect ok!");
			}
		}
		else
		{
			CLog.LogWarning("CmdAnalyzeDeflectDir warning: Can't find attackMove with inArgAttackMove");
		}
		
		script.SetData(outArgDeflectDir, deflect);
				
		Over();
	}
}
