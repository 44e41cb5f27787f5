/// <summary>
/// When active, lets the fury bar be selected, calls SetYButton(false) and closes the key filter;
/// otherwise it reverses both. It then finishes at once.
/// </summary>
public class CmdClickButton_Y : Cmd
{
	public bool active;

	public override void Init()
	{
	}

	public override void Run()
	{
		if (active)
		{
			FuryBarClick.canSelect = true;
			TutroialTest.Instance.SetYButton(false);

			ControllerMgr.CloseKeyFilter();
		}
		else
		{
			FuryBarClick.canSelect = false;
			TutroialTest.Instance.SetYButton(true);
		}

		Over();
	}
}
