/// <summary>
/// Closes the controller key filter and finishes on its first run.
/// </summary>
public class CmdOpponentDead: Cmd
{
    public override void Init()
	{
	}

	public override void Run()
    {
        ControllerMgr.CloseKeyFilter();
        Over();
    }
}
