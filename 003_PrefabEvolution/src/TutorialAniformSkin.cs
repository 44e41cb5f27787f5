/*
 * Shows the Aniform skin introduction as one researcher dialog entry when the component starts.
 * That entry holds every message from the key's list, or only the localized key when the list is
 * empty. Unlike the other tutorials here, it splits off no last message, sets no grey-out or key
 * filter, and passes no completion callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TutorialAniformSkin : MonoBehaviour {

    private const string MESSAGE_KEY = "Tutorial_AniformSkin";

    GameObject m_buttonPurchaseAniform = null;
    Action m_callBack = null;

    private void Start()
    {
        ShowMessageDialog(MESSAGE_KEY);
    }

    void ShowMessageDialog(string messagesPrefix)
    {
        List<string> messages = TutorialOpponentDivision.GetMessageList(messagesPrefix);

        int length = messages.Count;

        // Example: an empty list becomes a single message, the localized Tutorial_AniformSkin
        // string.
        if (length == 0)
        {
            messages.Add(Localization.Localize(messagesPrefix));
            length = messages.Count;
        }

        List<DialogTutorialIntroduce.TutorialDialogMessage> dialogIntroduceMessages = new List<DialogTutorialIntroduce.TutorialDialogMessage>();

        DialogTutorialIntroduce.TutorialDialogElementPosition dialogMainPosition = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0f, -0.53f, true, 0f);

        List<DialogTutorialIntroduce.TutorialDialogElementPosition> firstMessagePositions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
        firstMessagePositions.Add(dialogMainPosition);

        DialogTutorialIntroduce.TutorialDialogMessage firstDialogMessage = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.Researcher, messages, false, true, false, null);
        firstDialogMessage.positions = firstMessagePositions;
        dialogIntroduceMessages.Add(firstDialogMessage);

        MessageBox.TutorialIntroduce(dialogIntroduceMessages, null, true);
    }
}
