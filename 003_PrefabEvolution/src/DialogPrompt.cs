/*
 * Yes/no prompt dialog built on DialogMessage. Callers set button labels, controller keys, the
 * default-button look and an optional price icon, then get the answer through one or both
 * callbacks. Either button starts the shared disappear animation and invokes the callbacks with
 * true or false right away. The screen manager closes the screen only once the animation ends, and
 * callbackPassby goes back unchanged to the two-argument callback.
 */
using System;
using UnityEngine;

public class DialogPrompt : DialogMessage
{
    /// <summary>
    /// Empty is -1 and Yes, No, Both and normal follow as 0 to 3; SetDefaultButton treats normal
    /// differently from all the others.
    /// </summary>
    public enum ButtonType
    {
        Empty = -1,
        Yes = 0,
        No = (Yes + 1),
        Both = (No + 1),
        normal = (Both + 1),
    }

    /// <summary>
    /// Sprite names for the button looks; only BUTTON_NORMAL is assigned in this class.
    /// </summary>
    const string BUTTON_HIGHLIGHT = "root_screen_button_selected";
    const string BUTTON_NORMAL = "root_screen_button_unselect";

    public Action<bool> promptCallback;
    public Action<bool, System.Object> promptCallbackWithPassby;
    public System.Object callbackPassby;

    public GameObject noButtonObject;

    public UIGridForBuff uigrd;

    public UILabel[] buttonLables;

    public TUIKey[] tuiKeys;

    public UISprite priceIcon;

    public AudioClip switchElementSound;
    public UISprite spriteYes;
    public UISprite spriteNo;
    static string[] DEFAULT_BUTTONS = { "DIALOG_YES", "DIALOG_NO" };

    void OnDisable()
    {
        SoundMgr.PlayWindowCloseSound();
    }

    void OnClickYes()
    {
        CLog.Log("DialogPrompt: YES");
        CloseCurrentScreen();
        // Callbacks run right after the close animation starts, while the dialog is still active,
        // not after the screen has closed.
        if (promptCallback != null)
        {
            promptCallback.Invoke(true);
        }
        if (promptCallbackWithPassby != null)
        {
            promptCallbackWithPassby.Invoke(true, callbackPassby);
        }
    }

    void OnClickNo()
    {
        CLog.Log("DialogPrompt: NO");
        CloseCurrentScreen();
        if (promptCallback != null)
        {
            promptCallback.Invoke(false);
        }
        if (promptCallbackWithPassby != null)
        {
            promptCallbackWithPassby.Invoke(false, callbackPassby);
        }
    }

    public void CloseCurrentScreen()
    {
        DialogPopEffect.Instnce.DisappearEffect(this.gameObject, DisappearCallBack);
    }

    void DisappearCallBack()
    {
        TUIScreenMgr.Instance.CloseScreen(UIObjects.UIScreen.DialogPrompt);
    }

    public void SetTUIKeys(ControllerButtonType[] controlKeys)
    {
        if (tuiKeys == null || tuiKeys.Length == 0)
        {
            return;
        }
        // Missing keys, or a count that differs from tuiKeys, fall back to the pair B, A, which is
        // assigned to tuiKeys by index.
        if (controlKeys == null || controlKeys.Length == 0 || controlKeys.Length != tuiKeys.Length)
        {
            controlKeys = new ControllerButtonType[] { ControllerButtonType.B, ControllerButtonType.A };
        }
        for (int i = 0; i < tuiKeys.Length; i++)
        {
            tuiKeys[i].Button = controlKeys[i];
        }
    }

    public void SetButtons(string[] buttons)
    {
        // Any array that is not exactly two long is replaced by the defaults; entries are
        // localization keys, translated before display.
        if (buttons == null || buttons.Length != DEFAULT_BUTTONS.Length)
        {
            buttons = DEFAULT_BUTTONS;
        }
        var length = Mathf.Min(buttons.Length, buttonLables.Length);
        for (int i = 0; i < length; ++i)
        {
            buttonLables[i].text = Localization.Localize(buttons[i]);
        }
    }

    public void SetDefaultButton(ButtonType buttonType = ButtonType.Yes)
    {
        // normal shows the back button and hides the No button; every other type does the reverse,
        // and the grid is repositioned for the changed layout.
        bool value = buttonType == ButtonType.normal;
        if (backButton != null) backButton.SetActive(value);
        if (noButtonObject) noButtonObject.SetActive(!value);
        if (uigrd != null) uigrd.Reposition();

        // These switches only reset sprites to the unselected look: Yes keeps its sprite for Yes
        // and Both, and No keeps its sprite for No and Both.
        if (spriteYes != null)
        {
            switch (buttonType)
            {
                case ButtonType.Yes:
                case ButtonType.Both:
                    break;
                default:
                    spriteYes.spriteName = BUTTON_NORMAL;
                    break;
            }
        }
        if (spriteNo != null)
        {
            switch (buttonType)
            {
                case ButtonType.No:
                case ButtonType.Both:
                    break;
                default:
                    spriteNo.spriteName = BUTTON_NORMAL;
                    break;
            }
        }
    }

    public void SetItemInfo(bool showItem)
    {
        if (priceIcon == null)
        {
            return;
        }
        UIAnchor anchor = priceIcon.GetComponent<UIAnchor>();
        // English uses a wider left offset of -145 pixels against -60 for other languages; y is 10
        // in both.
        if (Localization.instance.currentLanguage == "English")
        {

            anchor.pixelOffset.x = -145f;
            anchor.pixelOffset.y = 10f;
        }
        else
        {
            anchor.pixelOffset.x = -60f;
            anchor.pixelOffset.y = 10f;
        }
        NGUITools.SetActive(priceIcon.gameObject, showItem);
    }
}
