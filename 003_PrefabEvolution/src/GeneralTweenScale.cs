/*
 * Pops a set of objects in by scale: ShowScaleEffect resets each one to scaleFrom, activates it
 * and tweens it to scaleTo over scaleDuration with EaseOut. OnEnable hides all of them first. The
 * sound plays once per object, so five objects play it five times. The static instance points at
 * the most recently awakened component.
 */
using UnityEngine;

public class GeneralTweenScale : MonoBehaviour
{
    public float scaleDuration;

    public GameObject[] scaleEffectObjs;

    public AudioClip scaleSfx;

    public Vector3 scaleFrom;

    public Vector3 scaleTo;

    private static GeneralTweenScale _instance;
    public static GeneralTweenScale instance { get { return _instance; } }

    void Awake()
    {
        _instance = this;
    }

    void OnEnable()
    {
        foreach (GameObject obj in scaleEffectObjs)
        {
            NGUITools.SetActive(obj, false);
        }
    }

    public void ShowScaleEffect()
    {
        foreach (GameObject obj in scaleEffectObjs)
        {
            // Setting the scale before the tween starts keeps a previous run's scale from showing
            // for a frame.
            obj.transform.localScale = scaleFrom;
            this.TweenScale(obj, scaleDuration, scaleFrom, scaleTo);
        }
    }

    UITweener TweenScale(GameObject obj, float duration, Vector3 sfrom, Vector3 sTo)
    {
        NGUITools.SetActive(obj, true);
        if (scaleSfx != null)
        {
            NGUITools.PlaySound(scaleSfx);
        }
        TweenScale tween = UITweener.Begin<TweenScale>(obj, duration);
        tween.from = sfrom;
        tween.to = sTo;
        tween.method = UITweener.Method.EaseOut;
        return tween;
    }
}
