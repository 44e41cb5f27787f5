/*
 * Slides a set of configured objects in two stages and keeps the section's navigation off until
 * every object has finished its first stage. OnEnable hides the objects, resets the counter and
 * disables UINavigableScreen. StartDetailShift moves each object to positionFrom and tweens it by
 * offset1. Each finish calls OnFirstShiftFinished, which tweens that object by offset2 and, once
 * as many finishes as there are shifts entries have arrived, re-enables navigation.
 */
using UnityEngine;

public class GeneralTweenPostion : MonoBehaviour
{
    [System.Serializable]
    public class ShiftEffectCfg
    {
        public GameObject shiftEffectObj;
        public float duration;
        public Vector3 positionFrom;
        public Vector3 offset1;
        public Vector3 offset2;
    }

    public ShiftEffectCfg[] shifts;

    public GameObject section;

    public AudioClip moveSfx;

    /// <summary>
    /// Counts first-stage tweens that have finished; OnEnable resets it to zero.
    /// </summary>
    int index;

    /// <summary>
    /// The most recently awakened instance is the one reachable through instance.
    /// </summary>
    static GeneralTweenPostion _instance;
    public static GeneralTweenPostion instance { get { return _instance; } }

    void Awake()
    {
        _instance = this;
    }

    void OnEnable()
    {
        index = 0;

        //DialogTutorial mask init
        foreach (ShiftEffectCfg effect in shifts)
        {
            NGUITools.SetActive(effect.shiftEffectObj, false);
        }
        UINavigableScreen nav = section.GetComponent<UINavigableScreen>();
        nav.enabled = false;
    }

    public void StartDetailShift()
    {
        foreach (ShiftEffectCfg effect in shifts)
        {
            effect.shiftEffectObj.transform.localPosition = effect.positionFrom;
            UITweener tween = this.TweenPositionIn(effect.shiftEffectObj, effect.duration, effect.offset1);
            tween.onFinished = OnFirstShiftFinished;
        }

        return;
    }

    void OnFirstShiftFinished(UITweener tween)
    {
        // shifts[index] is the fallback entry; the loop replaces it with the entry whose object is
        // the one that finished its tween.
        ShiftEffectCfg shift = shifts[index];
        foreach (ShiftEffectCfg effect in shifts)
        {
            if (effect.shiftEffectObj == tween.gameObject)
            {
                shift = effect;
            }
        }
        this.TweenPositionOut(shift.shiftEffectObj, shift.duration, shift.offset2);
        index++;

        // Navigation comes back only after the last first-stage finish.
        if (index >= shifts.Length)
        {
            UINavigableScreen nav = section.GetComponent<UINavigableScreen>();
            nav.enabled = true;
        }
    }

    UITweener TweenPositionIn(GameObject obj, float duration, Vector3 offset)
    {
        NGUITools.SetActive(obj, true);
        if (moveSfx != null)
        {
            NGUITools.PlaySound(moveSfx);
        }

        TweenPosition tween = UITweener.Begin<TweenPosition>(obj, duration);
        tween.from = obj.transform.localPosition;
        // Offsets are relative, so an object ends at positionFrom + offset1 + offset2.
        tween.to = tween.from + offset;
        tween.method = UITweener.Method.EaseIn;

        return tween;
    }

    UITweener TweenPositionOut(GameObject obj, float duration, Vector3 offset)
    {
        TweenPosition tween = UITweener.Begin<TweenPosition>(obj, duration);
        tween.from = obj.transform.localPosition;
        tween.to = tween.from + offset;
        tween.method = UITweener.Method.EaseOut;
        return tween;
    }
}
