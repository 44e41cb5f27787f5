/*
 * Plays the scale-and-fade tweens that open and close dialog objects, using serialized effect
 * settings. Opening runs two scale stages in sequence (showEffect, then showEffect2 once the first
 * finishes) alongside one alpha tween from 0 to 1. Closing runs hideEffect with a fade from 1 to
 * 0. Awake publishes a static instance for dialogs to call, and the target object and callbacks
 * live in fields, so only the latest call's callbacks are kept.
 */
using System;
using UnityEngine;

public class DialogPopEffect : MonoBehaviour
{
    public CommonEffectCfg showEffect;
    public CommonEffectCfg showEffect2;
    public CommonEffectCfg hideEffect;
    public CommonEffectCfg alphaEffect;
    private static DialogPopEffect m_instance;
    public Action onFinishedCallBack;
    public Action onAppearFinishedCallBack;
    /// <summary>
    /// Remembers the object from PopupEffect so the second scale stage can target it; a new
    /// PopupEffect before the first stage ends redirects that stage.
    /// </summary>
    private GameObject gameObj;
    public static DialogPopEffect Instnce
    {
        get
        {
            return m_instance;
        }
    }
    void Awake()
    {
        m_instance = this;
    }
    public void PopupEffect(GameObject obj)
    {
        PopupEffect(obj, null);
    }
    public void PopupEffect(GameObject obj, Action callBack)
    {
        onAppearFinishedCallBack = callBack;
        gameObj = obj;
        DoScaleTo(obj, showEffect, OnScaleBiggerFinished);
        // alphaEffect is shared by show and hide, so both endpoints are rewritten before each use.
        alphaEffect.param1 = 0;
        alphaEffect.param2 = 1;
        DoAlphaTo(obj, alphaEffect, null);
    }
    public void DisappearEffect(GameObject obj, Action onFinished)
    {
        onFinishedCallBack = onFinished;
        DoScaleTo(obj, hideEffect, OnDisappearFinished);
        alphaEffect.param1 = 1;
        alphaEffect.param2 = 0;
        DoAlphaTo(obj, alphaEffect, null);
    }
    void OnDisappearFinished(UITweener tween)
    {
        if (onFinishedCallBack != null)
            onFinishedCallBack();

    }
    void OnScaleBiggerFinished(UITweener tween)
    {
        DoScaleTo(gameObj, showEffect2, OnDialogAppearFinished);
    }
    void OnDialogAppearFinished(UITweener tween)
    {
        if (onAppearFinishedCallBack != null)
            onAppearFinishedCallBack();
    }
    /// <summary>
    /// Snaps to a uniform scale of param1, then tweens to param2; for example, param1 0.5 and
    /// param2 1 grows from half size to full over cfg.time.
    /// </summary>
    void DoScaleTo(GameObject obj, CommonEffectCfg cfg, UITweener.OnFinished onFinished)
    {
        Vector3 toValue = Vector3.one * cfg.param2;
        obj.transform.localScale = Vector3.one * cfg.param1;
        var tween = TweenScale.Begin(obj, cfg.time, toValue);
        tween.method = cfg.method;
        // false makes the tween follow Time.timeScale, so a paused game also pauses the effect.
        tween.ignoreTimeScale = false;
        tween.delay = cfg.delay;
        tween.animationCurve = cfg.animationCurve;
        tween.onFinished += onFinished;
    }
    void DoAlphaTo(GameObject obj, CommonEffectCfg cfg, UITweener.OnFinished onFinished)
    {
        // The start alpha is applied directly only when the object has a UIPanel; otherwise param1
        // is not applied.
        UIPanel panel = obj.GetComponent<UIPanel>();
        if (panel != null)
        {
            panel.alpha = cfg.param1;
        }
        var tween = TweenAlpha.Begin(obj, cfg.time, cfg.param2);
        tween.method = cfg.method;
        tween.ignoreTimeScale = false;
        tween.delay = cfg.delay;
        tween.animationCurve = cfg.animationCurve;
        tween.onFinished += onFinished;
    }
}
