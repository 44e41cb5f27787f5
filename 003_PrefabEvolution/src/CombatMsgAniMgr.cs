/*
 * Shows one animated combat message at a time under blockRoot. Each Create call clears earlier
 * messages, instantiates the prefab, styles its child "Label" and starts a scale tween. That
 * tween's completion callback runs a second phase: a fade-out for block messages, or a move and
 * shrink for scrape messages. The effect ring restarts at a tenth of its scale for every message
 * and grows and fades with it. The completion callbacks act on the last created combatMsgObj, so a
 * new message becomes the target of any callback still pending.
 */
using UnityEngine;

public class CombatMsgAniMgr : MonoBehaviour {

    public GameObject blockRoot;
    public GameObject combatMsgPrefeb;
    public GameObject blockEffectRing;
    private GameObject combatMsgObj;

    /// <summary>
    /// Set in Awake to the most recently awakened component; null before that, which is why callers
    /// check it.
    /// </summary>
    private static CombatMsgAniMgr _instance;
    public static CombatMsgAniMgr Instance
    {
        get { return _instance; }
    }

    void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// Create label when defending attack between perfect, dodging and blocking
    /// </summary>
    public void CreateLabelOnBlock(string message, bool isPerfect, bool isExausted, bool isSpecial, bool isPlayer)
    {
        // Clearing first keeps only the newest message under blockRoot.
        Utility.ClearChildren(blockRoot.transform);

        combatMsgObj = Instantiate(combatMsgPrefeb) as GameObject;
        combatMsgObj.transform.parent = blockRoot.transform;

        combatMsgObj.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        combatMsgObj.transform.localPosition = new Vector3(0, -120, 0);

        blockEffectRing.transform.localScale = Vector3.one * 0.1f;

        // The prefab must have a direct child named "Label" carrying a UILabel.
        UILabel label = combatMsgObj.transform.Find("Label").GetComponent<UILabel>();
        label.text = message;
        label.effectDistance = new Vector2(2, 2);

        // Flags are tested in order: perfect, exhausted, special, then the default style. The
        // first true flag wins, and isPlayer only affects the special style.
        if (isPerfect)
        {
            label.color = new Color(0, 1, 0.04f);
            label.effectColor = new Color(0, 0.15f, 0.1f);
            label.transform.localScale = Vector2.one * 30;
        }
        else if (isExausted)
        {
            label.color = new Color(1, 0.26f, 0);
            label.effectColor = new Color(0.28f, 0, 0);
            label.transform.localScale = Vector2.one * 32;
        }else if (isSpecial)
        {
            label.color = isPlayer ? new Color(0.9f, 1, 0.04f) : new Color(1, 0.26f, 0);
            label.effectColor = isPlayer ? new Color(0, 0.2f, 0.52f) : new Color(0.28f, 0, 0);
            label.transform.localScale = Vector2.one * 32;
        }
        else
        {
            label.color = new Color(0, 0.97f, 1);
            label.effectColor = new Color(0, 0.03f, 0.64f);
            label.transform.localScale = Vector2.one * 30;
        }

        PlayMsgAni();
    }

    /// <summary>
    /// Create label when breaking opponent's damage
    /// </summary>
    public void CreateScrapeLabel(string message)
    {
        Utility.ClearChildren(blockRoot.transform);

        combatMsgObj = Instantiate(combatMsgPrefeb) as GameObject;
        combatMsgObj.transform.parent = blockRoot.transform;

        combatMsgObj.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        combatMsgObj.transform.localPosition = new Vector3(0, -120, 0);

        blockEffectRing.transform.localScale = Vector3.one * 0.1f;

        UILabel label = combatMsgObj.transform.Find("Label").GetComponent<UILabel>();
        label.text = message;
        label.color = new Color(1, 0.26f, 0);
        label.effectColor = new Color(0.28f, 0, 0);
        label.effectDistance = new Vector2(2, 2);
        label.transform.localScale = Vector2.one * 32;

        PlayScrapeAni();
    }

    private void PlayMsgAni()
    {
        UILabel label = combatMsgObj.transform.Find("Label").GetComponent<UILabel>();

        // With oncompletetarget set to this object, OnMsgScaleComplete runs here once the 0.2 s
        // grow to 1.5 finishes.
        iTween.ScaleTo(combatMsgObj, iTween.Hash("scale", Vector3.one * 1.5f, "time", 0.2f, "easetype", iTween.EaseType.easeInOutQuad, 
                                                 "oncomplete", "OnMsgScaleComplete", "oncompletetarget", gameObject));

        // The label fades from 0.3 to full alpha over 0.1 s while the message grows.
        TweenAlpha(label.gameObject, 0.1f, 0.3f, 1.0f, 0);
    }

    private void PlayScrapeAni()
    {
        UILabel label = combatMsgObj.transform.Find("Label").GetComponent<UILabel>();

        iTween.ScaleTo(combatMsgObj, iTween.Hash("scale", Vector3.one * 2f, "time", 0.1f, "easetype", iTween.EaseType.easeInQuad,
                                                 "oncomplete", "OnScrapeScaleComplete", "oncompletetarget", gameObject));

        TweenAlpha(label.gameObject, 0.1f, 0.3f, 1.0f, 0);

        // Unlike block messages, the scrape ring grows to 3.5 and fades at once, without waiting
        // for the first scale phase.
        NGUITools.SetActive(blockEffectRing, true);
        iTween.ScaleTo(blockEffectRing, iTween.Hash("scale", Vector3.one * 3.5f, "time", 0.2f, "easetype", iTween.EaseType.easeInQuad));
        TweenAlpha(blockEffectRing, 0.2f);
    }


    // -- TweenAlpha --

    UITweener TweenAlpha(GameObject obj, float duration)
    {
        // The short overload fades from fully opaque to transparent over the given duration with
        // no delay.
        return TweenAlpha(obj, duration, 1.0f, 0f, 0f);
    }
    public UITweener TweenAlpha(GameObject obj,
                                   float duration,
                                   float fromAlpha,
                                   float toAlpha,
                                   float delay = 0)
    {
        // Begin returns the TweenAlpha on obj; from, to, easing and delay are then set on that
        // tween.
        TweenAlpha tweenAlpha = UITweener.Begin<TweenAlpha>(obj, duration);
        tweenAlpha.from = fromAlpha;
        tweenAlpha.to = toAlpha;
        tweenAlpha.method = UITweener.Method.EaseOut;
        tweenAlpha.delay = delay;
        return tweenAlpha;
    }

    void OnMsgScaleComplete()
    {
        // Timeline: after a 0.2 s delay the message grows from 1.5 to 3 over 0.2 s. The label and
        // ring fades start after 0.3 s and last 0.2 s, so the message is transparent about 0.7 s
        // after it was created.
        iTween.ScaleTo(combatMsgObj, iTween.Hash("scale", Vector3.one * 3, "time", 0.2f, "easetype", iTween.EaseType.easeOutQuad, "delay", 0.2f));

        NGUITools.SetActive(blockEffectRing, true);
        iTween.ScaleTo(blockEffectRing, iTween.Hash("scale", Vector3.one * 3.5f, "time", 0.2f, "easetype", iTween.EaseType.easeOutQuad, "delay", 0.2f));
        TweenAlpha(blockEffectRing, 0.2f, 1, 0, 0.3f);

        UILabel label = combatMsgObj.transform.Find("Label").GetComponent<UILabel>();
        TweenAlpha(label.gameObject, 0.2f, 1.0f, 0, 0.3f);
    }

    void OnScrapeScaleComplete()
    {
        UILabel label = combatMsgObj.transform.Find("Label").GetComponent<UILabel>();

        // After a 0.3 s delay the message moves to local (550, -400) over 0.3 s and shrinks to 0.4
        // over 0.6 s. The label fade starts after 0.6 s, ending about 0.9 s after creation.
        iTween.MoveTo(combatMsgObj, iTween.Hash("position", new Vector3(550, -400, 0), "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.easeInQuad, "delay", 0.3f));
        iTween.ScaleTo(combatMsgObj, iTween.Hash("scale", Vector3.one * 0.4f, "time", 0.6f, "easetype", iTween.EaseType.easeOutQuad, "delay", 0.3f));
        TweenAlpha(label.gameObject, 0.2f, 1.0f, 0f, 0.6f);
    }

    // -- Clear Label --
    public void ClearMsg()
    {
        Utility.ClearChildren(blockRoot.transform);
    }
}
