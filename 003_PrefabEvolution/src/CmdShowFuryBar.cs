/*
 * Shows or hides the fury bar of the player or the opponent, then calls Over.
 */
using UnityEngine;


public class CmdShowFuryBar : Cmd
{
	public bool isPlayer;
	public bool active;
	
	public CmdShowFuryBar()
	{
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		TutroialTest.Instance.ShowFuryBar(isPlayer, active);
		
		Over();
	}
}
