/*
 * Shows the researcher dialog that introduces the Gene skill, with its arrow and grey-out on a
 * given skill-tree button. Init has to run before Unity calls Start, so that the button, the
 * callback and the navigation subscription are in place; Start then builds the dialog from the
 * key's message list. Any navigation transition start ends the tutorial through CallBack, which
 * closes the dialog, hides the grey-out, clears the key filter and then runs the caller's
 * callback. OnDisable removes the transition subscription.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SkillTutorial : MonoBehaviour {

    const string SKILL_GENE_ANIFORM_TUTORIAL = "Tutorial_AniformSkillGene";

    NavigationMenuMgr m_navigation = null;
    Action m_callBack = null;
    GameObject m_skillTreebutton = null;

    /// <summary>
    /// Each Init call adds one OnTransitionStart subscription, and OnDisable removes one.
    /// </summary>
    public void Init(NavigationMenuMgr navigation, Action callback, GameObject skillTreebutton) {
        m_navigation = navigation;
        m_callBack = callback;
        m_skillTreebutton = skillTreebutton;

        m_navigation.OnTransitionStart += OnTransitionStart;
    }

    void Start() {
        ShowMessageDialog(SKILL_GENE_ANIFORM_TUTORIAL);
    }

    /// <summary>
    /// Both screen arguments are ignored, so any transition, in either direction, ends the
    /// tutorial.
    /// </summary>
    void OnTransitionStart(UIObjects.UIScreen a, UIObjects.UIScreen b) {
        CallBack();
    }

    private void ShowMessageDialog(string messagesPrefix)
    {
        // Example: two strings give one opening entry and one last entry. No strings give just the
        // localized key as the last entry, which carries OnShowLastMessage.
        List<string> messages = TutorialOpponentDivision.GetMessageList(messagesPrefix);

        int length = messages.Count;

        if (length == 0)
        {
            messages.Add(Localization.Localize(messagesPrefix));
            length = messages.Count;
        }

        List<string> lastMessage = new List<string>();
        if (messages.Count >= 1)
        {
            lastMessage.Add(messages[length - 1]);
            messages.RemoveAt(length - 1);
        }

        List<DialogTutorialIntroduce.TutorialDialogMessage> dialogIntroduceMessages = new List<DialogTutorialIntroduce.TutorialDialogMessage>();

        DialogTutorialIntroduce.TutorialDialogElementPosition dialogMainPosition = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0f, -0.6f, true, 0f);

        DialogTutorialIntroduce.TutorialDialogElementPosition arrowPosition = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.Arrow, m_skillTreebutton, UIAnchor.Side.Top, 0f, -2.5f, true, 90f);

        List<DialogTutorialIntroduce.TutorialDialogElementPosition> firstMessagePositions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
        firstMessagePositions.Add(dialogMainPosition);
        firstMessagePositions.Add(arrowPosition);

        OnBlackBG();

        if (messages.Count != 0)
        {
            DialogTutorialIntroduce.TutorialDialogMessage firstDialogMessage = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.Researcher, messages, true, true, false, null);
            firstDialogMessage.positions = firstMessagePositions;
            dialogIntroduceMessages.Add(firstDialogMessage);
        }

        DialogTutorialIntroduce.TutorialDialogMessage dialogIntroduceMessage = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.Researcher, lastMessage, false, false, true, OnShowLastMessage);
        dialogIntroduceMessage.positions = firstMessagePositions;
        dialogIntroduceMessages.Add(dialogIntroduceMessage);

        // No completion action is passed, so in this class the tutorial ends only when a
        // navigation transition calls CallBack.
        MessageBox.TutorialIntroduce(dialogIntroduceMessages, null, true);
    }

    private void OnBlackBG() {
        float progress = 0;
        float xValue = 4000;
        // Grey-out on the skill-tree button with progress 0 and width 4000, while the next line
        // allows only A.
        UIGreyOut.Show(m_skillTreebutton, progress, 7f, new Vector3(xValue, 3000, 1), true, UIObjects.UIScreen.Root);
        ControllerMgr.SetKeyFilter(new List<int> { (int)KeyName.A });

    }

    void OnShowLastMessage() {
        float progress = 0;
        float xValue = 2000;

        // Any controller other than a touch screen gets a wider, shifted highlight: progress -0.5
        // and width 2800 instead of 0 and 2000. Only X is accepted afterwards.
        if (Devices.ControllerType != Devices.ControllerTypes.TouchScreen)
        {
            progress = -0.5f;
            xValue = 2800;
        }
        
        UIGreyOut.Show(m_skillTreebutton, progress, 0, new Vector3(xValue, 1738, 1), true, UIObjects.UIScreen.Root);
        ControllerMgr.SetKeyFilter(new List<int> { (int)KeyName.X });

    }

    void OnDisable() {
        m_navigation.OnTransitionStart -= OnTransitionStart;
    }

    /// <summary>
    /// Cleanup runs before the caller's callback, so that callback sees no active dialog, grey-out
    /// or key filter.
    /// </summary>
    void CallBack() {
        if (DialogTutorialIntroduce.Instance != null) {
            DialogTutorialIntroduce.Instance.ForceInactiveDialog();
        }
        
        UIGreyOut.Hide();
        ControllerMgr.CloseKeyFilter();

        if (m_callBack != null)
            m_callBack();
    }
}
