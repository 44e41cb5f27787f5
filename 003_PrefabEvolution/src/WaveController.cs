/*
 * Start animating their transform after delay seconds via Invoke: RotateController spins about
 * axis at speed degrees per second, and WaveController keeps sweeping local Euler angles from
 * startAxis to endAxis along curve over duration seconds.
 */
using UnityEngine;

public class RotateController : MonoBehaviour
{
    public Vector3 axis = new Vector3(0f, 1f, 0f);
    public float delay = 0f;
    public float speed = 90f;

    bool m_started;

    void Start()
    {
        Invoke("BeginRotation", delay);
    }

    void Update()
    {
        if (!this.m_started) return;
        this.transform.Rotate(axis * Time.deltaTime * speed);
    }

    void BeginRotation()
    {
        this.m_started = true;
    }
}

public class WaveController : MonoBehaviour
{
    public Vector3 startAxis;
    public Vector3 endAxis;
    public float delay = 0f;
    public AnimationCurve curve;
    public float duration = 5f;

    bool m_started;
    float m_startTime;

    void Start()
    {
        Invoke("BeginRotation", delay);
    }
    
    void Update()
    {
        if (!this.m_started || duration <= 0f) return;
        float time = Time.time - m_startTime;
        // When a cycle overruns, this frame evaluates the curve at its end, and the next cycle
        // restarts from now, so the sweep jumps back to startAxis each period.
        if (time > duration)
        {
            time = duration;
            m_startTime = Time.time;
        }

        float progress = curve.Evaluate(time / duration);
        Vector3 direction = Vector3.Lerp(startAxis, endAxis, progress);
        this.transform.localRotation = Quaternion.Euler(direction);
    }

    void BeginRotation()
    {
        this.m_started = true;
        this.m_startTime = Time.time;
    }
}
