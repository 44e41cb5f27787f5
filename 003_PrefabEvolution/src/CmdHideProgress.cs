/*
 * Hides the tutorial progress display, then calls Over at once.
 */
using UnityEngine;

public class CmdHideProgress : Cmd
{
	public CmdHideProgress()
	{

	}

	public override void Init()
	{
	}
	
	public override void Run()
	{
		TutroialTest.Instance.HideProgress();
		
		Over();
	}
}
