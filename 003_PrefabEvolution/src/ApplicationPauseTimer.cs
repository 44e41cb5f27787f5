using UnityEngine;

/// <summary>
/// Remeber the logic pause time of game
/// </summary>
public class ApplicationPauseTimer : MonoBehaviour 
{
    //single instance
    private static ApplicationPauseTimer s_instance;

    private float m_lastPauseTime;

    void Awake()
    {
        s_instance = this;
    }

    public static ApplicationPauseTimer Instance
    {
        get
        {
            return s_instance;
        }
    }

    void OnApplicationPause(bool val)
    {
        if (val)
            m_lastPauseTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Gets the last pause time.
    /// </summary>
    /// <value>The last pause time.</value>
    public float LastPauseTime
    {
        get
        {
            return m_lastPauseTime;
        }
    }
}
