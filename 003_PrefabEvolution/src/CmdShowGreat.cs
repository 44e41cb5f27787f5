/*
 * Calls ShowLabelGreate with text and a fixed time of 2, then Over.
 */
using UnityEngine;

public class CmdShowGreat : Cmd
{
	public string text;
	float time = 2;
	
	public CmdShowGreat()
	{
		
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		TutroialTest.Instance.ShowLabelGreate(text, time, null);
		
		Over();
	}
}
