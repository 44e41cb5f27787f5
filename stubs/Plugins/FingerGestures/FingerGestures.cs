// Stand-in for the FingerGestures input plug-in's manager: a singleton component holding the
// global touch filter, and its recognizers: a swipe or a tap the host makes (Swipe, Tap) that the
// filter lets through is sent as OnSwipe or OnTap to every active object that listens for it.
using System.Collections.Generic;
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

    // A finger's swipe across the middle of the screen, finished.
    public static void Swipe(SwipeDirection direction)
    {
        Vector2 move = Vector2.zero;
        switch (direction)
        {
            case SwipeDirection.Left: move = new Vector2(-SWIPE_LENGTH, 0f); break;
            case SwipeDirection.Right: move = new Vector2(SWIPE_LENGTH, 0f); break;
            case SwipeDirection.Up: move = new Vector2(0f, SWIPE_LENGTH); break;
            case SwipeDirection.Down: move = new Vector2(0f, -SWIPE_LENGTH); break;
        }
        SwipeGesture gesture = new SwipeGesture();
        gesture.State = GestureRecognitionState.Ended;
        gesture.Direction = direction;
        gesture.Move = move;
        Recognized("OnSwipe", gesture);
    }

    // A tap in the middle of the screen.
    public static void Tap()
    {
        TapGesture gesture = new TapGesture();
        gesture.State = GestureRecognitionState.Ended;
        gesture.Position = ScreenMiddle();
        Recognized("OnTap", gesture);
    }

    const float SWIPE_LENGTH = 200f;

    static Vector2 ScreenMiddle()
    {
        return new Vector2(Screen.width / 2f, Screen.height / 2f);
    }

    static void Recognized(string message, object gesture)
    {
        if (GlobalTouchFilter != null && !GlobalTouchFilter(0, ScreenMiddle()))
        {
            return;
        }
        HashSet<GameObject> listeners = new HashSet<GameObject>();
        foreach (Object found in Object.FindObjectsOfType(typeof(MonoBehaviour)))
        {
            MonoBehaviour behaviour = (MonoBehaviour)found;
            if (behaviour.enabled && behaviour.gameObject.activeInHierarchy
                && behaviour.GetType().GetMethod(message, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic) != null)
            {
                listeners.Add(behaviour.gameObject);
            }
        }
        foreach (GameObject listener in listeners)
        {
            listener.SendMessage(message, gesture, SendMessageOptions.DontRequireReceiver);
        }
    }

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
