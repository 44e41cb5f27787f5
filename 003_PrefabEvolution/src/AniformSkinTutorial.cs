/*
 * This component runs one tutorial dialog that points an arrow at the skin button. When the player
 * finishes reading, it sets the skin lesson progress to 4 and then invokes the caller's callback.
 * Init must be called before Unity runs Start, because Start builds the arrow position from
 * m_skinButton; otherwise the arrow is anchored to null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The lab lesson that follows AniformTutorial (skin lesson step 3): it points at the skin button
/// and, once its messages are read, completes the skin lesson (step 4).
/// </summary>
public class AniformSkinTutorial : MonoBehaviour
{
	const string ANIFORM_SKIN_TUTORIAL = "Tutorial_AniformSkin";

	GameObject m_skinButton;
	Action m_callBack;

	public void Init(GameObject skinButton, Action callBack)
	{
		m_skinButton = skinButton;
		m_callBack = callBack;
	}

	void Start()
	{
		ShowMessageDialog(ANIFORM_SKIN_TUTORIAL);
	}

	void ShowMessageDialog(string messagesPrefix)
	{
		// All messages stored under the prefix are gathered into one dialog entry, not split
		// across several entries.
		List<string> messages = TutorialOpponentDivision.GetMessageList(messagesPrefix);

		DialogTutorialIntroduce.TutorialDialogElementPosition dialogPosition = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0f, -0.53f, true, 0f);
		// The arrow is anchored to m_skinButton, while the main dialog above has no target and is
		// placed only by its side and offsets.
		DialogTutorialIntroduce.TutorialDialogElementPosition arrowPosition = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.Arrow, m_skinButton, UIAnchor.Side.Top, 0f, -2.5f, true, 90f);

		List<DialogTutorialIntroduce.TutorialDialogElementPosition> positions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
		positions.Add(dialogPosition);
		positions.Add(arrowPosition);

		DialogTutorialIntroduce.TutorialDialogMessage message = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.sponsor, messages, true, true, true, null);
		message.positions = positions;

		List<DialogTutorialIntroduce.TutorialDialogMessage> dialogMessages = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
		dialogMessages.Add(message);

		MessageBox.TutorialIntroduce(dialogMessages, OnTutorialFinished, true);
	}

	void OnTutorialFinished()
	{
		// Progress is stored before the callback runs, so the callback already sees 4.
		SkinTutorial.SkinTutorialProgress = 4;

		// A null callback, for example when Init was never called, just ends the lesson.
		if(m_callBack != null)
		{
			m_callBack();
		}
	}
}
