/*
 * Shows a localized tutorial dialog and finishes only when the dialog calls DialogBack, optionally
 * pausing the game in the meantime. isDialog blocks repeat runs while a dialog is open. Under the
 * Disallow filter mode, button A is taken out of the disallowed buttons while the dialog shows and
 * put back in the callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class CmdIntroduceDialog : Cmd
{
	public DialogTutorialIntroduce.TutorialDialogType type;
	
	public string message;
	public string[] multipleMessages;
	
	public float dialog_X;
	public float dialog_Y;
	
	public bool showArrow;
	public float arrowAngle;
	public float arrow_X;
	public float arrow_Y;
	
	public bool showButton;
	
	public bool showControlLabel;
	
	public bool pauseGame;
	
	bool isDialog;
	
	NewControlLabel m_newControlLabel;
	
	bool m_disallowButtonA;
	
	public CmdIntroduceDialog()
	{
	}

	public override void Init()
	{
	}
	
	public override void Run()
	{
		if(isDialog)
		{
			return;
		}
		
		// With no tutorial instance, Run returns without showing anything or calling Over.
		if(TutroialTest.Instance == null)
		{
			return;
		}
		
		isDialog = true;
		
		switch(type)
		{
		case DialogTutorialIntroduce.TutorialDialogType.Trainer:
			ShowDialog(DialogTutorialIntroduce.TutorialDialogType.Trainer);
			break;
		case DialogTutorialIntroduce.TutorialDialogType.NoPictures:
			ShowDialog(DialogTutorialIntroduce.TutorialDialogType.NoPictures);
			break;
		}
	}
	
	void ShowDialog(DialogTutorialIntroduce.TutorialDialogType type)
	{		
		// multipleMessages, when set, replaces message; otherwise message becomes a one-item list.
		string[] messages = multipleMessages;
		if(messages == null)
		{	
			messages = new string[] { message };
		}
		
		List<string> texts = new List<string>();
		foreach(string text in messages)
		{
			texts.Add(Localization.Localize(text));
		}
		
		if(AbstractController.filterMode == AbstractController.FilterMode.Disallow)
		{
			// The result is kept so the callback re-adds A only when this call returned true.
			m_disallowButtonA = ControllerMgr.RemoveDisallowedButton(DialogController.A);
		}
		
		ShowTutorialDialogMgr.CreateDialog(type, texts, dialog_X, dialog_Y, true, showArrow, arrowAngle, arrow_X, arrow_Y, DialogBack, true);
		
		if(pauseGame)
		{
			TutroialTest.Instance.PauseGame(true);
		}
	}
	
	void DialogBack()
	{
		// The game stays paused if the pause screen is showing.
		if(pauseGame && !ScreenPause.isShown)
		{
			TutroialTest.Instance.PauseGame(false);
		}
		
		if(m_disallowButtonA)
		{
			ControllerMgr.AddDisallowedButton(DialogController.A);
		}
		
		isDialog = false;
		
		Over();
	}
}
