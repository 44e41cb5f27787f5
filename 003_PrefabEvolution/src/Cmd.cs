using UnityEngine;

/// <summary>
/// One step of a tutorial Script. The script calls Init once when the command becomes current,
/// then Run every frame while it is RUN; Over() lets the script move on, to nextCmdId or, when
/// that is 0, to the following id. A command that is not blocking lets the script move on at once
/// and stays RUN behind it.
/// </summary>
public abstract class Cmd
{
	public enum State
	{
		UNINIT,
		RUN,
		OVER
	}

	public int id;
	public int nextCmdId;
	public bool blocking = true;
	public Script script;
	public State state = State.UNINIT;

	public virtual void Init()
	{
	}

	public virtual void Run()
	{
	}

	public virtual void Dispose()
	{
	}

	public void Over()
	{
		state = State.OVER;
	}

	public bool IsRun()
	{
		return state == State.RUN;
	}
}
