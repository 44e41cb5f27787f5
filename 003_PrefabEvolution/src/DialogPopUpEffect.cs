/*
 * When enabled, asks the shared pop effect to play the opening animation on this object. The
 * fields and AddTweeners describe a separate setup that adds or reuses TweenAlpha and TweenScale
 * components for a 0.2 second ease-in from quarter size and transparent to full.
 */
using UnityEngine;

public class DialogPopUpEffect : MonoBehaviour
{
    UITweener.Method method = UITweener.Method.EaseIn;
    float duration = 0.2f;
    float fromAlpha = 0;
    float toAlpha = 1;
    Vector3 fromScale = new Vector3(0.25f, 0.25f, 1f);
    Vector3 toScale = Vector3.one;

    void OnEnable()
    {
        // Depends on DialogPopEffect's Awake having run; Instnce is null before that.
        DialogPopEffect.Instnce.PopupEffect(this.gameObject);
    }

    void AddTweeners(GameObject obj)
    {
        var alpha = obj.GetComponent<TweenAlpha>();
        if (alpha == null)
        {
            alpha = obj.AddComponent<TweenAlpha>();
        }
        alpha.duration = duration;
        alpha.method = method;
        alpha.from = fromAlpha;
        alpha.to = toAlpha;

        TweenScale scale = obj.GetComponent<TweenScale>();
        if (scale == null)
        {
            scale = obj.AddComponent<TweenScale>();
        }
        scale.duration = duration;
        scale.method = method;
        scale.from = fromScale;
        scale.to = toScale;
    }
}
