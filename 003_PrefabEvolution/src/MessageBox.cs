using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens the game's dialogs. Each call pops up the dialog's screen through TUIScreenMgr, fills the
/// dialog component on it and sets its callbacks. A dialog object is reused between calls, so every
/// callback field is set each time, to null when the call has none.
/// </summary>
public static class MessageBox
{
    // ----- messages -----

    public static void Show(string message)
    {
        Show(message, string.Empty, false, null);
    }

    public static void Show(string message, string title)
    {
        Show(message, title, false, null);
    }

    public static void Show(string message, string title, Action callback)
    {
        Show(message, title, false, callback);
    }

    public static void Show(string message, bool backBtnActive, Action callback)
    {
        Show(message, string.Empty, backBtnActive, callback);
    }

    static void Show(string message, string title, bool backBtnActive, Action callback)
    {
        DialogMessage dialog = OpenDialog<DialogMessage>(UIObjects.UIScreen.DialogMessage);
        if (dialog == null)
        {
            return;
        }

        dialog.messageCallback = callback;
        dialog.messageCallbackWithPassby = null;
        dialog.callbackPassby = null;
        dialog.SetInfo(message, title, null, backBtnActive, true);
        dialog.SetPopupMusic();
        dialog.PlayShow();
    }

    /// <summary>
    /// The network error message with one button; pressing it hands the failed request to onRetry.
    /// </summary>
    public static void ShowForNetworkRetry(Action<object> onRetry, NetworkClient.RequestInfo request)
    {
        DialogMessage dialog = OpenDialog<DialogMessage>(UIObjects.UIScreen.DialogNetworkPrompt);
        if (dialog == null)
        {
            return;
        }

        dialog.messageCallback = null;
        dialog.messageCallbackWithPassby = onRetry;
        dialog.callbackPassby = request;
        dialog.SetInfo(Localization.Localize(NetworkClient.PROMPT_NETWORK_ERROR_RETRY_MSG), string.Empty, null, false, true);
        dialog.SetPopupMusic();
        dialog.PlayShow();
    }

    /// <summary>
    /// A small message naming something that just happened (e.g. a purchase), with its icon.
    /// </summary>
    public static void ShowReminder(string title, string message, string icon)
    {
        DialogMessage dialog = OpenDialog<DialogMessage>(UIObjects.UIScreen.DialogRemindMessage);
        if (dialog == null)
        {
            return;
        }

        dialog.messageCallback = null;
        dialog.messageCallbackWithPassby = null;
        dialog.callbackPassby = null;
        dialog.SetInfo(message, title, icon);
        dialog.SetPopupMusic();
        dialog.PlayShow();
    }

    // ----- yes / no prompts -----

    public static void Prompt(string message, Action<bool> callback)
    {
        Prompt(message, string.Empty, callback);
    }

    public static void Prompt(string message, string title, Action<bool> callback)
    {
        Prompt(message, title, null, false, DialogPrompt.ButtonType.Yes, callback, null);
    }

    public static void Prompt(string message, string title, Action<bool> callback, string[] buttons)
    {
        Prompt(message, title, null, false, DialogPrompt.ButtonType.Yes, callback, buttons);
    }

    public static void Prompt(string message, DialogPrompt.ButtonType defaultButton, Action<bool> callback)
    {
        Prompt(message, string.Empty, null, false, defaultButton, callback, null);
    }

    /// <summary>
    /// buttons are the localization keys of the two button labels (yes, no); keys assigns the
    /// controller buttons to them. Null takes the dialog's defaults.
    /// </summary>
    public static void Prompt(string message, string title, string icon, bool showItem,
                              DialogPrompt.ButtonType defaultButton, Action<bool> callback,
                              string[] buttons, ControllerButtonType[] keys = null)
    {
        DialogPrompt dialog = OpenPrompt(message, title, icon, showItem, defaultButton, buttons, keys);
        if (dialog == null)
        {
            return;
        }

        dialog.promptCallback = callback;
    }

    /// <summary>
    /// A yes/no prompt after a failed request: the answer comes back with the request.
    /// </summary>
    public static void NetworkPrompt(string message, Action<bool, object> callback, NetworkClient.RequestInfo request)
    {
        DialogPrompt dialog = OpenPrompt(message, string.Empty, null, false, DialogPrompt.ButtonType.Yes, null, null);
        if (dialog == null)
        {
            return;
        }

        dialog.promptCallbackWithPassby = callback;
        dialog.callbackPassby = request;
    }

    static DialogPrompt OpenPrompt(string message, string title, string icon, bool showItem,
                                   DialogPrompt.ButtonType defaultButton, string[] buttons, ControllerButtonType[] keys)
    {
        DialogPrompt dialog = OpenDialog<DialogPrompt>(UIObjects.UIScreen.DialogPrompt);
        if (dialog == null)
        {
            return null;
        }

        dialog.promptCallback = null;
        dialog.promptCallbackWithPassby = null;
        dialog.callbackPassby = null;
        dialog.messageCallback = null;
        dialog.messageCallbackWithPassby = null;

        dialog.SetInfo(message, title, icon, false, true);
        dialog.SetButtons(buttons);
        dialog.SetDefaultButton(defaultButton);
        dialog.SetTUIKeys(keys);
        dialog.SetItemInfo(showItem);
        dialog.SetPopupMusic();
        dialog.PlayShow();
        return dialog;
    }

    // ----- tutorial dialog -----

    public static void TutorialIntroduce(List<DialogTutorialIntroduce.TutorialDialogMessage> messages, Action callback, bool modal)
    {
        TutorialIntroduce(messages, callback, null, modal);
    }

    /// <summary>
    /// Shows the messages one after the other; callback runs when the last one is confirmed and
    /// onHidden when the dialog has moved out. A modal dialog takes the controller while a message
    /// shows its button.
    /// </summary>
    public static void TutorialIntroduce(List<DialogTutorialIntroduce.TutorialDialogMessage> messages, Action callback, Action onHidden, bool modal)
    {
        DialogTutorialIntroduce dialog = OpenDialog<DialogTutorialIntroduce>(UIObjects.UIScreen.TutorialIntroduceDialog);
        if (dialog == null)
        {
            return;
        }

        dialog.motai = modal;
        dialog.messageCallback = callback;
        dialog.OnHidePositionFinished = onHidden;
        dialog.SetInfo(messages);
    }

    public static void HideIntroduceDialog()
    {
        DialogTutorialIntroduce dialog = DialogTutorialIntroduce.Instance;
        if (dialog == null || !dialog.gameObject.activeSelf)
        {
            return;
        }

        dialog.ForceInactiveDialog();
    }

    // ----- other dialogs -----

    public static void ShowReward(List<PropertyReward> rewards)
    {
        DialogGetReward dialog = OpenDialog<DialogGetReward>(UIObjects.UIScreen.DialogGetReward);
        if (dialog == null)
        {
            return;
        }

        dialog.ShowRewards(rewards);
    }

    /// <summary>
    /// Queues the achievements on the completion pop-up; callback runs, and the screen closes, when
    /// the last one has been shown. Closing on top, it gives the top back to the screen it came up
    /// over: a lesson's line may have handed the top on (SwapTopScreen) while it was up.
    /// </summary>
    public static void ShowCompletionAchievement(List<AchievementInfo> achievements, Action callback)
    {
        AchievementCompletedMgr dialog = OpenDialog<AchievementCompletedMgr>(UIObjects.UIScreen.DialogAchievementCompletion);
        if (dialog == null)
        {
            return;
        }

        UIObjects.UIScreen under = TUIScreenMgr.Instance.GetPrevScreen();
        dialog.Set(achievements, delegate
        {
            bool onTop = TUIScreenMgr.Instance.IsScreenAtTop(UIObjects.UIScreen.DialogAchievementCompletion);
            TUIScreenMgr.Instance.CloseScreen(UIObjects.UIScreen.DialogAchievementCompletion);
            if (onTop && !TUIScreenMgr.Instance.IsScreenAtTop(under))
            {
                TUIScreenMgr.Instance.MoveScreenToTop(under);
            }
            if (callback != null)
            {
                callback();
            }
        });
    }

    public static void ShowDialogBossFightWin(OpponentInfo opponent, OpponentInfo finalBoss, Texture sceneBackground, string sceneName, string sceneTag)
    {
        // The result (or level-up) screen gives way to the dialog, as FightMgr's screen-change handler expects.
        TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.DialogBossFightWin, false);
        GameObject go = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.DialogBossFightWin, true);
        FightBossWin dialog = go == null ? null : go.GetComponent<FightBossWin>();
        if (dialog == null)
        {
            return;
        }

        dialog.SetInfo(opponent, finalBoss, sceneBackground, sceneName, sceneTag);
    }

    public static void ShowEntryLink()
    {
        DialogEnterLinkCode dialog = OpenDialog<DialogEnterLinkCode>(UIObjects.UIScreen.DialogEnterLinkCode);
        if (dialog == null)
        {
            return;
        }

        dialog.PlayShow();
    }

    public static void ShowLink(string title, bool iconEnable)
    {
        DialogLink dialog = OpenDialog<DialogLink>(UIObjects.UIScreen.DialogLink);
        if (dialog == null)
        {
            return;
        }

        dialog.SetInfo(title, iconEnable);
        dialog.PlayShow();
    }

    /// <summary>
    /// The jockey info box; onIconChanged gets the new icon id when the player picks another one
    /// through the box's icon button.
    /// </summary>
    public static void ShowJockeyInfo(Action<int> onIconChanged)
    {
        DialogJockeyInfo dialog = OpenDialog<DialogJockeyInfo>(UIObjects.UIScreen.DialogJockeyInfo);
        if (dialog == null)
        {
            return;
        }

        ChangeHeadIcon changeIcon = dialog.GetComponentInChildren<ChangeHeadIcon>();
        if (changeIcon != null)
        {
            changeIcon.OnIconChanged = onIconChanged;
        }
    }

    /// <summary>
    /// Pops up the screen, or brings it to the top when it is open already, and returns its dialog
    /// component; null (logged) when the screen has no such component.
    /// </summary>
    static T OpenDialog<T>(UIObjects.UIScreen screen) where T : Component
    {
        GameObject go = ScreenFactory.Instance.LoadElement(screen, true);
        if (go == null)
        {
            return null;
        }

        T dialog = go.GetComponent<T>();
        if (dialog == null)
        {
            CLog.LogError("MessageBox: screen " + screen + " has no " + typeof(T).Name);
            return null;
        }

        TUIScreenMgr screenMgr = TUIScreenMgr.Instance;
        if (screenMgr.FindScreenIndex(screen) >= 0)
        {
            screenMgr.MoveScreenToTop(screen);
        }
        else
        {
            screenMgr.PopUpScreen(screen, true);
        }
        return dialog;
    }
}
