/*
 * In tutorial mode, waits for FightMgr's OnShowSpecialSelection event, then hides the intro
 * dialog, limits input to keys 15 and 5, and finishes.
 */
using System.Collections.Generic;

public class CmdCheckButton_Y : Cmd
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

		// Set before subscribing so later Run calls don't add the handler again.
		isPostBack = true;

		FightMgr.Instance.OnShowSpecialSelection += OnShowSpecialSelection;
	}

	private void OnShowSpecialSelection()
	{
		MessageBox.HideIntroduceDialog();

		ControllerMgr.SetKeyFilter(new List<int>{15, 5});

		// Clean flag
		isPostBack = false;

		Over();

		FightMgr.Instance.OnShowSpecialSelection -= OnShowSpecialSelection;
	}
}
