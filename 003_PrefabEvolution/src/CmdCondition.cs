using UnityEngine;

/// <summary>
/// A command that ends in one of two branches: the script continues at succeedCmdId or failCmdId.
/// </summary>
public abstract class CmdCondition : Cmd
{
	public int succeedCmdId;
	public int failCmdId;

	public void SucceedOver()
	{
		nextCmdId = succeedCmdId;
		Over();
	}

	public void FailOver()
	{
		nextCmdId = failCmdId;
		Over();
	}
}
