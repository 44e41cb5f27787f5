/*
 * Jumps the script to dstCmdId: sets the next command, then finishes.
 */
using UnityEngine;

public class CmdGoto : Cmd
{
	public int dstCmdId;

	public override void Run()
	{
		nextCmdId = dstCmdId;
		Over();
	}
}
