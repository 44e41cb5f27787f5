/*
 * Passes the mark and both flags to ScriptMarkMgr, then finishes at once.
 */
using UnityEngine;

public class CmdSetMark : Cmd
{
	public ScriptMark mark;
	public bool isOver;
	public bool smartSave = true;

	public override void Run()
	{
		ScriptMarkMgr.SetOver(mark, isOver, smartSave);
		Over();
	}
}
