/*
 * Subscribes to BroadCastMgr's broadcast event only while enabled and, if PopupMessage is on,
 * re-runs the pop-up on every broadcast. Each pop-up reads the unread count, writes it to the
 * label and tweens the badge up from zero to the scale captured on the first visible pop-up.
 * Because that scale is captured only once, a pop-up that starts mid-tween still ends at full
 * size.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The main screen's inbox badge. While PopupMessage is on, it pops up with the number of unread
/// messages, now and whenever new messages arrive, and raises onPopupEffectFinished when the pop-up
/// has played. With nothing unread the badge stays hidden.
/// </summary>
public class MessageNotifier : MonoBehaviour
{
    public GameObject badge;
    public UILabel labelCount;
    public float duration = 0.3f;

    public event Action onPopupEffectFinished;

    private bool m_popupMessage;
    private Vector3 m_badgeScale;
    private bool m_badgeScaleKnown;

    public bool PopupMessage
    {
        get { return m_popupMessage; }
        set
        {
            // Setting false only stops later pop-ups; a badge already shown stays visible.
            m_popupMessage = value;
            if (value)
            {
                Popup();
            }
        }
    }

    void OnEnable()
    {
        // If the instance is null at enable time, this enable period never subscribes.
        if (BroadCastMgr.Instance != null)
        {
            BroadCastMgr.Instance.onBroadcastReceive += OnBroadcastReceive;
        }
    }

    void OnDisable()
    {
        if (BroadCastMgr.Instance != null)
        {
            BroadCastMgr.Instance.onBroadcastReceive -= OnBroadcastReceive;
        }
    }

    void OnBroadcastReceive(List<BroadCastMgr.BroadCastMessage> messages)
    {
        if (m_popupMessage)
        {
            Popup();
        }
    }

    void Popup()
    {
        int count = BroadCastMgr.Instance != null ? BroadCastMgr.Instance.GetUnReadMessageCount() : 0;
        // With nothing unread the badge is hidden, no tween starts and onPopupEffectFinished is
        // not raised.
        if (count == 0)
        {
            NGUITools.SetActive(badge, false);
            return;
        }

        if (labelCount != null)
        {
            labelCount.text = count.ToString();
        }

        if (!m_badgeScaleKnown)
        {
            m_badgeScale = badge.transform.localScale;
            m_badgeScaleKnown = true;
        }

        NGUITools.SetActive(badge, true);
        badge.transform.localScale = Vector3.zero;
        TweenScale tween = TweenScale.Begin(badge, duration, m_badgeScale);
        tween.method = UITweener.Method.EaseOut;
        tween.onFinished = OnPopupFinished;
    }

    void OnPopupFinished(UITweener tween)
    {
        if (onPopupEffectFinished != null)
        {
            onPopupEffectFinished();
        }
    }
}
