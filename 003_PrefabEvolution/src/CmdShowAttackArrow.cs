/*
 * Shows or hides the tutorial attack arrow according to show, then calls Over.
 */
using UnityEngine;

public class CmdShowAttackArrow : Cmd
{
	public bool show;
	
	public CmdShowAttackArrow()
	{		
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{		
		TutroialTest.Instance.ShowAttackArrow(show);
		
		Over();
	}
}
