/*
 * Shows a titled tutorial progress display with curNumber out of totalNumber, then calls Over.
 */
using UnityEngine;

public class CmdShowProgress : Cmd
{
	public string title;
	public int curNumber;
	public int totalNumber;
	
	public CmdShowProgress()
	{

	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		TutroialTest.Instance.ShowProgress(title, curNumber, totalNumber);
		
		Over();
	}
}
