// Stand-in for Camera Path's CameraPathBezierAnimator: holds the playback settings and the
// playing flag; it moves no camera along the path.
using UnityEngine;

public class CameraPathBezierAnimator : MonoBehaviour
{
    public Transform animationTarget;
    public bool playOnStart = true;
    public CameraPathBezierAnimator nextAnimation;

    private CameraPathBezier m_bezier;
    private bool m_isPlaying;

    // The path on the same object; created when the object has none.
    public CameraPathBezier bezier
    {
        get
        {
            if (m_bezier == null)
            {
                m_bezier = GetComponent<CameraPathBezier>();
                if (m_bezier == null)
                    m_bezier = gameObject.AddComponent<CameraPathBezier>();
            }
            return m_bezier;
        }
    }

    public bool isPlaying
    {
        get { return m_isPlaying; }
    }

    public void Play()
    {
        m_isPlaying = true;
    }

    public void Pause()
    {
        m_isPlaying = false;
    }

    public void Seek(float value)
    {
    }
}
