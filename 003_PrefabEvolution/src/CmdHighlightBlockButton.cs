/*
 * Turns the tutorial highlight on the block button on or off, then calls Over.
 */
using UnityEngine;


public class CmdHighlightBlockButton : Cmd
{
	public bool active;
	
	public CmdHighlightBlockButton()
	{
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		TutroialTest.Instance.HighlightBlockButton(active);
		
		Over();
	}
}
