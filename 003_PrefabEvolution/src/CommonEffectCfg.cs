using System;
using UnityEngine;

/// <summary>
/// Settings of one UI tween (UIEffectUtil, DialogPopEffect): its duration, delay, easing and
/// sound. param1 and param2 are the start and end values of what the effect changes (a scale
/// factor, an alpha).
/// </summary>
[Serializable]
public class CommonEffectCfg
{
    public float time = 0.3f;
    public float delay;
    public AudioClip sound;
    public UITweener.Method method = UITweener.Method.Linear;
    public float param1;
    public float param2 = 1f;
    public AnimationCurve animationCurve;
}
