using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// NGUI tweens driven by CommonEffectCfg. DoShowUp fades an object in while scaling it from
/// param1 to param2 times its own size, and plays the effect's sound when the tween starts; it
/// keeps the size each object had when first shown, so showing it again does not compound.
/// The static DoMoveTo and DoScaleTo only tween. All of them follow Time.timeScale.
/// </summary>
public class UIEffectUtil : MonoBehaviour
{
    private Dictionary<GameObject, Vector3> m_originalScales = new Dictionary<GameObject, Vector3>();

    public void DoShowUp(GameObject obj, CommonEffectCfg cfg, UITweener.OnFinished onFinished, bool playSound)
    {
        DoShowUp(obj, cfg, onFinished, 1f, 1f, playSound);
    }

    public void DoShowUp(GameObject obj, CommonEffectCfg cfg, UITweener.OnFinished onFinished, float scale, bool playSound)
    {
        DoShowUp(obj, cfg, onFinished, scale, scale, playSound);
    }

    /// <summary>
    /// scaleX and scaleY stretch the object's own size before the effect's factors apply.
    /// </summary>
    public void DoShowUp(GameObject obj, CommonEffectCfg cfg, UITweener.OnFinished onFinished, float scaleX, float scaleY, bool playSound)
    {
        Vector3 original;
        if (!m_originalScales.TryGetValue(obj, out original))
        {
            original = obj.transform.localScale;
            m_originalScales[obj] = original;
        }
        Vector3 size = new Vector3(original.x * scaleX, original.y * scaleY, original.z);

        obj.transform.localScale = size * cfg.param1;
        TweenScale scaleTween = TweenScale.Begin(obj, cfg.time, size * cfg.param2);
        Setup(scaleTween, cfg);
        if (onFinished != null)
        {
            scaleTween.onFinished += onFinished;
        }

        TweenAlpha alphaTween = TweenAlpha.Begin(obj, cfg.time, 1f);
        alphaTween.from = 0f;
        alphaTween.alpha = 0f;
        Setup(alphaTween, cfg);

        if (playSound && cfg.sound != null)
        {
            StartCoroutine(PlaySoundAfter(cfg.sound, cfg.delay));
        }
    }

    public static void DoMoveTo(GameObject obj, CommonEffectCfg cfg, Vector3 position, UITweener.OnFinished onFinished)
    {
        TweenPosition tween = TweenPosition.Begin(obj, cfg.time, position);
        Setup(tween, cfg);
        if (onFinished != null)
        {
            tween.onFinished += onFinished;
        }
    }

    public static void DoScaleTo(GameObject obj, CommonEffectCfg cfg, Vector3 scale, UITweener.OnFinished onFinished)
    {
        TweenScale tween = TweenScale.Begin(obj, cfg.time, scale);
        Setup(tween, cfg);
        if (onFinished != null)
        {
            tween.onFinished += onFinished;
        }
    }

    /// <summary>
    /// Scales to factor times the object's current scale.
    /// </summary>
    public static void DoScaleTo(GameObject obj, CommonEffectCfg cfg, float factor, UITweener.OnFinished onFinished)
    {
        DoScaleTo(obj, cfg, obj.transform.localScale * factor, onFinished);
    }

    /// <summary>
    /// Scales a unit-sized object from param1 to param2.
    /// </summary>
    public static void DoScaleTo(GameObject obj, CommonEffectCfg cfg, UITweener.OnFinished onFinished)
    {
        obj.transform.localScale = Vector3.one * cfg.param1;
        DoScaleTo(obj, cfg, Vector3.one * cfg.param2, onFinished);
    }

    static void Setup(UITweener tween, CommonEffectCfg cfg)
    {
        tween.method = cfg.method;
        tween.delay = cfg.delay;
        tween.ignoreTimeScale = false;
        tween.animationCurve = cfg.animationCurve;
    }

    IEnumerator PlaySoundAfter(AudioClip clip, float delay)
    {
        if (delay > 0f)
        {
            yield return new WaitForSeconds(delay);
        }

        if (SoundEffectsSettingState.soundEffectsOn)
        {
            NGUITools.PlaySound(clip);
        }
    }
}
