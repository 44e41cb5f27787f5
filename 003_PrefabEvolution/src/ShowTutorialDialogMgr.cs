/*
 * Static helpers that show a one-message tutorial box. The four named creators pick a dialog type,
 * place it at the default position and show its button. All of them go through to the full
 * CreateDialog overload, which builds one TutorialDialogMessage with a top-anchored dialog
 * position and a left-anchored arrow position and hands it to MessageBox.TutorialIntroduce.
 */
using UnityEngine;

public class ShowTutorialDialogMgr
{
    /// <summary>
    /// Left at the float default of 0, so the named creators place the dialog at (0, -0.6).
    /// </summary>
    static float defaultDialog_X;
    static float defaultDialog_Y = -0.6f;
    /// <summary>
    /// 创建无提示框
    /// </summary>
    public static void CreateNoPicturesDialog(System.Collections.Generic.List<string> message_List, bool showArrow, float arrowAngle, float arrow_X, float arrow_Y, System.Action CallBack)
    {
        // Uses the 10-argument overload, so modal stays true and no relative object is given for
        // the arrow.
        CreateDialog(DialogTutorialIntroduce.TutorialDialogType.NoPictures,
            message_List,
            defaultDialog_X,
            defaultDialog_Y,
            true,
            showArrow,
            arrowAngle,
            arrow_X,
            arrow_Y,
            CallBack);
    }
    /// <summary>
    /// 创建训练家提示框
    /// </summary>
    public static void CreateTrainerDialog(System.Collections.Generic.List<string> message_List, bool showArrow, float arrowAngle, float arrow_X, float arrow_Y, System.Action CallBack)
    {
        CreateDialog(DialogTutorialIntroduce.TutorialDialogType.Trainer,
                    message_List,
                    defaultDialog_X,
                    defaultDialog_Y,
                    true,
                    showArrow,
                    arrowAngle,
                    arrow_X,
                    arrow_Y,
                    CallBack);
    }
    /// <summary>
    /// 创建赞助商提示框
    /// </summary>
    public static void CreateSponsorDialog(System.Collections.Generic.List<string> message_List, bool showArrow, float arrowAngle, float arrow_X, float arrow_Y, System.Action CallBack)
    {
        CreateDialog(DialogTutorialIntroduce.TutorialDialogType.sponsor,
                     message_List,
                     defaultDialog_X,
                     defaultDialog_Y,
                    true,
                    showArrow,
                    arrowAngle,
                    arrow_X,
                    arrow_Y,
                    CallBack);
    }
    /// <summary>
    /// 创建科学家提示框
    /// </summary>
    public static void CreateResearcherDialog(System.Collections.Generic.List<string> message_List, bool showArrow, float arrowAngle, float arrow_X, float arrow_Y, System.Action CallBack)
    {
        CreateDialog(DialogTutorialIntroduce.TutorialDialogType.Researcher,
                     message_List,
                     defaultDialog_X,
                     defaultDialog_Y,
                    true,
                    showArrow,
                    arrowAngle,
                    arrow_X,
                    arrow_Y,
                    CallBack);
    }
    /// <summary>
    /// 创建提示框
    /// </summary>
    public static void CreateDialog(DialogTutorialIntroduce.TutorialDialogType type,
        System.Collections.Generic.List<string> message_List,
        float dialog_X,
        float dialog_Y,
        bool showButton,
        bool showArrow,
        float arrowAngle,
        float arrow_X,
        float arrow_Y,
        System.Action CallBack,
        bool modal = true,
        GameObject relativeObj = null)
    {
        // Forwards with a null disable callback. Calls with ten arguments, or a bool in eleventh
        // place, resolve to this overload, since the other one has no default for its disable
        // callback.
        CreateDialog(type, message_List, dialog_X, dialog_Y, showButton, showArrow, arrowAngle, arrow_X, arrow_Y, CallBack, null, modal, relativeObj);
    }

    /// <summary>
    /// Takes a second callback that is forwarded to the message box alongside CallBack.
    /// </summary>
    public static void CreateDialog(DialogTutorialIntroduce.TutorialDialogType type,
        System.Collections.Generic.List<string> message_List,
        float dialog_X,
        float dialog_Y,
        bool showButton,
        bool showArrow,
        float arrowAngle,
        float arrow_X,
        float arrow_Y,
        System.Action CallBack,
        System.Action callBacKOnDisable,
        bool modal = true,
        GameObject relativeObj = null)
    {
        System.Collections.Generic.List<DialogTutorialIntroduce.TutorialDialogMessage> singleMessages
            = new System.Collections.Generic.List<DialogTutorialIntroduce.TutorialDialogMessage>();
        // dialog_X and dialog_Y are offsets against the top side, and no relative object is
        // passed.
        DialogTutorialIntroduce.TutorialDialogElementPosition dialogPos = DialogTutorialIntroduce.GetElementPosition(
            DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, dialog_X, dialog_Y);
        // The arrow offsets are against the left side of relativeObj and rotated by arrowAngle.
        DialogTutorialIntroduce.TutorialDialogElementPosition arrowPos = DialogTutorialIntroduce.GetElementPosition(
            DialogTutorialIntroduce.TutorialElementType.Arrow, relativeObj, UIAnchor.Side.Left, arrow_X, arrow_Y, true, arrowAngle);

        // One message is built from the whole message list, carrying the button and arrow flags.
        DialogTutorialIntroduce.TutorialDialogMessage singleMessage = DialogTutorialIntroduce.GetMessage(type, message_List, false, showButton, showArrow, null, new Rect(650f, 100f, -350f, 10f));

        System.Collections.Generic.List<DialogTutorialIntroduce.TutorialDialogElementPosition> positions
            = new System.Collections.Generic.List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
        // The message's positions list holds the dialog entry first, then the arrow entry.
        positions.Add(dialogPos);
        positions.Add(arrowPos);

        singleMessage.positions = positions;

        singleMessages.Add(singleMessage);

        // The box always receives a single-message list together with both callbacks and the modal
        // flag.
        MessageBox.TutorialIntroduce(singleMessages, CallBack, callBacKOnDisable, modal);
    }
}
