/*
 * Shows a one-entry trainer tutorial each time the Bag screen finishes sliding in from the lab
 * navigation bar, and hides it when the Bag screen starts sliding out. Start hooks the move-in and
 * move-out events of the Bag transition, and OnDisable unhooks them. While the message is up,
 * input is limited to key index 0 until the completion CallBack lifts the filter and notifies the
 * optional callBack.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class InventoryTutorial : MonoBehaviour
{
    public Action callBack;
    private NewSwitchScreen m_transition;

    void Start()
    {
        AddListenersForScreenTransition (UIObjects.UIScreen.Bag);
    }

    private void ShowTutorialMessage()
    {
        ControllerMgr.SetKeyFilter(new List<int> { 0 });
        List<DialogTutorialIntroduce.TutorialDialogMessage> messages = new List<DialogTutorialIntroduce.TutorialDialogMessage>();

        // Anchors the dialog bottom-left at a pixel offset of 450,350, because relative is false.
        var position = DialogTutorialIntroduce.GetElementPosition(
            DialogTutorialIntroduce.TutorialElementType.DialogMain,
            null,
            UIAnchor.Side.BottomLeft,
            450,
            350,
            false,
            0);
        List<string> msg = new List<string>();
        msg.Add(Localization.Localize("Tutorial_InventoryScreen_Intro2"));
        // Trainer portrait with a button, no arrow and the collider disabled. The entry callback
        // is null, so nothing runs when it is first shown; no completion flag is checked, so the
        // message appears on every move-in.
        var temp = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.Trainer,
            msg,
            false,
            true,
            false,
            null,
            new Rect(650, 100, -350, 10));
        temp.positions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition> {position};
        messages.Add(temp);
        MessageBox.TutorialIntroduce(messages, CallBack, true);
    }

    void OnDisable()
    {
        RemoveListenersForScreenTransition(UIObjects.UIScreen.Bag);
    }

    private void AddListenersForScreenTransition(UIObjects.UIScreen screen)
    {
        var tierBar = TUIScreenMgr.Instance.GetNavigationBarComponent(UIObjects.UIScreen.LabNavigationBar);
        // Without the lab navigation bar no listeners are added, and the tutorial stays hidden.
        if (tierBar == null)
        {
            return;
        }
        m_transition = tierBar.GetScreenTransition(screen);
        m_transition.OnMoveInFinish += OnMoveInFinish;
        m_transition.OnMoveOutStart += OnMoveOutStart;
    }

    private void RemoveListenersForScreenTransition(UIObjects.UIScreen screen)
    {
        if (m_transition == null)
        {
            return;
        }
        m_transition.OnMoveInFinish -= OnMoveInFinish;
        m_transition.OnMoveOutStart -= OnMoveOutStart;

        // Cleared so that a repeated call returns early.
        m_transition = null;
    }

    private void OnMoveInFinish()
    {
        ShowTutorialMessage();
    }

    private void OnMoveOutStart()
    {
        MessageBox.HideIntroduceDialog();
    }
    private void CallBack()
    {
        ControllerMgr.CloseKeyFilter();
        if (callBack != null)
        {
            callBack();
        }
    }
}
