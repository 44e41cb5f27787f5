// Stand-in for NGUI 2.x UITweener: base of the Tween* components. Advances a 0..1 factor in
// Update over duration after delay, eases it and hands it to the subclass; a Once tween then
// disables itself, calls onFinished and sends callWhenFinished to eventReceiver.
using System;
using UnityEngine;

public abstract class UITweener : IgnoreTimeScale
{
    public enum Method
    {
        Linear,
        EaseIn,
        EaseOut,
        EaseInOut,
    }

    public enum Style
    {
        Once,
        Loop,
        PingPong,
    }

    public delegate void OnFinished(UITweener tween);

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public AnimationCurve animationCurve;
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1f;
    public GameObject eventReceiver;
    public string callWhenFinished;
    public OnFinished onFinished;

    float m_factor;
    float m_direction = 1f;
    float m_delayLeft;
    bool m_started;

    // Gets the tween of type T on go (adding it if missing) and restarts it forward over
    // duration; the finish notifications are cleared for the caller to set again.
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        comp.duration = duration;
        comp.delay = 0f;
        comp.onFinished = null;
        comp.eventReceiver = null;
        comp.callWhenFinished = null;
        comp.m_direction = 1f;
        comp.m_factor = 0f;
        comp.m_started = false;
        comp.RestartRealTime();
        comp.enabled = true;
        return comp;
    }

    public void Play(bool forward)
    {
        m_direction = forward ? 1f : -1f;
        RestartRealTime();
        enabled = true;
    }

    // Back to the start of the current direction, delay included.
    public void Reset()
    {
        m_started = false;
        m_factor = m_direction > 0f ? 0f : 1f;
        Sample(m_factor);
    }

    protected void Update()
    {
        float delta = ignoreTimeScale ? UpdateRealTimeDelta() : Time.deltaTime;
        if (!m_started)
        {
            m_started = true;
            m_delayLeft = delay;
        }
        if (m_delayLeft > 0f)
        {
            m_delayLeft -= delta;
            if (m_delayLeft > 0f)
            {
                return;
            }
            delta = -m_delayLeft;
            m_delayLeft = 0f;
        }

        m_factor += (duration > 0f ? delta / duration : 1f) * m_direction;
        if (style == Style.Loop)
        {
            m_factor -= Mathf.Floor(m_factor);
        }
        else if (style == Style.PingPong)
        {
            if (m_factor > 1f)
            {
                m_factor = 2f - m_factor;
                m_direction = -1f;
            }
            else if (m_factor < 0f)
            {
                m_factor = -m_factor;
                m_direction = 1f;
            }
        }
        else if (m_direction > 0f ? m_factor >= 1f : m_factor <= 0f)
        {
            m_factor = Mathf.Clamp01(m_factor);
            Sample(m_factor);
            Finish();
            return;
        }
        Sample(m_factor);
    }

    void Finish()
    {
        // Captured first: a callback may restart this tween and set new notifications.
        OnFinished callback = onFinished;
        GameObject receiver = eventReceiver;
        string function = callWhenFinished;
        enabled = false;
        if (callback != null)
        {
            callback(this);
        }
        if (receiver != null && !string.IsNullOrEmpty(function))
        {
            receiver.SendMessage(function, this, SendMessageOptions.DontRequireReceiver);
        }
    }

    void Sample(float factor)
    {
        float value = factor;
        switch (method)
        {
            case Method.EaseIn:
                value = 1f - (float)Math.Cos(factor * Math.PI * 0.5);
                break;
            case Method.EaseOut:
                value = (float)Math.Sin(factor * Math.PI * 0.5);
                break;
            case Method.EaseInOut:
                value = 0.5f - 0.5f * (float)Math.Cos(factor * Math.PI);
                break;
        }
        if (animationCurve != null && animationCurve.keys != null && animationCurve.keys.Length > 0)
        {
            value = animationCurve.Evaluate(value);
        }
        OnUpdate(value);
    }

    // Applies the eased factor (0 = from, 1 = to) to the tweened value.
    protected abstract void OnUpdate(float factor);
}
