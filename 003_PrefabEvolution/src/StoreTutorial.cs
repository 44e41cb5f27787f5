/*
 * Shows a single trainer message introducing the store, with only A allowed; when the dialog ends,
 * it clears the key filter and runs the public callBack. Start shows the message once.
 * OnMoveInFinish shows it again and OnMoveOutStart hides it while they are hooked to a
 * NewSwitchScreen held in m_transition, and RemoveListenersForScreenTransition unhooks them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class StoreTutorial : MonoBehaviour {

	public Action callBack;
    
	private NewSwitchScreen m_transition;
	
	void Start()
	{
        ShowTutorialMessage();
    }
	
	void RemoveListenersForScreenTransition(UIObjects.UIScreen screen)
	{
		// Returns at once when no transition is held. Clearing m_transition afterwards makes a
		// second call do nothing.
		if (m_transition == null)
			return;

        m_transition.OnMoveInFinish -= OnMoveInFinish;
        m_transition.OnMoveOutStart -= OnMoveOutStart;
        
		m_transition = null;
	}
	
	void OnMoveInFinish()
	{
		ShowTutorialMessage();
	}
	
	void OnMoveOutStart()
	{
		MessageBox.HideIntroduceDialog();
	}
	
	void ShowTutorialMessage()
	{
		ControllerMgr.SetKeyFilter(new List<int>{(int)KeyName.A});
		
		List<DialogTutorialIntroduce.TutorialDialogMessage> dialogIntroduceMessages = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
		
		DialogTutorialIntroduce.TutorialDialogElementPosition dialogMainPosition = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.BottomLeft, 400f, 350f, false, 0f);
		
		List<string> lastMessage = new List<string>();
		
		lastMessage.Add(Localization.Localize("Tutorial_StoreScreen_Intro1"));
		// Only one localized string is shown, so no opening and last split is needed here.
		DialogTutorialIntroduce.TutorialDialogMessage dialogIntroduceMessage = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.Trainer, lastMessage, false, true, false, null, new Rect(650, 100, -350, 10));
		List<DialogTutorialIntroduce.TutorialDialogElementPosition> firstMessagePositions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
		firstMessagePositions.Add(dialogMainPosition);
		dialogIntroduceMessage.positions = firstMessagePositions;
		dialogIntroduceMessages.Add(dialogIntroduceMessage);

		MessageBox.TutorialIntroduce(dialogIntroduceMessages, CallBack, true);

	}

	void CallBack() {
		ControllerMgr.CloseKeyFilter();

		if (callBack != null)
			callBack();
	}
}
