/*
 * Plays a one-shot ring on clickEffect when this object is clicked, optionally only while the main
 * screen is current. OnClick starts a scale tween toward targetEffectRing and a fade from
 * formAlpha to 0. When the fade finishes, the scale captured in Awake is restored, isPlaying is
 * cleared, and the method named in sendMethod is called via SendMessage if one is set.
 */
using UnityEngine;

public class GeneralRingEffect : MonoBehaviour
{
    public GameObject clickEffect;

    public float ClickEffectDuration;

    public Vector3 targetEffectRing;

    /// <summary>
    /// The clickEffect scale captured once in Awake; it is restored after each effect so repeated
    /// clicks start from the same size.
    /// </summary>
    private Vector3 mScale;

    public string sendMethod;

    public bool checkCurrentScreen;

    private bool isPlaying;

    public bool IsPlaying { get { return isPlaying; } }

    public float formAlpha = 0.5f;

    void OnEnable()
    {
        isPlaying = false;
    }

    void Awake()
    {
        this.mScale = this.clickEffect.transform.localScale;
    }

    public void OnClick()
    {
        // With checkCurrentScreen off, the effect plays on any screen.
        if (TUIScreenMgr.Instance.GetCurrentScreen() != UIObjects.UIScreen.Main && checkCurrentScreen)
        {
            return;
        }

        NGUITools.SetActive(clickEffect, true);

        float duration = this.ClickEffectDuration;

        this.TweenScale(this.clickEffect, duration, this.targetEffectRing);

        UITweener tweenAlpha = TweenAlpha(this.clickEffect, duration);

        tweenAlpha.onFinished = this.OnEffectFinished;

        isPlaying = true;
    }

    void OnEffectFinished(UITweener tween)
    {
        isPlaying = false;

        this.RestoreScale(this.clickEffect);

        if (!string.IsNullOrEmpty(sendMethod))
        {
            // SendMessage calls the named method on the components of this GameObject.
            this.SendMessage(sendMethod);
        }
    }

    UITweener TweenScale(GameObject obj, float duration, Vector3 size)
    {
        TweenScale tween = UITweener.Begin<TweenScale>(obj, duration);
        // Starts from the current scale, so a click during a running effect continues from
        // wherever the ring is.
        tween.from = obj.transform.localScale;
        tween.to = size;
        tween.method = UITweener.Method.EaseOut;
        return tween;
    }

    UITweener TweenAlpha(GameObject obj, float duration)
    {
        return TweenAlpha(obj, duration, 1f, 0f);
    }

    UITweener TweenAlpha(GameObject obj, float duration, float fromAlpha, float toAlpha)
    {
        // The alpha always runs from formAlpha to 0 with EaseOut.
        TweenAlpha tween = UITweener.Begin<TweenAlpha>(obj, duration);
        tween.from = this.formAlpha;
        tween.to = 0f;
        tween.method = UITweener.Method.EaseOut;
        return tween;
    }

    void RestoreScale(GameObject obj)
    {
        obj.transform.localScale = this.mScale;
    }
}
