/*
 * Shows one localized trainer dialog as soon as the component starts, with the dialog anchored
 * bottom-left and an arrow placed to the left of relativePortraits. Controller input is narrowed
 * to key 0 while it is up, and CallBack, handed to MessageBox, lifts that filter and then raises
 * tutorialFinished.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class JockeyTutorial : MonoBehaviour
{
	public GameObject relativePortraits; // To display the arrow
	
	/// <summary>
	/// Raised from CallBack only after the key filter is closed; it may be left null.
	/// </summary>
	public Action tutorialFinished;	
	
	void Start ()
	{
		ShowTutorialMessage();
	}
	
	void ShowTutorialMessage()
	{
		// Input stays limited to key 0 until CallBack closes the filter, so the dialog has to
		// finish before other keys work again.
		ControllerMgr.SetKeyFilter(new List<int>(){0});
		List<DialogTutorialIntroduce.TutorialDialogMessage> dialogList = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
		DialogTutorialIntroduce.TutorialDialogElementPosition dialogPos = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.BottomLeft, 400, 350);
		List<string> dialogMessage = new List<string>();
		dialogMessage.Add(Localization.Localize("Tutorial_JockeyMessage"));
		DialogTutorialIntroduce.TutorialDialogMessage message = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.Trainer, dialogMessage, false, true, true, null, new Rect(650, 100, -350, 10));
		
		DialogTutorialIntroduce.TutorialDialogElementPosition arrowPos = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.Arrow, relativePortraits, UIAnchor.Side.Left, -100, 0);
        
		List<DialogTutorialIntroduce.TutorialDialogElementPosition> positions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
		positions.Add(dialogPos);
		positions.Add(arrowPos);
		message.positions = positions;
		
		dialogList.Add(message);
		MessageBox.TutorialIntroduce(dialogList, new Action(CallBack), new Action(ChangeIcon), true);
		
	}
	
	void CallBack()
	{
		ControllerMgr.CloseKeyFilter();
		if (tutorialFinished != null)
		{
			tutorialFinished();
		}	
	}
	
	void ChangeIcon()
	{
		if (relativePortraits == null)
		{
			return;
		}
	}
}
