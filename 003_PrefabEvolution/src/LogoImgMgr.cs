/*
 * Shows the launch logos. Both sprites start transparent in Awake, and the static DisplayLogo sets
 * the localized sprite name, then either fades both to full alpha over duration or shows them at
 * once.
 */
using UnityEngine;
using System;

public class LogoImgMgr : MonoBehaviour
{
    private static LogoImgMgr s_instance;
    public UISprite commonLogo; // common logo on the top
    public UISprite localizedLogo; // EN and CN logo on the bottom
    public float duration = 0.3f;

    private void Awake()
    {
        s_instance = this;
        commonLogo.alpha = 0;
        localizedLogo.alpha = 0;
    }

    private void _displayLogo(Boolean playAnimation)
    {
        // The sprite name comes from the localization table, so each language selects its own
        // sprite.
        localizedLogo.spriteName = Localization.Localize("Logo_Launch");

        if (playAnimation)
        {
            // display with animation
            TweenAlpha.Begin(commonLogo.gameObject, duration, 1);
            TweenAlpha.Begin(localizedLogo.gameObject, duration, 1);
        }
        else
        {
            // display immediately
            commonLogo.alpha = 1;
            localizedLogo.alpha = 1;
        }
    }

    public static void DisplayLogo(Boolean playAnimation)
    {
        // Does nothing if no LogoImgMgr has awakened yet.
        if(s_instance == null)
        {
            return;
        }

        s_instance._displayLogo(playAnimation);
    }
}
