/*
 * Shows or hides the dodge button according to active, then calls Over.
 */
using UnityEngine;


public class CmdShowDodgeButton : Cmd
{
	public bool active;
	
	public CmdShowDodgeButton()
	{
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		TutroialTest.Instance.ShowDodgeButton(active);
		
		Over();
	}
}
