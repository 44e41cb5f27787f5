/*
 * Shows trainer tutorial dialogs for the guardian feature, chosen by a tag that must be set before
 * Start runs. Tag 1 shows the first-entry message at once. Tag 3 waits for fightWin's
 * onAllAppearFinished event and then shows the victory message. Other tags show nothing from
 * Start, and ShowEnterWithLevelEightMessage is left for outside callers. Each method builds a
 * one-message list of localized lines with a DialogMain element anchored bottom-left and passes it
 * to MessageBox.TutorialIntroduce with CallBack. CallBack forwards to the optional callBack
 * delegate.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuardianFightReminder : MonoBehaviour
{
    public System.Action callBack;
    public FightResultScreenWin fightWin;
    /// <summary>
    /// Defaults to -1, which matches neither case in Start. It is write-only from outside.
    /// </summary>
    int guardianTutorialTag = -1;
    public int GuardianTutorialTag
    {
        set
        {
            this.guardianTutorialTag = value;
        }
    }

    void Start()
    {
        if (guardianTutorialTag == 1)
        {
            ShowFirstEnterMessage();
        }

        // The victory dialog is deferred until the result screen's appear animations finish, and
        // it only runs when a result screen is assigned.
        if (guardianTutorialTag == 3 && fightWin != null)
        {
            fightWin.onAllAppearFinished += this.ShowGuardianVectoryMessage; 
        }
    }

    public void ShowFirstEnterMessage()
    {
        List<DialogTutorialIntroduce.TutorialDialogMessage> list = new List<DialogTutorialIntroduce.TutorialDialogMessage>();

        DialogTutorialIntroduce.TutorialDialogElementPosition dialogElementMain = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.BottomLeft,450, 350, false, 0f);
        List<string> entity1 = new List<string>();
        // The three localized strings become the message text, in this order.
        entity1.Add(Localization.Localize("Tutorial_FirstEnterGuardianTabMessage1"));
        entity1.Add(Localization.Localize("Tutorial_FirstEnterGuardianTabMessage2"));
        entity1.Add(Localization.Localize("Tutorial_FirstEnterGuardianTabMessage3"));

        DialogTutorialIntroduce.TutorialDialogMessage message1 = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.Trainer, entity1, false, true, false, null, new Rect(650f, 100f, -350f, 10f));

        List<DialogTutorialIntroduce.TutorialDialogElementPosition> positions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
        positions.Add(dialogElementMain);
        message1.positions = positions;

        list.Add(message1);

        // The dialog's completion reports back through CallBack.
        MessageBox.TutorialIntroduce(list, CallBack, true);
    }

    public void ShowEnterWithLevelEightMessage()
    {
        List<DialogTutorialIntroduce.TutorialDialogMessage> list = new List<DialogTutorialIntroduce.TutorialDialogMessage>();

        DialogTutorialIntroduce.TutorialDialogElementPosition dialogElementMain = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.BottomLeft, 450, 350, false, 0f);
        List<string> entity1 = new List<string>();
        entity1.Add(Localization.Localize("Tutorial_GuardianFightReminderMsg"));

        DialogTutorialIntroduce.TutorialDialogMessage message1 = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.Trainer, entity1, false, true, false, null, new Rect(650f, 100f, -350f, 10f));
        List<DialogTutorialIntroduce.TutorialDialogElementPosition> positions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
        positions.Add(dialogElementMain);
        message1.positions = positions;

        list.Add(message1);
        MessageBox.TutorialIntroduce(list, CallBack, true);
    }

    public void ShowGuardianVectoryMessage()
    {
        List<DialogTutorialIntroduce.TutorialDialogMessage> list = new List<DialogTutorialIntroduce.TutorialDialogMessage>();

        // Built the same way as the other two dialogs, except for one numeric argument of the
        // element position and the text key.
        DialogTutorialIntroduce.TutorialDialogElementPosition dialogElementMain = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.BottomLeft, 450, 250, false, 0f);
        List<string> entity1 = new List<string>();
        entity1.Add(Localization.Localize("Tutorial_GuardiaNeedXp"));

        DialogTutorialIntroduce.TutorialDialogMessage message1 = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.Trainer, entity1, false, true, false, null, new Rect(650f, 100f, -350f, 10f));
        List<DialogTutorialIntroduce.TutorialDialogElementPosition> positions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
        positions.Add(dialogElementMain);
        message1.positions = positions;

        list.Add(message1);
        MessageBox.TutorialIntroduce(list, CallBack, true);
    }

    void OnDestroy()
    {
        if (fightWin != null)   
        {
            // Removing a handler that was never added is a no-op in C#, so this runs safely for
            // every tag.
            fightWin.onAllAppearFinished -= this.ShowGuardianVectoryMessage;
        }
    }
    public void CallBack()
    {
        // The null check makes callBack optional for whoever creates this component.
        if (callBack != null)
        {
            callBack();
        }
    }

}
