/// <summary>
/// In tutorial mode, subscribes once to FightMgr's OnSelectSpecialAction; when it fires, the flag
/// resets, the step finishes and the handler is removed.
/// </summary>
public class CmdCheckSelectSpecial : Cmd
{
	private bool isPostBack;

	public override void Init()
	{
	}

	public override void Run()
	{
		if (isPostBack)
		{
			return;
		}

		// Non-tutorial
		if (TutroialTest.Instance == null)
		{
			return;
		}

		isPostBack = true;

		FightMgr.Instance.OnSelectSpecialAction += OnSelectSpecialAction;
	}

	private void OnSelectSpecialAction()
	{
		// Clean flag
		isPostBack = false;

		Over();

		FightMgr.Instance.OnSelectSpecialAction -= OnSelectSpecialAction;
	}
}
