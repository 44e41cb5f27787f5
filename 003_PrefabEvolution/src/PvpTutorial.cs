/*
 * Shows the PVP prompt dialog as soon as the component starts, with the dialog near the top and an
 * arrow above the object given to Init. Init has to be called before Start so that the arrow
 * target and the completion callback are set, and OnTutorialFinished passes MessageBox's
 * completion on to that callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PvpTutorial : MonoBehaviour
{
	private const string PVP_TUTORIAL_MESSAGE = "Tutorial_PvpMessage"; // To show the prompt for PVP
	private Action m_callback; // Callback
	private GameObject m_arrorRelativeObj; // To display the arrow
	
	public void Init(GameObject relativeObj, Action callBack)
	{
		m_callback = callBack;
		m_arrorRelativeObj = relativeObj;
	}
	
	
	void Start ()
	{
		ShowMessage(PVP_TUTORIAL_MESSAGE);
	}
	
	void ShowMessage(string messagesPrefix)
	{
		//获取当前段位的文本数
		List<string> messagesList = TutorialOpponentDivision.GetMessageList(messagesPrefix);
		
		//初始化 dialog 的位置
		List<DialogTutorialIntroduce.TutorialDialogMessage> dialogList = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
		DialogTutorialIntroduce.TutorialDialogElementPosition dialogPos = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0, -0.3f, true);
		//初始化 focus 的位置
		DialogTutorialIntroduce.TutorialDialogElementPosition arrowPos = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.Arrow, m_arrorRelativeObj, UIAnchor.Side.Top, 0, -2, true, 90.0f);
		
		//把 dialog 和 watch  的位置 添加到dialog shuxing元素当中
		List<DialogTutorialIntroduce.TutorialDialogElementPosition> positions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
		positions.Add(dialogPos);
		positions.Add(arrowPos);
		DialogTutorialIntroduce.TutorialDialogMessage message = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.sponsor, messagesList, true, true, true, null);
		message.positions = positions;
		dialogList.Add(message);
		// The completion action goes in the third argument with null in the second, the same
		// pattern that ScreenOverView and TutorialTournamentFinished use.
		MessageBox.TutorialIntroduce(dialogList, null, new Action(OnTutorialFinished), true);		
	}
	
	/// <summary>
	/// Runs when MessageBox reports that the dialog sequence is done; a null callback from Init
	/// just means nothing further happens.
	/// </summary>
	void OnTutorialFinished()
	{
		if (m_callback != null)
		{
			m_callback();
		}
	}
}
