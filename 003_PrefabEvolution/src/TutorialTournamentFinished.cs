/*
 * Shows a sponsor dialog the first time a tournament of a given division is finished. A static bit
 * mask kept only in memory records which relatedClassDivision values have already been handled, so
 * a repeat call only raises the callback. The text comes from the prefix plus scene.division, and
 * when no lines are found the callback runs at once.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TutorialTournamentFinished
{
	private const string TUTORIAL_MESSAGE_PREFIX = "TutorialTournamentFinished_";
	private static System.Action m_callBack = null;
	/// <summary>
	/// Bit n is set once division n has been handled; divisions 0 and 3 give 1 | 8 = 9.
	/// </summary>
	private static int m_ournamentCompletedTag = 0;
	
	public static void StartTutorial(SceneItem scene, Action callBack)
	{
		m_callBack = callBack;
		if (Check(scene.relatedClassDivision))
		{
			CallBack();
			return;
		}
		string messagesPrefix = TUTORIAL_MESSAGE_PREFIX + scene.division;
		ShowFirstSceneViewMessageDialog(messagesPrefix);
		// The tag is saved even when no lines were found, so that division is not tried again.
		SaveTag(scene.relatedClassDivision);
	}
	
	static bool ShowFirstSceneViewMessageDialog(string messagesPrefix)
	{
		List<string> textList = TutorialOpponentDivision.GetMessageList(messagesPrefix);
        if (textList.Count == 0)
		{
			CallBack();
		    return false;
		}
		
		List<DialogTutorialIntroduce.TutorialDialogMessage> dialogList = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
		DialogTutorialIntroduce.TutorialDialogElementPosition dialogPos = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0, -0.6f, true);
		
		//把 dialog 和 watch  的位置 添加到dialog shuxing元素当中
		List<DialogTutorialIntroduce.TutorialDialogElementPosition> positions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
		positions.Add(dialogPos);
		
		DialogTutorialIntroduce.TutorialDialogMessage message = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.sponsor, textList,true, true, false, null);
		message.positions = positions;
		dialogList.Add(message);
		MessageBox.TutorialIntroduce(dialogList, null, new Action(CallBack), true);
	    return true;
	}
	
	static void CallBack()
	{
		if (m_callBack != null)
		{
			m_callBack();
		}
	}

	static bool Check(int division)
	{
		return (m_ournamentCompletedTag & (1 << division)) > 0;
	}

	static void SaveTag(int division)
	{
		m_ournamentCompletedTag |= (1 << division);
	}
}
