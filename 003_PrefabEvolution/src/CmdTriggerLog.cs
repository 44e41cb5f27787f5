/*
 * Sends the configured play-game flag to GameDataStatistics, then calls Over immediately.
 */
using UnityEngine;

public class CmdTriggerLog : Cmd
{
	public GameDataStatistics.PlayGameFlag flagNumber;
	
	public CmdTriggerLog()
	{
		
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		GameDataStatistics.SendPlayGameFlag(flagNumber);
		
		Over();
	}
}
