/*
 * Sets the dodge-button highlight for a stored direction, then calls Over.
 */
using UnityEngine;


public class CmdHighlightDodgeButton : Cmd
{
	public string inArgDodgeDir;
	
	public bool active;
	
	public CmdHighlightDodgeButton()
	{
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		// This is an unboxing cast, so the stored value must be a DefendDirection, as
		// CmdAnalyzeDodgeDir writes.
		AnimationController.DefendDirection dir = (AnimationController.DefendDirection)script.GetData(inArgDodgeDir);
		
		TutroialTest.Instance.HighlightDodgeButton(dir, active);
		
		Over();
	}
}
