/*
 * Plays a combo banner each time the fight manager raises a combo event. The banner resets to
 * positionFrom and grows from tempScale to 1.2 while its sprite and label fade in. A ring effect
 * then scales up and fades out, and finally the banner shrinks back and fades after comboDelay.
 * Each stage starts the next through iTween's oncomplete callback by method name. The subscription
 * follows OnEnable and OnDisable.
 */
using UnityEngine;

public class SequenceAniMgr : MonoBehaviour
{
    public GameObject comboObj;
    public GameObject ringEffect;
    public Vector3 positionFrom;

    public float tempScale;
    public float ringScale;
    public float comboDuration;
    public float ringDuration;
    public float moveDuration;
    public float comboDelay;

    private UISprite comboSprite;
    private UILabel comboName;

    // Use this for initialization
    void Start()
    {
        // The children must be named ComboSprite and Label, or Start throws a null reference.
        comboSprite = comboObj.transform.Find("ComboSprite").GetComponent<UISprite>();
        comboName = comboObj.transform.Find("Label").GetComponent<UILabel>();
        comboObj.transform.localScale = Vector3.one * tempScale;
    }

    /// <summary>
    /// Subscribes only if FightMgr already exists when this is enabled; a manager created later is
    /// not hooked.
    /// </summary>
    void OnEnable()
    {
        if (FightMgr.Instance != null)
        {
            FightMgr.Instance.onFightEvent += HandleFightEvent;
        }
    }

    void OnDisable()
    {
        if (FightMgr.Instance != null)
        {
            FightMgr.Instance.onFightEvent -= HandleFightEvent;
        }

    }

    void HandleFightEvent(BaseEventArgs args)
    {
        // Uses an exact type match, so a subclass of ComboEventArgs is ignored.
        System.Type type = args.GetType();
        if (type == typeof(ComboEventArgs))
        {
            HandleComboEvent(args as ComboEventArgs);
        }
    }

    void HandleComboEvent(ComboEventArgs args)
    {
        NGUITools.SetActive(comboObj, true);
        comboName.text = args.combo.LocalizedName;
        PlayComboAni();
    }

    void PlayComboAni()
    {
        SoundMgr.PlayComboSound();
        comboObj.transform.localPosition = positionFrom;
        // The ring scale is reset each time, so a second combo starts from 1 and not from
        // ringScale.
        ringEffect.transform.localScale = Vector3.one;

        TweenAlpha(comboSprite.gameObject, comboDuration, 0.0f, 1.0f);
        TweenAlpha(comboName.gameObject, comboDuration, 0.0f, 1.0f);
        
        iTween.ScaleTo(comboObj, iTween.Hash("scale", Vector3.one * 1.2f, "time", comboDuration, "easetype",
                                            iTween.EaseType.easeInQuad, "oncomplete", "OnComboScaleComplete", "oncompletetarget", gameObject));
    }

    void OnComboScaleComplete()
    {
        NGUITools.SetActive(ringEffect, true);

        iTween.ScaleTo(ringEffect, iTween.Hash("scale", Vector3.one * ringScale, "time", ringDuration, "easetype",
                                               iTween.EaseType.easeOutQuad, "oncomplete", "OnRingScaleComplete", "oncompletetarget", gameObject));
        TweenAlpha(ringEffect, ringDuration, 1.0f, 0.0f);

    }

    void OnRingScaleComplete()
    {
        iTween.ScaleTo(comboObj, iTween.Hash("scale",
                                             Vector3.one * tempScale,
                                             "time", comboDuration,
                                             "easetype", iTween.EaseType.easeOutQuad,
                                             "delay", comboDelay));
        TweenAlpha(comboSprite.gameObject, comboDuration, 1.0f, 0.0f, comboDelay);
        TweenAlpha(comboName.gameObject, comboDuration, 1.0f, 0.0f, comboDelay);
    }

    /// <summary>
    /// Restarts an NGUI alpha tween on obj with explicit from and to values, an ease-out curve and
    /// an optional delay, and returns it for further setup.
    /// </summary>
    UITweener TweenAlpha(GameObject obj, float duration, float fromAlpha, float toAlpha, float delay = 0)
    {
        TweenAlpha tween = UITweener.Begin<TweenAlpha>(obj, duration);
        tween.from = fromAlpha;
        tween.to = toAlpha;
        tween.method = UITweener.Method.EaseOut;
        tween.delay = delay;
        return tween;
    }
}
