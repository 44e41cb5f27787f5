/// <summary>
/// Shows or hides the end-fight control button per show, then finishes.
/// </summary>
public class CmdControlButton : Cmd
{
    public bool show;

    public override void Init()
    {}

	public override void Run()
    {
        EndFightEffect.instance.showControlButton(show);

        Over();
    }
}
