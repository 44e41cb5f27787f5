/// <summary>
/// Finishes the step once the player's controller reports CanBlock; otherwise it waits.
/// </summary>
public class CmdCanBlock : Cmd
{
	public override void Init()
	{
	}

	public override void Run()
	{
		FightRuntimeInfo runtime = FightMgr.Instance.Player.runtime;
		if(runtime.controller.CanBlock)
		{
			Over();
        }
	}
}
