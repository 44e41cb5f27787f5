/*
 * Shows or hides the block button according to active, then calls Over.
 */
using UnityEngine;


public class CmdShowBlockButton : Cmd
{
	public bool active;
	
	public CmdShowBlockButton()
	{
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		TutroialTest.Instance.ShowBlockButton(active);
		
		Over();
	}
}
