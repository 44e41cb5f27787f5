using UnityEngine;

/// <summary>
/// A listener that does not block: the script passes it and goes on (typically into a wait), while
/// it stays RUN; when its event comes, SucceedOver moves the script to succeedCmdId wherever it is.
/// </summary>
public abstract class CmdListen : Cmd
{
	public int succeedCmdId;

	protected CmdListen()
	{
		blocking = false;
	}

	public void SucceedOver()
	{
		Over();
		script.SetCurrentCmd(succeedCmdId);
	}
}
