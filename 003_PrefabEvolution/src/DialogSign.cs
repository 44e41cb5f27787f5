/*
 * Sign-in prompt dialog. SetInfo fills the title, message, button text and icon, skipping any
 * widget that is unassigned. The sign button starts login on the platform chosen by login type and
 * then closes the dialog. Closing plays the shared disappear effect, and when that ends the screen
 * manager closes the DialogSign screen. PlayShow plays the pop-in effect.
 */
using UnityEngine;

public class DialogSign : MonoBehaviour
{
    //for platform login active
    public UILabel labelTitle;
    public UILabel labelMessage;
    public UILabel labelButton;
    public UISprite buttonIcon;

    void OnDisable()
    {
        SoundMgr.PlayWindowCloseSound();
    }

    public void SetInfo(string title, string message, string buttonDesc, string icon)
    {
        SetTitle(title);
        SetMessage(message);
        SetButtonDesc(buttonDesc);
        SetIcon(icon);
    }

    void SetTitle(string title)
    {
        if (labelTitle == null)
        {
            return;
        }
        labelTitle.text = title;
    }

    void SetMessage(string message)
    {
        if (labelMessage == null)
        {
            return;
        }
        labelMessage.text = message;
    }

    void SetButtonDesc(string buttonDesc)
    {
        if (labelButton == null)
        {
            return;
        }
        labelButton.text = buttonDesc;
    }

    void SetIcon(string icon)
    {
        if (buttonIcon == null)
        {
            return;
        }
        buttonIcon.spriteName = icon;
    }

    void OnSign()
    {
        var platform = PlatformMgr.GetPlatformByLoginType();
        // Login is started before the close animation begins; closing doesn't wait for it.
        platform.StartLoginToPlatform();
        OnClose();
    }

    void OnClose()
    {
        DialogPopEffect.Instnce.DisappearEffect(this.gameObject, DisappearCallBack);
    }

    void DisappearCallBack()
    {
        TUIScreenMgr.Instance.CloseScreen(UIObjects.UIScreen.DialogSign);
    }

    public void PlayShow()
    {
        DialogPopEffect.Instnce.PopupEffect(this.gameObject);
    }
}
