// Stand-in for the iTween tweening library: each call adds an iTween component to the target that
// animates it in Update (after "delay", over "time") and then sends the callbacks by SendMessage.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// This stub has seven curves. iTween's EaseType also has sine, cubic, quart, quint, circ,
    /// back, bounce and elastic curves, plus spring and punch.
    /// </summary>
    public enum EaseType
    {
        linear,
        easeInQuad,
        easeOutQuad,
        easeInOutQuad,
        easeInExpo,
        easeOutExpo,
        easeInOutExpo
    }

    private enum Kind
    {
        MoveTo,
        ScaleTo,
        ScaleBy,
        ValueTo,
        ShakePosition,
        FadeTo
    }

    private Kind m_kind;
    private Hashtable m_args;
    private float m_time;
    private float m_delay;
    private EaseType m_easeType;
    private bool m_isLocal;
    private bool m_ignoreTimeScale;
    private float m_elapsed;
    private float m_lastRealTime;
    private bool m_started;
    private bool m_done;
    private bool m_valueIsVector;
    private Vector3 m_fromVector;
    private Vector3 m_toVector;
    private float m_fromFloat;
    private float m_toFloat;
    private Renderer[] m_renderers;
    private float[] m_fromAlphas;

    // Keys are matched without regard to case, so "onStart" is "onstart".
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        // An odd count silently drops the last argument here, whereas iTween's Hash logs an error
        // and returns null.
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    // "position" (Vector3), world or local per "islocal".
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.MoveTo);
    }

    // "scale" (Vector3): the local scale to reach.
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.ScaleTo);
    }

    // "amount" (Vector3): multiplies the local scale per axis.
    public static void ScaleBy(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.ScaleBy);
    }

    // "from"/"to" (numbers or Vector3s): each frame "onupdate" gets the current value.
    public static void ValueTo(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.ValueTo);
    }

    // "amount" (Vector3): shakes the position by up to that much, easing off, then puts it back.
    public static void ShakePosition(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.ShakePosition);
    }

    // "alpha": the alpha the materials of the renderers in the target and its children reach.
    public static void FadeTo(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.FadeTo);
    }

    // Removes every tween of the target without sending its callbacks.
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            tween.Halt();
    }

    // How many tweens of the target are still running.
    public static int Count(GameObject target)
    {
        int count = 0;
        foreach (iTween tween in target.GetComponents<iTween>())
            if (!tween.m_done)
                count++;
        return count;
    }

    private static void Launch(GameObject target, Hashtable args, Kind kind)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.m_kind = kind;
        tween.m_args = args;
        // Only "time" sets the length here. iTween's "speed" and "looptype" (loop, pingPong) are
        // ignored, so every tween runs once.
        tween.m_time = ToFloat(args["time"], 1f);
        tween.m_delay = ToFloat(args["delay"], 0f);
        tween.m_easeType = args["easetype"] is EaseType ? (EaseType)args["easetype"] : EaseType.easeOutExpo;
        tween.m_isLocal = args["islocal"] is bool && (bool)args["islocal"];
        tween.m_ignoreTimeScale = args["ignoretimescale"] is bool && (bool)args["ignoretimescale"];
        tween.m_lastRealTime = Time.realtimeSinceStartup;
    }

    void Update()
    {
        if (m_done)
            return;
        float now = Time.realtimeSinceStartup;
        m_elapsed += m_ignoreTimeScale ? now - m_lastRealTime : Time.deltaTime;
        m_lastRealTime = now;
        if (m_elapsed < m_delay)
            return;
        if (!m_started)
        {
            // iTween applies the start value (and sends it to onupdate) before it first advances.
            m_started = true;
            m_elapsed = m_delay;
            Begin();
            // onstart gets no argument here even when "onstartparams" is given, and only ValueTo
            // sends onupdate. iTween passes onstartparams, and it calls onupdate each frame for
            // every kind of tween.
            Send("onstart", "onstarttarget", null, false);
            Apply(0f);
            return;
        }
        float t = m_time > 0f ? Math.Min((m_elapsed - m_delay) / m_time, 1f) : 1f;
        Apply(t);
        if (t >= 1f)
        {
            Halt();
            Send("oncomplete", "oncompletetarget", m_args["oncompleteparams"], m_args.Contains("oncompleteparams"));
        }
    }

    // The start values are taken when the tween starts moving, after its delay.
    private void Begin()
    {
        switch (m_kind)
        {
            case Kind.MoveTo:
                m_fromVector = Position;
                // Only a Vector3 "position" works here. iTween also takes a Transform or the "x",
                // "y", "z" keys; this stub fails to cast the first and ignores the others.
                m_toVector = (Vector3)m_args["position"];
                break;
            case Kind.ScaleTo:
                m_fromVector = transform.localScale;
                m_toVector = (Vector3)m_args["scale"];
                break;
            case Kind.ScaleBy:
                m_fromVector = transform.localScale;
                m_toVector = Vector3.Scale(m_fromVector, (Vector3)m_args["amount"]);
                break;
            case Kind.ValueTo:
                m_valueIsVector = m_args["from"] is Vector3;
                if (m_valueIsVector)
                {
                    m_fromVector = (Vector3)m_args["from"];
                    m_toVector = (Vector3)m_args["to"];
                }
                else
                {
                    // A Vector2, Color or Rect, which iTween's ValueTo accepts, ends up here,
                    // where Convert.ToSingle throws InvalidCastException.
                    m_fromFloat = ToFloat(m_args["from"], 0f);
                    m_toFloat = ToFloat(m_args["to"], 0f);
                }
                break;
            case Kind.ShakePosition:
                m_fromVector = Position;
                m_toVector = (Vector3)m_args["amount"];
                break;
            case Kind.FadeTo:
                m_renderers = GetComponentsInChildren<Renderer>();
                m_fromAlphas = new float[m_renderers.Length];
                for (int i = 0; i < m_renderers.Length; i++)
                    m_fromAlphas[i] = m_renderers[i].material != null ? m_renderers[i].material.color.a : 1f;
                // Only "alpha" is read. iTween also takes "amount" and "includechildren", while
                // this stub always fades every renderer in the children.
                m_toFloat = ToFloat(m_args["alpha"], 0f);
                break;
        }
    }

    private void Apply(float t)
    {
        float e = t >= 1f ? 1f : Ease(m_easeType, t);
        switch (m_kind)
        {
            case Kind.MoveTo:
                Position = Lerp(m_fromVector, m_toVector, e);
                break;
            case Kind.ScaleTo:
            case Kind.ScaleBy:
                transform.localScale = Lerp(m_fromVector, m_toVector, e);
                break;
            case Kind.ValueTo:
                object value = m_valueIsVector ? (object)Lerp(m_fromVector, m_toVector, e) : Lerp(m_fromFloat, m_toFloat, e);
                Send("onupdate", "onupdatetarget", value, true);
                break;
            case Kind.ShakePosition:
                if (t >= 1f)
                {
                    Position = m_fromVector;
                }
                else
                {
                    Vector3 range = m_toVector * (1f - t);
                    Position = m_fromVector + new Vector3(
                        UnityEngine.Random.Range(-range.x, range.x),
                        UnityEngine.Random.Range(-range.y, range.y),
                        UnityEngine.Random.Range(-range.z, range.z));
                }
                break;
            case Kind.FadeTo:
                for (int i = 0; i < m_renderers.Length; i++)
                {
                    Material material = m_renderers[i].material;
                    if (material == null)
                        continue;
                    Color color = material.color;
                    color.a = Lerp(m_fromAlphas[i], m_toFloat, e);
                    material.color = color;
                }
                break;
        }
    }

    private Vector3 Position
    {
        get { return m_isLocal ? transform.localPosition : transform.position; }
        set
        {
            if (m_isLocal)
                transform.localPosition = value;
            else
                transform.position = value;
        }
    }

    private void Halt()
    {
        m_done = true;
        Destroy(this);
    }

    // Sends the message named under methodKey to the object under targetKey (default: this
    // tween's object), if both are there.
    private void Send(string methodKey, string targetKey, object value, bool hasValue)
    {
        string method = m_args[methodKey] as string;
        if (method == null)
            return;
        GameObject receiver = m_args.Contains(targetKey) ? m_args[targetKey] as GameObject : gameObject;
        if (receiver == null)
            return;
        if (hasValue)
            receiver.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
        else
            receiver.SendMessage(method, SendMessageOptions.DontRequireReceiver);
    }

    private static float ToFloat(object value, float fallback)
    {
        return value == null ? fallback : Convert.ToSingle(value);
    }

    // e = 1 gives the end value exactly.
    private static float Lerp(float from, float to, float e)
    {
        return e >= 1f ? to : from + (to - from) * e;
    }

    private static Vector3 Lerp(Vector3 from, Vector3 to, float e)
    {
        return e >= 1f ? to : from + (to - from) * e;
    }

    private static float Ease(EaseType type, float t)
    {
        switch (type)
        {
            case EaseType.easeInQuad:
                return t * t;
            case EaseType.easeOutQuad:
                return 1f - (1f - t) * (1f - t);
            case EaseType.easeInOutQuad:
                return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
            case EaseType.easeInExpo:
                return t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1));
            case EaseType.easeOutExpo:
                return 1f - (float)Math.Pow(2, -10 * t);
            case EaseType.easeInOutExpo:
                if (t <= 0f)
                    return 0f;
                return t < 0.5f ? 0.5f * (float)Math.Pow(2, 20 * t - 10) : 1f - 0.5f * (float)Math.Pow(2, -20 * t + 10);
            default:
                return t;
        }
    }
}
