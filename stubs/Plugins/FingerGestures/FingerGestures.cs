// Stand-in for the FingerGestures input plug-in's manager: a singleton component holding the
// global touch filter. No touches arrive unless the host sends gesture messages itself.
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
    public delegate bool GlobalTouchFilterDelegate(int fingerIndex, Vector2 position);

    public enum SwipeDirection
    {
        None,
        Right,
        Left,
        Up,
        Down,
        UpRight,
        UpLeft,
        DownRight,
        DownLeft
    }

    // A finger touching the screen; gestures refer to the same object for as long as it touches.
    public class Finger
    {
    }

    private static FingerGestures m_instance;

    // Null until a FingerGestures component has woken up.
    public static FingerGestures Instance
    {
        get { return m_instance; }
    }

    // Asked before a touch is used: returning false ignores it.
    public static GlobalTouchFilterDelegate GlobalTouchFilter { get; set; }

    void Awake()
    {
        m_instance = this;
    }

    void OnDestroy()
    {
        if (m_instance == this)
            m_instance = null;
    }
}
