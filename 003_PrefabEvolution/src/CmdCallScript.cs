/*
 * Starts another script file, warns when it does not start, then finishes either way.
 */
using UnityEngine;

public class CmdCallScript : Cmd
{
	public ScriptFileName fileName;

	public override void Run()
	{
		if(!ScriptMgr.Instance.StartScriptFile(fileName))
		{
			CLog.LogWarning("CmdCallScript warning: script file not started: " + fileName);
		}

		Over();
	}
}
