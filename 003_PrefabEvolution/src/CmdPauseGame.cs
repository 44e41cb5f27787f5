/// <summary>
/// Passes pause to the tutorial's PauseGame and finishes at once.
/// </summary>
public class CmdPauseGame : Cmd
{
	public bool pause;

	public override void Init()
	{
	}

	public override void Run()
	{
		TutroialTest.Instance.PauseGame(pause);

		Over();
	}
}
