/*
 * Run only calls Over and has no other effect.
 */
using UnityEngine;


public class CmdHighlightFuryBar : Cmd
{
	public bool isPlayer;
	public bool active;
	
	public CmdHighlightFuryBar()
	{
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{		
		Over();
	}
}
