/*
 * Plays a pulse on an inbox indicator each time the message notifier finishes its popup effect,
 * unless the Setting menu item is selected. The object scales up by scaleFactor while alphaObj
 * fades to 1, and then the finish callback scales it back to Vector3.one and fades alphaObj to
 * 0.5.
 */
using UnityEngine;

public class MainScreenInboxPromote : MonoBehaviour
{
    public GameObject obj;
    public float duration;
    public float scaleFactor;

    public GameObject alphaObj;

    public MessageNotifier messageNotifier;

    void Awake()
    {
        if (messageNotifier != null)
        {
            messageNotifier.onPopupEffectFinished += OnPopupEffectFinished;
        }
    }

    private void OnPopupEffectFinished()
    {
        if (MainMenuMgr.Instance.CurrentSelectedItem == MainMenuMgr.MainItem.Setting)
        {
            return;
        }

        // The target is relative to the current scale, while the return tween always goes to
        // Vector3.one.
        TweenScale tween = TweenScale.Begin(obj, duration, obj.transform.localScale * scaleFactor);
        tween.eventReceiver = gameObject;
        tween.onFinished = OnScaleBiggerFinish;

        TweenAlpha.Begin(alphaObj, duration, 1f);
    }

    void OnScaleBiggerFinish(UITweener tween)
    {
        TweenScale.Begin(obj, duration, Vector3.one);
        TweenAlpha.Begin(alphaObj, duration, 0.5f);
    }
}
