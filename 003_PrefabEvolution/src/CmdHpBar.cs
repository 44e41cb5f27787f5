/// <summary>
/// Shows or hides the end-fight HP bar per show, then finishes.
/// </summary>
public class CmdHpBar : Cmd
{
    public bool show;

    public override void Init()
    {}

	public override void Run()
    {
        EndFightEffect.instance.showHpBar(show);

        Over();
    }
}
