/*
 * Purchase confirmation dialog that shows the player's two currency balances, an item icon and an
 * optional background icon, and reports the choice through purchaseCallback. Unlike the prompt
 * dialog, both buttons wait for the disappear animation to finish, then deactivate the object and
 * invoke the callback with true or false.
 */
using System;
using UnityEngine;

public class DialogPurchase : DialogMessage
{
    public Action<bool> purchaseCallback;
    public UILabel[] buttonLables;
    public UILabel myCrystalLabel;
    public UILabel myGalaxyLabel;
    public UISprite itemIcon;
    public GameObject bgIcon;
    public AudioClip switchElementSound;

    /// <summary>
    /// SetButtons assigns these as label text without localization, so the defaults appear
    /// literally.
    /// </summary>
    static string[] DEFAULT_BUTTONS = { "YES", "NO" };

    void OnDisable()
    {
        SoundMgr.PlayWindowCloseSound();
    }

    void OnClickYes()
    {
        DialogPopEffect.Instnce.DisappearEffect(this.gameObject, ClickYesCallBack);
    }

    void ClickYesCallBack()
    {
        CLog.Log("DialogPurchase: YES");
        NGUITools.SetActive(gameObject, false);
        if (purchaseCallback != null)
        {
            purchaseCallback.Invoke(true);
        }
    }

    void OnClickNo()
    {
        DialogPopEffect.Instnce.DisappearEffect(this.gameObject, DisappearCallBack);
    }

    void DisappearCallBack()
    {
        CLog.Log("DialogPurchase: NO");
        NGUITools.SetActive(gameObject, false);
        if (purchaseCallback != null)
        {
            purchaseCallback.Invoke(false);
        }
    }

    public void SetButtons(string[] buttons)
    {
        if (buttons == null || buttons.Length != DEFAULT_BUTTONS.Length)
        {
            buttons = DEFAULT_BUTTONS;
        }
        var length = Mathf.Min(buttons.Length, buttonLables.Length);
        for (int i = 0; i < length; ++i)
        {
            buttonLables[i].text = buttons[i];
        }
    }

    public void SetMyAccoutInfo()
    {
        myCrystalLabel.text = PlayerDataMgr.Instance.SoftCurrency.ToString();
        myGalaxyLabel.text = PlayerDataMgr.Instance.HardCurrency.ToString();
    }

    public void SetItemIcon(string icon)
    {
        if (itemIcon == null)
        {
            return;
        }
        // The icon shows only when the name is non-empty and the atlas holds a sprite by that
        // name; in every other case its object is hidden.
        bool validSprite = false;
        if (!string.IsNullOrEmpty(icon))
        {
            itemIcon.spriteName = icon;
            if (itemIcon.GetAtlasSprite() != null)
            {
                validSprite = true;
            }
        }
        NGUITools.SetActive(itemIcon.gameObject, validSprite);
    }

    public void SetBgIcon(bool showBgIcon)
    {
        if (bgIcon == null)
        {
            return;
        }
        NGUITools.SetActive(bgIcon, showBgIcon);
    }
}
