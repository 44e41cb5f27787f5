/*
 * Hides the tutorial hint of the given type, then calls Over.
 */
using UnityEngine;


public class CmdHideHint : Cmd
{
	public TutorialDialogType type;
	
	public CmdHideHint()
	{
		
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		TutroialTest.Instance.HideHint(type);
		
		Over();
	}
}
